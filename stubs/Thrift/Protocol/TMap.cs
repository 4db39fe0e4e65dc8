/*
 * Stand-in for the Thrift C# runtime: a map header, its key and value types and count.
 */
namespace Thrift.Protocol
{
	public struct TMap
	{
		public TMap(TType keyType, TType valueType, int count)
		{
			KeyType = keyType;
			ValueType = valueType;
			Count = count;
		}

		public TType KeyType { get; set; }
		public TType ValueType { get; set; }
		public int Count { get; set; }
	}
}
