/*
 * Stand-in for the Thrift C# runtime: a transport over an input and an output stream, either of
 * which may be null when only one direction is used.
 */
using System.IO;

namespace Thrift.Transport
{
	public class TStreamTransport : TTransport
	{
		private readonly Stream inputStream;
		private readonly Stream outputStream;

		public TStreamTransport(Stream inputStream, Stream outputStream)
		{
			this.inputStream = inputStream;
			this.outputStream = outputStream;
		}

		public override int Read(byte[] buf, int off, int len)
		{
			if (inputStream == null)
			{
				throw new TException("Cannot read from null inputstream");
			}
			return inputStream.Read(buf, off, len);
		}

		public override void Write(byte[] buf, int off, int len)
		{
			if (outputStream == null)
			{
				throw new TException("Cannot write to null outputstream");
			}
			outputStream.Write(buf, off, len);
		}
	}
}
