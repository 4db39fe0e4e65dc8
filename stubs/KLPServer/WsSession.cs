/*
 * Stand-in for the game's servers: a WebSocket connection, one binary message a frame.
 */
using WebSocketSharp;
using WebSocketSharp.Server;

namespace KLPServer
{
	public class WsSession : WebSocketBehavior
	{
		private readonly Server server;
		private Session session;

		public WsSession(Server server)
		{
			this.server = server;
		}

		protected override void OnOpen()
		{
			session = new Session("ws", frame => Send(frame), () => Context.WebSocket.Close());
			server.Open(session);
		}

		protected override void OnMessage(MessageEventArgs e)
		{
			if (e.IsBinary)
			{
				server.Receive(session, e.RawData);
			}
		}

		protected override void OnClose(CloseEventArgs e)
		{
			server.Closed(session);
		}
	}
}
