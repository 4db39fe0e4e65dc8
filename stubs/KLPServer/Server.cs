/*
 * Stand-in for the game's servers (user gateway, lobby, room, web gateway, friends), bound to
 * 127.0.0.1. It speaks the client's protocol with the library's own classes: on TCP an i32 length
 * before each frame, on WebSocket one binary message a frame; a frame is a Datagram whose body is
 * obfuscated unless the protocol excepts it. Backend requests arrive wrapped in a
 * client_to_user_gateway ForwardMessage, and backend answers go back wrapped in a
 * user_gateway_to_client ForwardMessage. It logs one line for each message in and out. State
 * lives in memory; ServerHandlers computes the answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using KLP;
using Thrift.Protocol;
using Thrift.Transport;

namespace KLPServer
{
	public partial class Server
	{
		private const int ObfuscationKey = 3;

		private readonly ServerSettings settings;
		private readonly Action<string> log;
		private readonly object stateLock = new object();
		private readonly List<Session> sessions = new List<Session>();
		private TcpListener tcpListener;
		private HttpListener wsListener;
		private Timer pingTimer;

		public int TcpPort { get; private set; }
		public int WsPort { get; private set; }

		public Server(ServerSettings settings, Action<string> log)
		{
			this.settings = settings;
			this.log = log;
			ParseCategories(settings.Categories);
		}

		public void Start()
		{
			tcpListener = new TcpListener(IPAddress.Loopback, settings.TcpPort);
			tcpListener.Start();
			TcpPort = ((IPEndPoint)tcpListener.LocalEndpoint).Port;
			new Thread(AcceptTcp) { IsBackground = true }.Start();

			WsPort = settings.WsPort != 0 ? settings.WsPort : FreePort();
			wsListener = new HttpListener();
			wsListener.Prefixes.Add("http://127.0.0.1:" + WsPort + "/");
			wsListener.Start();
			new Thread(AcceptWs) { IsBackground = true }.Start();

			if (settings.PingIntervalSeconds > 0)
			{
				int interval = settings.PingIntervalSeconds * 1000;
				pingTimer = new Timer(state => SendPings(), null, interval, interval);
			}
			log(string.Format("listening tcp://127.0.0.1:{0} ws://127.0.0.1:{1}", TcpPort, WsPort));
		}

		public void Stop()
		{
			if (pingTimer != null)
			{
				pingTimer.Dispose();
			}
			tcpListener.Stop();
			wsListener.Close();
			lock (stateLock)
			{
				foreach (Session session in sessions.ToArray())
				{
					session.Close();
				}
			}
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private void AcceptTcp()
		{
			while (true)
			{
				Socket socket;
				try
				{
					socket = tcpListener.AcceptSocket();
				}
				catch (Exception)
				{
					return;
				}
				socket.NoDelay = true;
				Session session = new Session("tcp", frame => SendTcp(socket, frame), () => socket.Close());
				Open(session);
				new Thread(() => ReadTcp(socket, session)) { IsBackground = true }.Start();
			}
		}

		private void AcceptWs()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = wsListener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				new Thread(() => WsSession.Serve(this, context)) { IsBackground = true }.Start();
			}
		}

		private static void SendTcp(Socket socket, byte[] frame)
		{
			NetOrderStream stream = new NetOrderStream();
			stream.Write(frame.Length);
			stream.Write(frame, frame.Length);
			socket.Send(stream.ToArray());
		}

		private void ReadTcp(Socket socket, Session session)
		{
			byte[] length = new byte[4];
			try
			{
				using (NetworkStream stream = new NetworkStream(socket))
				{
					while (true)
					{
						stream.ReadExactly(length);
						byte[] frame = new byte[BytesConversion.GetHostInt32(length)];
						stream.ReadExactly(frame);
						Receive(session, frame);
					}
				}
			}
			catch (Exception)
			{
			}
			socket.Close();
			Closed(session);
		}

		internal void Open(Session session)
		{
			lock (stateLock)
			{
				sessions.Add(session);
			}
			log("open " + session.Name);
		}

		internal void Closed(Session session)
		{
			lock (stateLock)
			{
				if (session.Room != null)
				{
					Leave(session);
				}
				session.LoggedIn = false;
				sessions.Remove(session);
			}
			log("close " + session.Name);
		}

		/// <summary>
		/// Reads one frame from a client and answers it.
		/// </summary>
		internal void Receive(Session session, byte[] frame)
		{
			try
			{
				Datagram datagram = Datagram.Deserialize(frame, frame.Length);
				if (!Obfuscation.IsExceptedObfuscation(datagram.Category, datagram.Type))
				{
					Obfuscation.Deobfuscate(datagram.GetBody(), datagram.GetBody().Length, 0, ObfuscationKey);
				}
				TBase message = Read(datagram);
				log("in  " + session.Name + " " + message);
				lock (stateLock)
				{
					Handle(session, datagram.Category, datagram.Type, message);
				}
			}
			catch (Exception e)
			{
				log("error " + session.Name + " " + e.Message);
			}
		}

		private static TBase Read(Datagram datagram)
		{
			TBase message = ThriftFactory.RequestThriftMessage(datagram.Category, datagram.Type);
			message.Read(new TBinaryProtocol(new TStreamTransport(new MemoryStream(datagram.GetBody()), null)));
			return message;
		}

		/// <summary>
		/// Sends a user gateway or contents message as it is.
		/// </summary>
		private void Send(Session session, Enum category, Enum type, TBase message)
		{
			log("out " + session.Name + " " + message);
			SendFrame(session, Serializer.Serialize(EnumConverter.ConvertToInt16(category), EnumConverter.ConvertToInt16(type), message));
		}

		/// <summary>
		/// Sends a backend answer wrapped in a user_gateway_to_client ForwardMessage.
		/// </summary>
		private void SendBackend(Session session, int serverType, Enum category, Enum type, TBase message)
		{
			log("out " + session.Name + " " + message);
			Datagram inner = Serializer.Serialize(EnumConverter.ConvertToInt16(category), EnumConverter.ConvertToInt16(type), message);
			bridetia.klp.protocol.user_gateway_to_client.ForwardMessage forward = new bridetia.klp.protocol.user_gateway_to_client.ForwardMessage();
			forward.Server_type = serverType;
			forward.Enveloped_message = Datagram.Serialize(inner);
			SendFrame(session, Serializer.Serialize(EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kUserGatewayToClient),
				EnumConverter.ConvertToInt16(bridetia.klp.protocol.user_gateway_to_client.MessageType.kForwardMessage), forward));
		}

		private static void SendFrame(Session session, Datagram datagram)
		{
			if (!Obfuscation.IsExceptedObfuscation(datagram.Category, datagram.Type))
			{
				Obfuscation.Obfuscate(datagram.GetBody(), datagram.GetBody().Length, 0, ObfuscationKey);
			}
			session.Send(Datagram.Serialize(datagram));
		}
	}
}
