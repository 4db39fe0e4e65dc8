/*
 * Stand-in for the Thrift C# runtime: a list header, its element type and count.
 */
namespace Thrift.Protocol
{
	public struct TList
	{
		public TList(TType elementType, int count)
		{
			ElementType = elementType;
			Count = count;
		}

		public TType ElementType { get; set; }
		public int Count { get; set; }
	}
}
