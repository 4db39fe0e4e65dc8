/*
 * Converts 16- and 32-bit integers between host byte order and big-endian network order. On a
 * little-endian host it reverses the bytes in place; on a big-endian host it uses BitConverter's
 * output unchanged.
 */
using System;
namespace KLP
{
	public class BytesConversion
	{
		public static byte[] GetNetworkBytes(Int16 value)
		{
			byte[] bytes = BitConverter.GetBytes (value);
			if (!BitConverter.IsLittleEndian) {
				return bytes;
			} else {
				ReverseBytes (bytes);
				return bytes;
			}
		}

		public static byte[] GetNetworkBytes(Int32 value)
		{
			byte[] bytes = BitConverter.GetBytes (value);
			if (!BitConverter.IsLittleEndian) {
				return bytes;
			} else {
				ReverseBytes (bytes);
				return bytes;
			}
		}

		/// <summary>
		/// On little-endian hosts the caller's array is reversed in place, so it is left
		/// byte-swapped after the call. The value is read from index 0, so the array needs at least
		/// 2 bytes.
		/// </summary>
		public static Int16 GetHostInt16(byte[] bytes)
		{
			if (!BitConverter.IsLittleEndian) {
				return BitConverter.ToInt16 (bytes, 0);
			} else {
				ReverseBytes (bytes);
				return BitConverter.ToInt16 (bytes, 0);
			}
		}

		public static Int32 GetHostInt32(byte[] bytes)
		{
			if (!BitConverter.IsLittleEndian) {
				return BitConverter.ToInt32 (bytes, 0);
			} else {
				ReverseBytes (bytes);
				return BitConverter.ToInt32 (bytes, 0);
			}
		}

		/// <summary>
		/// Swaps pairs from both ends toward the middle: {1,2,3,4} becomes {4,3,2,1}, and an odd
		/// length leaves the middle byte where it is.
		/// </summary>
		private static void ReverseBytes(byte[] bytes)
		{
			if (bytes.Length == 0) {
				return;
			}

			byte tmp;
			Int32 j = bytes.Length - 1;
			for (Int32 i = 0; i < bytes.Length / 2; i++) {
				tmp = bytes [i];
				bytes [i] = bytes [j];
				bytes [j] = tmp; 
				j--;
			}
		}
	}
}
