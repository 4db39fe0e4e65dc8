/*
 * Compresses and decompresses byte arrays with gzip. It also checks once whether compression works
 * on this runtime, by compressing a sample and looking for the gzip header bytes, and caches the
 * answer.
 */
using System;
using System.IO;
using gzip = KLP.Unity.IO.Compression;

namespace KLP
{
	internal class GZipUtil
	{
		/// <summary>
		/// Null until the first IsSupported call; after that it holds the cached probe result.
		/// </summary>
		private static bool? isSupport = null;
		public static bool IsSupported()
		{
			if (!isSupport.HasValue) {
				isSupport = IsSupportedGZip ();
			}

			return isSupport.Value;
		}

		private static bool IsSupportedGZip()
		{
			bool supported = false;

			byte[] tmpData = System.Text.Encoding.UTF8.GetBytes ("helloworld");
			try {

				byte[] compressedData = CompressGZip (tmpData);

				// The result stays false if compressing throws, or if the output lacks the
				// two-byte gzip signature.
				if (compressedData.Length > 2 &&
					compressedData[0] == 0x1F &&
					compressedData[1] == 0x8B) {
					supported = true;
				}

			} catch (Exception) {
			}

			return supported;
		}

		public static byte[] CompressGZip(byte[] src)
		{
			// The gzip stream is disposed before ToArray so that its final block and trailer are
			// flushed into memoryStream first.
			using (MemoryStream memoryStream = new MemoryStream ())
			{
				using (gzip.GZipStream gZipStream = new gzip.GZipStream (memoryStream, gzip.CompressionMode.Compress))
				{
					using (BinaryWriter binaryWriter = new BinaryWriter (gZipStream))
					{
						binaryWriter.Write (src);
					}
				}

				return memoryStream.ToArray ();
			}
		}

		public static byte[] DecompressGZip(byte[] src)
		{
			using (MemoryStream memoryStream = new MemoryStream (src))
			{
				using (gzip.GZipStream gZipStream = new gzip.GZipStream (memoryStream, gzip.CompressionMode.Decompress))
				{
					// Reads the decompressed data as text and re-encodes it as UTF-8, so the
					// result is that text's UTF-8 bytes.
					using (StreamReader stringStream = new StreamReader (gZipStream))
					{
						string tmp = stringStream.ReadToEnd ();

						return System.Text.Encoding.UTF8.GetBytes (tmp);
					}
				}
			}
		}
	}
}
