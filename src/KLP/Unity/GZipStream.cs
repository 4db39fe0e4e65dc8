/*
 * The gzip stream GZipUtil uses, handed on to the runtime's System.IO.Compression.
 */
using System.IO;

namespace KLP.Unity.IO.Compression
{
	public class GZipStream : System.IO.Compression.GZipStream
	{
		public GZipStream(Stream stream, CompressionMode mode)
			: base(stream, (System.IO.Compression.CompressionMode) mode)
		{
		}
	}
}
