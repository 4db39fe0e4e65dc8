/*
 * Checks how the client connects, fails to connect, closes, pauses and keeps a connection alive,
 * against StandIn servers or a SilentListener that accepts but never speaks. Connect returning
 * true only means the attempt started: success or failure arrives later as a Connected or
 * ErrorConnect event, popped through App.Next. Effects on the server side are checked through the
 * lines the StandIn logs. The timeout tests wait up to 16 seconds for their events.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using KLP;
using Xunit;

namespace KLP.Tests
{
	public class ConnectionTests
	{
		[Fact]
		public void ConnectsOverTcpByIpAndPort()
		{
			using (StandIn server = new StandIn())
			using (App app = new App())
			{
				// Connect with a separate host and port takes the tcp path, and the server logs
				// the open as tcp.
				Assert.True(app.Client.Connect("127.0.0.1", server.Server.TcpPort));
				Assert.Equal(KLPEventType.Connected, app.Next().EventType);
				server.WaitForLine("open tcp#");
			}
		}

		[Fact]
		public void ConnectsOverWebSocketAndAnswersComeBackUntilClose()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Ws))
			{
				// The SSN sent in the version request comes back in the answer.
				AnsVersion version = app.Answer<AnsVersion>(new ReqVersion { Key = 3, SSN = 11 });
				Assert.Equal(11, (int)version.SSN);
				// After Close(false) a Disconnected event follows, and the server logs a ws close.
				app.Client.Close(false);
				Assert.Equal(KLPEventType.Disconnected, app.NextConnectionEvent());
				server.WaitForLine("close ws#");
			}
		}

		[Fact]
		public void ConnectErrors()
		{
			// FreePort gives a port nothing listens on, so both an IP list with that port and a ws
			// URL start connecting and then report ErrorConnect.
			int port = KLPServer.Server.FreePort();

			using (App app = new App())
			{
				Assert.True(app.Client.Connect(new[] { "127.0.0.1" }, port));
				Assert.Equal(KLPEventType.ErrorConnect, app.Next().EventType);
			}
			using (App app = new App())
			{
				Assert.True(app.Client.Connect(new[] { "ws://127.0.0.1:" + port }));
				Assert.Equal(KLPEventType.ErrorConnect, app.Next().EventType);
			}
			using (StandIn server = new StandIn())
			using (App app = new App())
			{
				// Refused at once: an http URL, a tcp URL with no port, a list mixing a tcp and a
				// ws URL, an empty list, and a second connect while already connected.
				Assert.False(app.Client.Connect("http://127.0.0.1:80"));
				Assert.False(app.Client.Connect("tcp://127.0.0.1"));
				Assert.False(app.Client.Connect(new[] { server.Tcp, server.Ws }));
				Assert.False(app.Client.Connect(new string[0]));
				app.Connect(server.Tcp);
				Assert.False(app.Client.Connect(server.Tcp));
			}
		}

		[Fact]
		public void WhileConnectingConnectIsRefusedAndCloseDisconnects()
		{
			// The full listener's backlog is taken by its filler socket, so connects to it stay
			// unanswered.
			using (SilentListener full = new SilentListener(true))
			using (StandIn server = new StandIn())
			{
				string unanswered = "tcp://127.0.0.1:" + full.Port;
				using (App app = new App())
				{
					// With three unanswered addresses and the client's one-second connect wait,
					// the client is still connecting after 1.5 seconds, so another Connect is
					// refused.
					Assert.True(app.Client.Connect(new[] { unanswered, unanswered, unanswered }));
					Thread.Sleep(1500);
					Assert.False(app.Client.Connect(server.Tcp));
				}
				using (App app = new App())
				{
					Assert.True(app.Client.Connect(unanswered));
					app.Client.Close(false);
					// Disconnected may be the first or the second event; the second Next runs only
					// when the first event is something else.
					Assert.True(app.Next().EventType == KLPEventType.Disconnected || app.Next().EventType == KLPEventType.Disconnected);
				}
			}
			using (App app = new App())
			{
				// The WebSocket's close waits for its connect, which ends when the listener goes.
				using (SilentListener silent = new SilentListener(false))
				{
					Assert.True(app.Client.Connect("ws://127.0.0.1:" + silent.Port));
					app.Client.Close(false);
				}
				Assert.True(app.Next().EventType == KLPEventType.Disconnected || app.Next().EventType == KLPEventType.Disconnected);
			}
		}

		[Fact]
		public void PeerResetIsAReceiveErrorThenADisconnect()
		{
			using (SilentListener peer = new SilentListener(false))
			using (App app = new App())
			{
				Assert.True(app.Client.Connect("127.0.0.1", peer.Port));
				Socket accepted = peer.Accept();
				Assert.Equal(KLPEventType.Connected, app.Next().EventType);
				// A zero linger makes Close reset the connection rather than end it gracefully,
				// which the client reports as ErrorRecv before Disconnected.
				accepted.LingerState = new LingerOption(true, 0);
				accepted.Close();
				Assert.Equal(KLPEventType.ErrorRecv, app.Next().EventType);
				Assert.Equal(KLPEventType.Disconnected, app.Next().EventType);
			}
		}

		[Fact]
		public void GracefulCloseSendsQueuedMessagesFirst()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				// Twenty requests are queued before Close(true); the server logging twenty tcp
				// inputs shows all of them were sent before the close, and a Send afterwards
				// returns false.
				for (int i = 1; i <= 20; i++)
				{
					Assert.True(app.Client.Send(new ReqVersion { Key = i }));
				}
				app.Client.Close(true);
				Assert.Equal(KLPEventType.Disconnected, app.NextConnectionEvent());
				Assert.Equal(20, server.Count("in  tcp#"));
				Assert.False(app.Client.Send(new ReqVersion()));
			}
		}

		[Fact]
		public void PauseAndResumeReachTheServer()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				// Pause is expected to reach the server as NtfPause carrying the seconds and
				// Resume as NtfResume, and the connection still sends afterwards.
				app.Client.Pause(30);
				server.WaitForLine("NtfPause(Pause_time_sec: 30)");
				app.Client.Resume();
				server.WaitForLine("NtfResume(");
				Assert.True(app.Client.Send(new ReqVersion()));
			}
		}
	}

	public class PauseTimeoutTests
	{
		[Fact]
		public void PausePastItsSecondsLogsOutAndDisconnects()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				// Once the one-second pause has passed, the server logs the user out with
				// ReconnectTimeOut and the connection ends.
				app.Client.Pause(1);
				NtfLogout logout = app.Answer<NtfLogout>();
				Assert.Equal(RemoveUserReason.ReconnectTimeOut, logout.Reason);
				Assert.Equal(KLPEventType.Disconnected, app.NextConnectionEvent());
			}
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				// A callback that throws on the logout notice must not stop the client from
				// reaching idle within five seconds.
				app.Client.SafeEventCallback = e => { if (e.Message is NtfLogout) throw new InvalidOperationException(); };
				app.Client.Pause(1);
				app.Answer<NtfLogout>();
				Assert.True(SpinWait.SpinUntil(app.Client.SocketConditionManager.IsIdle, 5000));
			}
		}
	}

	public class KeepAliveTests
	{
		[Fact]
		public void PingsAreAnsweredBothWays()
		{
			using (StandIn quiet = new StandIn())
			using (StandIn pinging = new StandIn(s => s.PingIntervalSeconds = 1))
			using (App first = new App().Connect(quiet.Tcp))
			using (App second = new App().Connect(pinging.Ws))
			{
				// The client pings the quiet server, whose Pong must repeat the Ping's logged text
				// from Request_key on.
				string ping = quiet.WaitForLine("in  tcp#", "Ping(");
				quiet.WaitForLine("out tcp#", "Pong(" + ping.Substring(ping.IndexOf("Request_key")));

				// The server with a one-second ping interval pings over ws, and the client's Pong
				// must repeat the text from Time_stamp on.
				string serverPing = pinging.WaitForLine("out ws#", "Ping(");
				pinging.WaitForLine("in  ws#", "Pong(", serverPing.Substring(serverPing.IndexOf("Time_stamp")));
			}
		}
	}

	public class KeepAliveTimeoutTests
	{
		[Fact]
		public void SilentPeerIsDisconnected()
		{
			using (SilentListener silent = new SilentListener(false))
			using (App app = new App())
			{
				// The listener's backlog completes the connect but nothing is ever sent, so the
				// client is expected to drop the connection on its own within 16 seconds.
				Assert.True(app.Client.Connect("127.0.0.1", silent.Port));
				Assert.Equal(KLPEventType.Connected, app.Next().EventType);
				Assert.Equal(KLPEventType.Disconnected, app.Next(16).EventType);
			}
		}
	}
}
