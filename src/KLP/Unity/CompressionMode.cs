/*
 * The direction of a GZipStream, with the values of System.IO.Compression.CompressionMode.
 */
namespace KLP.Unity.IO.Compression
{
	public enum CompressionMode
	{
		Decompress = 0,
		Compress = 1,
	}
}
