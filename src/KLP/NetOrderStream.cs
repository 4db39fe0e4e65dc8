/*
 * Wraps a MemoryStream so that integers are written in network byte order and read back in host
 * order through BytesConversion. It is used to build outgoing frames and to parse received ones.
 */
namespace KLP
{
using System;
using System.IO;

public class NetOrderStream
    {
        private MemoryStream stream;

        public NetOrderStream() 
        {
            stream = new MemoryStream();
        }

        /// <summary>
        /// Reads over the first length bytes of an existing array. Such a stream cannot grow and
        /// its GetBuffer throws, so only the parameterless form suits building output.
        /// </summary>
        public NetOrderStream(byte[] bytes, int length)
        {
            stream = new MemoryStream(bytes, 0, length);
        }

        public long Length { get { return stream.Length; } }

        public long Position
        {
            get { return stream.Position; }
            set { stream.Position = value; }
        }

		/// <summary>
		/// Returns the whole internal array, which may run past Length; ToArray copies exactly
		/// Length bytes.
		/// </summary>
		public byte[] GetBuffer()
		{
			return stream.GetBuffer();
		}

		public byte[] ToArray()
		{
			return stream.ToArray ();
		}

        public void Write(Int16 value)
        {
            byte[] bytes = BytesConversion.GetNetworkBytes(value);
            Write(bytes, bytes.Length);
        }

        public void Write(int value)
        {
            byte[] bytes = BytesConversion.GetNetworkBytes(value);
            Write(bytes, bytes.Length);
        }

        public void Write(byte [] bytes, int count)
        {
            stream.Write(bytes, 0, count);
        }

        public Int16 ReadInt16()
        {
            byte[] buffer = new byte[2];
            stream.Read(buffer, 0, buffer.Length);
            return BytesConversion.GetHostInt16(buffer);
        }

        public int Read(byte[] buffer, int count)
        {
            return stream.Read(buffer, 0, count);
        }
		
    }
}
