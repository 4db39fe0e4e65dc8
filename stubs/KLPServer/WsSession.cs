/*
 * Stand-in for the game's servers: a WebSocket connection, one binary message a frame, on the
 * runtime's own System.Net.WebSockets (HttpListener accepts it).
 */
using System;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Threading;

namespace KLPServer
{
	public class WsSession
	{
		private readonly Server server;
		private readonly WebSocket webSocket;
		private readonly Session session;

		private WsSession(Server server, WebSocket webSocket)
		{
			this.server = server;
			this.webSocket = webSocket;
			session = new Session("ws", Send, Close);
		}

		/// <summary>
		/// Accepts the WebSocket of one request and serves it until it closes.
		/// </summary>
		public static void Serve(Server server, HttpListenerContext context)
		{
			WebSocket webSocket;
			try
			{
				webSocket = context.AcceptWebSocketAsync(null).GetAwaiter().GetResult().WebSocket;
			}
			catch (Exception)
			{
				return;
			}
			new WsSession(server, webSocket).Run();
		}

		private void Run()
		{
			server.Open(session);
			byte[] buffer = new byte[8192];
			try
			{
				while (true)
				{
					MemoryStream message = new MemoryStream();
					WebSocketReceiveResult result;
					do
					{
						result = webSocket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).GetAwaiter().GetResult();
						message.Write(buffer, 0, result.Count);
					}
					while (!result.EndOfMessage);

					if (result.MessageType == WebSocketMessageType.Close)
					{
						break;
					}
					if (result.MessageType == WebSocketMessageType.Binary)
					{
						server.Receive(session, message.ToArray());
					}
				}
			}
			catch (Exception)
			{
			}
			Close();
			webSocket.Dispose();
			server.Closed(session);
		}

		private void Send(byte[] frame)
		{
			webSocket.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
		}

		/// <summary>
		/// Sends the closing handshake: it starts one, or answers the client's.
		/// </summary>
		private void Close()
		{
			try
			{
				webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None).Wait(1000);
			}
			catch (Exception)
			{
			}
		}
	}
}
