/*
 * Stand-in for the Thrift C# runtime: a struct that reads and writes itself through a protocol.
 */
namespace Thrift.Protocol
{
	public interface TBase
	{
		void Read(TProtocol iprot);
		void Write(TProtocol oprot);
	}
}
