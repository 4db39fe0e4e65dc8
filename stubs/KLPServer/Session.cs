/*
 * Stand-in for the game's servers: one client connection, over TCP or WebSocket, and the state of
 * its user. The user state is guarded by the server's lock; sends are serialized here.
 */
using System;
using System.Threading;

namespace KLPServer
{
	public class Session
	{
		private static int nextId = 0;

		private readonly object sendLock = new object();
		private readonly Action<byte[]> sendFrame;
		private readonly Action close;

		public readonly string Transport;
		public readonly string Name;
		public bool LoggedIn;
		public long Gsn;
		public int Ssn;
		public Room Room;

		public Session(string transport, Action<byte[]> sendFrame, Action close)
		{
			this.Transport = transport;
			this.Name = transport + "#" + Interlocked.Increment(ref nextId);
			this.sendFrame = sendFrame;
			this.close = close;
		}

		/// <summary>
		/// Sends one frame; a connection that is gone drops it.
		/// </summary>
		public void Send(byte[] frame)
		{
			lock (sendLock)
			{
				try
				{
					sendFrame(frame);
				}
				catch (Exception)
				{
				}
			}
		}

		public void Close()
		{
			close();
		}
	}
}
