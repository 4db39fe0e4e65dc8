/*
 * Stand-in for the game's servers: a WebSocket connection, one binary message a frame.
 */
using WebSocketSharp;
using WebSocketSharp.Server;

namespace KLPServer
{
	public class WsSession : WebSocketBehavior
	{
		private Session session;

		public Server Server { get; set; }

		protected override void OnOpen()
		{
			session = new Session("ws", frame => Send(frame), () => Context.WebSocket.Close());
			Server.Open(session);
		}

		protected override void OnMessage(MessageEventArgs e)
		{
			if (e.IsBinary)
			{
				Server.Receive(session, e.RawData);
			}
		}

		protected override void OnClose(CloseEventArgs e)
		{
			Server.Closed(session);
		}
	}
}
