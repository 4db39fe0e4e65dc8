/*
 * Checks the client's event side: events handed to SafeEventCallback and to PopEvent, a full queue
 * blocking its pusher, error events built from exceptions, and the log level set by SetLogger and
 * by the server. Two of the tests drive a bare client from CreateClient, pushing, popping or
 * building events directly with no server.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using KLP;
using Xunit;

namespace KLP.Tests
{
	public class EventTests
	{
		/// <summary>
		/// Keeps every log text; the test reads Lines under the same lock that guards the writes.
		/// </summary>
		private sealed class CapturingLogger : Logger
		{
			public readonly List<string> Lines = new List<string>();

			public override void PrintLog(LogLevel level, string log)
			{
				lock (Lines)
				{
					Lines.Add(log);
				}
			}
		}

		[Fact]
		public void EventsReachTheCallbackAndPopInOrder()
		{
			List<IKLPEvent> called = new List<IKLPEvent>();
			using (StandIn server = new StandIn())
			using (App app = new App())
			{
				app.Client.SafeEventCallback = called.Add;
				app.Connect(server.Tcp);
				app.Answer<AnsVersion>(new ReqVersion());
				// Every event has been popped, and the callback saw the same events in the same
				// order.
				Assert.Null(app.Client.PopEvent());
				Assert.Equal(app.Popped, called);

				app.Client.Resume();
				app.Answer<AnsVersion>(new ReqVersion());
				// The count is still two, the Connected and AnsVersion from before, so after
				// Resume events no longer reach the callback.
				Assert.Equal(2, called.Count);
			}
		}

		[Fact]
		public void FullQueueHoldsThePusherUntilAPop()
		{
			KLPClient client = (KLPClient)KLPClient.CreateClient();
			for (int i = 0; i < KLPAttributes.KLPQueueSize; i++)
			{
				client.PushEvent(new KLPEvent { EventType = KLPEventType.Disconnected });
			}
			KLPEvent last = new KLPEvent { EventType = KLPEventType.ErrorRecv };
			// With the queue at KLPQueueSize, this extra push blocks until one event is popped.
			Task pusher = Task.Run(() => client.PushEvent(last));
			Assert.False(pusher.Wait(300));
			Assert.Equal(KLPEventType.Disconnected, client.PopEvent().EventType);
			Assert.True(pusher.Wait(2000));
			// Popping the remaining KLPQueueSize - 1 events leaves the blocked event last, showing
			// first-in first-out order.
			for (int i = 1; i < KLPAttributes.KLPQueueSize; i++)
			{
				client.PopEvent();
			}
			Assert.Same(last, client.PopEvent());
		}

		[Fact]
		public void ErrorEventsOfOtherExceptionsCarryCodeOne()
		{
			foreach (KLPEventType type in new[] { KLPEventType.ErrorRecv, KLPEventType.ErrorSend })
			{
				// An IOException gives error code 1 and keeps its message, for receive and send
				// errors alike.
				Assert.True(KLPEventFactory.MakeKLPEvent(type, new IOException("broken pipe"), out KLPEvent klpEvent));
				Assert.Equal(type, klpEvent.EventType);
				Assert.Equal(1, klpEvent.Error.code);
				Assert.Equal("broken pipe", klpEvent.Error.msg);
			}
		}

		[Fact]
		public void LogLevelFollowsSetLoggerAndTheServer()
		{
			using (StandIn server = new StandIn(s => s.ClientLogLevel = "TRACE"))
			using (App app = new App())
			{
				CapturingLogger capture = new CapturingLogger();
				((CompositeLogger)app.Client.Logger).AddLogger(capture);
				// The local level is ERROR, so connecting logs no Trace lines yet.
				app.Client.SetLogger("ERROR");
				app.Connect(server.Tcp);
				lock (capture.Lines)
				{
					Assert.DoesNotContain(capture.Lines, l => l.StartsWith("Trace"));
				}

				app.Answer<AnsVersion>(new ReqVersion());
				// The server sends its TRACE level as NtfClientNetLibConfig; the second round trip
				// gives the client time to take it in before the level is checked.
				server.WaitForLine("NtfClientNetLibConfig(Contents: TRACE)");
				app.Answer<AnsVersion>(new ReqVersion());
				Assert.Equal(LogLevel.Trace, app.Client.Logger.LogLevel);
				lock (capture.Lines)
				{
					Assert.Contains(capture.Lines, l => l.StartsWith("Trace"));
				}

				// NONE after PRINT leaves the level at Print.
				app.Client.SetLogger("PRINT");
				app.Client.SetLogger("NONE");
				Assert.Equal(LogLevel.Print, app.Client.Logger.LogLevel);
			}
		}
	}
}
