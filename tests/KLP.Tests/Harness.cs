using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using KLP;
using KLPServer;
using Xunit;

namespace KLP.Tests
{
	internal static class ThreadPoolSetup
	{
		/// <summary>
		/// Tests run side by side, and their servers and clients hold pool threads; without spare
		/// threads a connect's completion can wait past the client's one-second connect wait.
		/// </summary>
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Initialize() => ThreadPool.SetMinThreads(32, 32);
	}

	/// <summary>
	/// A stand-in server on ports the system picks, with the lines it logs.
	/// </summary>
	public sealed class StandIn : IDisposable
	{
		public readonly Server Server;
		private readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();

		public StandIn(Action<ServerSettings> configure = null)
		{
			ServerSettings settings = new ServerSettings { TcpPort = 0, WsPort = 0 };
			configure?.Invoke(settings);
			Server = new Server(settings, lines.Enqueue);
			Server.Start();
		}

		public string Tcp => "tcp://127.0.0.1:" + Server.TcpPort;
		public string Ws => "ws://127.0.0.1:" + Server.WsPort;

		/// <summary>
		/// Waits for a logged line that contains every fragment.
		/// </summary>
		public string WaitForLine(params string[] fragments)
		{
			DateTime end = DateTime.Now.AddSeconds(8);
			while (DateTime.Now < end)
			{
				string line = lines.FirstOrDefault(l => fragments.All(l.Contains));
				if (line != null)
				{
					return line;
				}
				Thread.Sleep(10);
			}
			Assert.Fail("no line with " + string.Join(", ", fragments));
			return null;
		}

		public int Count(string fragment) => lines.Count(l => l.Contains(fragment));

		public void Dispose() => Server.Stop();
	}

	/// <summary>
	/// A listener on a port the system picks that says nothing and accepts only when asked. Its
	/// backlog holds one connection; when full, that one is taken at once, so a further connect
	/// waits unanswered.
	/// </summary>
	public sealed class SilentListener : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly Socket filler = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

		public SilentListener(bool full)
		{
			listener.Start(0);
			if (full)
			{
				filler.Connect(IPAddress.Loopback, Port);
			}
		}

		public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

		public Socket Accept() => listener.AcceptSocket();

		public void Dispose()
		{
			filler.Close();
			listener.Stop();
		}
	}

	/// <summary>
	/// An app driving one client: it sends requests and pops events with a bounded wait.
	/// </summary>
	public sealed class App : IDisposable
	{
		public readonly KLPClient Client = (KLPClient)KLPClient.CreateClient();
		public readonly List<IKLPEvent> Popped = new List<IKLPEvent>();

		public App Connect(string url)
		{
			Assert.True(Client.Connect(url));
			Assert.Equal(KLPEventType.Connected, Next().EventType);
			return this;
		}

		public IKLPEvent Next(int seconds = 8)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (DateTime.Now < end)
			{
				IKLPEvent klpEvent = Client.PopEvent();
				if (klpEvent != null)
				{
					Popped.Add(klpEvent);
					return klpEvent;
				}
				Thread.Sleep(5);
			}
			Assert.Fail("no event");
			return null;
		}

		/// <summary>
		/// Sends the request, if any, and pops events up to the first answer of type T.
		/// </summary>
		public T Answer<T>(IRequest request = null) where T : class, IAnswer
		{
			if (request != null)
			{
				Assert.True(Client.Send(request));
			}
			while (true)
			{
				IKLPEvent klpEvent = Next();
				if (klpEvent.Message is T answer)
				{
					return answer;
				}
			}
		}

		public KLPEventType NextConnectionEvent(int seconds = 8)
		{
			IKLPEvent klpEvent;
			do
			{
				klpEvent = Next(seconds);
			}
			while (klpEvent.EventType == KLPEventType.RecvMessage);
			return klpEvent.EventType;
		}

		public long Login(string member)
		{
			AnsLogin login = Answer<AnsLogin>(new ReqLogin { Key = 1, SSN = 5, MemberInfo = member });
			Assert.Equal(ErrorCode.Success, login.Result.Code);
			Answer<NtfLoginComplete>();
			return login.GSN;
		}

		public void Dispose() => Client.Close(false);
	}
}
