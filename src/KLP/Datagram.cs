/*
 * Holds one wire frame: a 16-bit category, a 16-bit type and a raw body, written and read through
 * NetOrderStream in that order. On read, everything after the first four bytes becomes the body.
 */
using System;

namespace KLP
{
	public class Datagram
	{
		private readonly Int16 category;
		private readonly Int16 type;
		private readonly byte[] body;

		public Datagram(Int16 category, Int16 type, byte[] body)
		{
			this.category = category;
			this.type = type;
			this.body = body;
		}

		public Int16 Category
		{
			get { return this.category; }
		}
		public Int16 Type 
		{
			get { return this.type; }
		}

		public byte[] GetBody()
		{
			return this.body;
		}

		public static byte[] Serialize(Datagram message)
		{
			NetOrderStream stream = new NetOrderStream();

			Serialize(message, stream);
			return stream.ToArray();
		}

		public static void Serialize(Datagram message, NetOrderStream toStream) 
		{
			toStream.Write(message.Category);
			toStream.Write(message.Type);
			toStream.Write (message.GetBody(), message.GetBody().Length);
		}

		public static Datagram Deserialize(byte[] buffer, int length)
		{
			return Deserialize (new NetOrderStream(buffer, length));
		}

		public static Datagram Deserialize (NetOrderStream fromStream)
		{
			// With fewer than 4 bytes left, the two 16-bit header fields can't be read, so it
			// returns null instead of a partial frame.
			if (fromStream.Length - fromStream.Position < KLPAttributes.HeaderSize)
			{
				return null;		
			}

			Int16 category = fromStream.ReadInt16 ();
			Int16 type = fromStream.ReadInt16 ();

			// The body takes all remaining bytes. A 10-byte frame read from position 0 gives a
			// 6-byte body, and a frame of exactly 4 bytes gives an empty body.
			byte[] body = new byte[fromStream.Length - fromStream.Position];
			fromStream.Read (body, body.Length);
			return new Datagram (category, type, body);
		}
	}
}
