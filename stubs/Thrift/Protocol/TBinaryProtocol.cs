/*
 * Stand-in for the Thrift C# runtime: the binary protocol. A field is its type byte and a 16-bit
 * id, a struct ends with a stop byte, integers are big-endian, strings and binaries are a 32-bit
 * length and the bytes, a list is its element type and a 32-bit count, a map its key type, value
 * type and a 32-bit count.
 */
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
	public class TBinaryProtocol : TProtocol
	{
		public TBinaryProtocol(TTransport trans) : base(trans)
		{
		}

		public override void WriteStructBegin(TStruct struc)
		{
		}

		public override void WriteStructEnd()
		{
		}

		public override void WriteFieldBegin(TField field)
		{
			WriteByte((sbyte)field.Type);
			WriteI16(field.ID);
		}

		public override void WriteFieldEnd()
		{
		}

		public override void WriteFieldStop()
		{
			WriteByte((sbyte)TType.Stop);
		}

		public override void WriteListBegin(TList list)
		{
			WriteByte((sbyte)list.ElementType);
			WriteI32(list.Count);
		}

		public override void WriteListEnd()
		{
		}

		public override void WriteMapBegin(TMap map)
		{
			WriteByte((sbyte)map.KeyType);
			WriteByte((sbyte)map.ValueType);
			WriteI32(map.Count);
		}

		public override void WriteMapEnd()
		{
		}

		public override void WriteBool(bool b)
		{
			WriteByte(b ? (sbyte)1 : (sbyte)0);
		}

		/// <summary>
		/// Unlike Thrift's TBinaryProtocol, where WriteByte is a public protocol method, this stub
		/// keeps it private and uses it only for field, list and map headers, the stop byte and
		/// bools, while ReadByte stays public.
		/// </summary>
		private void WriteByte(sbyte b)
		{
			trans.Write(new byte[] { (byte)b }, 0, 1);
		}

		/// <summary>
		/// Thrift's TBinaryProtocol also makes WriteI16 public; here it is private and writes only
		/// field ids, while ReadI16 stays public.
		/// </summary>
		private void WriteI16(short s)
		{
			WriteBigEndian(s, 2);
		}

		public override void WriteI32(int i32)
		{
			WriteBigEndian(i32, 4);
		}

		public override void WriteI64(long i64)
		{
			WriteBigEndian(i64, 8);
		}

		public override void WriteString(string s)
		{
			WriteBinary(Encoding.UTF8.GetBytes(s));
		}

		public override void WriteBinary(byte[] b)
		{
			WriteI32(b.Length);
			trans.Write(b, 0, b.Length);
		}

		private void WriteBigEndian(long value, int size)
		{
			byte[] buf = new byte[size];
			for (int i = size - 1; i >= 0; i--)
			{
				buf[i] = (byte)value;
				value >>= 8;
			}
			trans.Write(buf, 0, size);
		}

		public override TStruct ReadStructBegin()
		{
			return new TStruct();
		}

		public override void ReadStructEnd()
		{
		}

		public override TField ReadFieldBegin()
		{
			TType type = (TType)ReadByte();
			short id = type == TType.Stop ? (short)0 : ReadI16();
			return new TField(null, type, id);
		}

		public override void ReadFieldEnd()
		{
		}

		public override TList ReadListBegin()
		{
			TType elementType = (TType)ReadByte();
			return new TList(elementType, ReadSize());
		}

		public override void ReadListEnd()
		{
		}

		public override TMap ReadMapBegin()
		{
			TType keyType = (TType)ReadByte();
			TType valueType = (TType)ReadByte();
			return new TMap(keyType, valueType, ReadSize());
		}

		public override void ReadMapEnd()
		{
		}

		public override bool ReadBool()
		{
			return ReadByte() == 1;
		}

		public override sbyte ReadByte()
		{
			return (sbyte)ReadBigEndian(1);
		}

		public override short ReadI16()
		{
			return (short)ReadBigEndian(2);
		}

		public override int ReadI32()
		{
			return (int)ReadBigEndian(4);
		}

		public override long ReadI64()
		{
			return ReadBigEndian(8);
		}

		public override double ReadDouble()
		{
			return BitConverter.Int64BitsToDouble(ReadI64());
		}

		public override string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBinary());
		}

		public override byte[] ReadBinary()
		{
			byte[] buf = new byte[ReadSize()];
			trans.ReadAll(buf, 0, buf.Length);
			return buf;
		}

		private int ReadSize()
		{
			int size = ReadI32();
			if (size < 0)
			{
				throw new TException("Negative length: " + size);
			}
			return size;
		}

		private long ReadBigEndian(int size)
		{
			byte[] buf = new byte[size];
			trans.ReadAll(buf, 0, size);
			long value = 0;
			for (int i = 0; i < size; i++)
			{
				value = (value << 8) | buf[i];
			}
			return value;
		}
	}
}
