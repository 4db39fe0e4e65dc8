/*
 * Stand-in for the Thrift C# runtime: the byte source and sink under a protocol.
 */
namespace Thrift.Transport
{
	public abstract class TTransport
	{
		public abstract int Read(byte[] buf, int off, int len);

		public abstract void Write(byte[] buf, int off, int len);

		/// <summary>
		/// Reads exactly len bytes; a source that ends before that is an error.
		/// </summary>
		public void ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int ret = Read(buf, off + got, len - got);
				if (ret <= 0)
				{
					throw new TException("Cannot read, remote side has closed");
				}
				got += ret;
			}
		}
	}
}
