/*
 * Stand-in for the Thrift C# runtime: the reads and writes a generated struct makes, over a
 * transport.
 */
using Thrift.Transport;

namespace Thrift.Protocol
{
	/// <summary>
	/// Unlike Thrift's own TProtocol, this stub has no message or set calls and no byte, i16 or
	/// double writes.
	/// </summary>
	public abstract class TProtocol
	{
		protected TTransport trans;

		protected TProtocol(TTransport trans)
		{
			this.trans = trans;
		}

		public abstract void WriteStructBegin(TStruct struc);
		public abstract void WriteStructEnd();
		public abstract void WriteFieldBegin(TField field);
		public abstract void WriteFieldEnd();
		public abstract void WriteFieldStop();
		public abstract void WriteListBegin(TList list);
		public abstract void WriteListEnd();
		public abstract void WriteMapBegin(TMap map);
		public abstract void WriteMapEnd();
		public abstract void WriteBool(bool b);
		public abstract void WriteI32(int i32);
		public abstract void WriteI64(long i64);
		public abstract void WriteString(string s);
		public abstract void WriteBinary(byte[] b);

		public abstract TStruct ReadStructBegin();
		public abstract void ReadStructEnd();
		public abstract TField ReadFieldBegin();
		public abstract void ReadFieldEnd();
		public abstract TList ReadListBegin();
		public abstract void ReadListEnd();
		public abstract TMap ReadMapBegin();
		public abstract void ReadMapEnd();
		public abstract bool ReadBool();
		public abstract sbyte ReadByte();
		public abstract short ReadI16();
		public abstract int ReadI32();
		public abstract long ReadI64();
		public abstract double ReadDouble();
		public abstract string ReadString();
		public abstract byte[] ReadBinary();
	}
}
