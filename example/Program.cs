/*
 * A short example of the KLP client library: connects to the URL given as its argument (tcp:// or
 * ws://), checks the version, logs in, lists the categories, creates and joins a room, prints each
 * event it pops with its values, then closes.
 */
using System;
using System.Threading;
using KLP;

public static class Program
{
	private static IKLPClient client;

	public static int Main(string[] args)
	{
		// With no argument it uses a TCP address on the local machine, port 7001.
		string url = args.Length > 0 ? args[0] : "tcp://127.0.0.1:7001";
		client = KLPClient.CreateClient();
		// Connect returning false ends the run at once; otherwise the first connection event must
		// be Connected, so an ErrorConnect or a 10-second timeout (null) also gives exit code 1.
		if (!client.Connect(url) || WaitFor(null) != KLPEventType.Connected)
		{
			return 1;
		}

		// Each request carries its own Key value, 1 to 4 here. The results of these waits are
		// ignored, so a timeout prints "timed out" and the next request is still sent.
		client.Send(new ReqVersion { Key = 1, SSN = 1 });
		WaitFor(AnsMessageType.AnsVersion);
		client.Send(new ReqLogin { Key = 2, SSN = 1, MemberInfo = "example-user" });
		// The wait ends on NtfLoginComplete, not AnsLogin, so an AnsLogin that arrives first is
		// printed and passed over.
		WaitFor(AnsMessageType.NtfLoginComplete);
		client.Send(new ReqCategoryList { Key = 3 });
		WaitFor(AnsMessageType.AnsCategoryList);
		client.Send(new ReqCreateAndJoinRoom { Key = 4, CategoryID = 1, RoomOption = "open room" });
		WaitFor(AnsMessageType.AnsCreateAndJoinRoom);

		// The run counts as a success only if a Disconnected event follows within the 10-second
		// wait.
		client.Close(true);
		return WaitFor(null) == KLPEventType.Disconnected ? 0 : 1;
	}

	/// <summary>
	/// Pops and prints events until one of the given answer type, or until a connection event when
	/// answerType is null. Gives up after 10 seconds.
	/// </summary>
	private static KLPEventType? WaitFor(AnsMessageType? answerType)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (DateTime.Now < end)
		{
			IKLPEvent klpEvent = client.PopEvent();
			if (klpEvent == null)
			{
				// An empty queue sleeps 10 ms before polling again, which keeps the loop from
				// spinning.
				Thread.Sleep(10);
				continue;
			}
			Print(klpEvent);
			// A received message ends the wait only when its type equals answerType, and comparing
			// it with a null answerType is false, so WaitFor(null) never stops on a message. Any
			// other event ends the wait only when answerType is null. Example: WaitFor(AnsVersion)
			// prints and skips a Disconnected event, while WaitFor(null) returns on it.
			bool isAnswer = klpEvent.EventType == KLPEventType.RecvMessage;
			if (isAnswer ? klpEvent.Message.MessageType == answerType : answerType == null)
			{
				// Returning the event type lets Main tell Connected from ErrorConnect or
				// Disconnected.
				return klpEvent.EventType;
			}
		}
		Console.WriteLine("timed out");
		return null;
	}

	private static void Print(IKLPEvent klpEvent)
	{
		if (klpEvent.EventType != KLPEventType.RecvMessage)
		{
			// The error code and text are appended only when Error.msg is not null.
			Console.WriteLine(klpEvent.EventType + (klpEvent.Error.msg != null ? " " + klpEvent.Error.code + " " + klpEvent.Error.msg : ""));
			return;
		}
		IAnswer message = klpEvent.Message;
		switch (message.MessageType)
		{
			case AnsMessageType.AnsVersion:
				AnsVersion version = (AnsVersion)message;
				Console.WriteLine("AnsVersion result={0} ssn={1} klp server={2} klp protocol={3} contents server={4} contents protocol={5}",
					version.Result.Code, (int)version.SSN, version.KLPServerVersion, version.KLPProtocolVersion,
					version.ContentsServerVersion, version.ContentsProtocolVersion);
				break;
			case AnsMessageType.AnsLogin:
				AnsLogin login = (AnsLogin)message;
				Console.WriteLine("AnsLogin result={0} gsn={1}", login.Result.Code, (long)login.GSN);
				break;
			case AnsMessageType.NtfLoginComplete:
				NtfLoginComplete complete = (NtfLoginComplete)message;
				Console.WriteLine("NtfLoginComplete location={0}", complete.UserLocation.Type);
				break;
			case AnsMessageType.NtfNotice:
				Console.WriteLine("NtfNotice {0}", ((NtfNotice)message).NoticeMessage);
				break;
			case AnsMessageType.AnsCategoryList:
				AnsCategoryList list = (AnsCategoryList)message;
				Console.WriteLine("AnsCategoryList result={0}", list.Result.Code);
				foreach (CategoryInfo category in list.Categories)
				{
					Console.WriteLine("  category {0} {1} users {2}/{3}", (int)category.CategoryID, category.Title,
						category.CurrentUserCount, category.MaxUserCount);
				}
				break;
			case AnsMessageType.AnsCreateAndJoinRoom:
				AnsCreateAndJoinRoom room = (AnsCreateAndJoinRoom)message;
				Console.WriteLine("AnsCreateAndJoinRoom result={0} category={1} room={2}", room.Result.Code,
					(int)room.CategoryID, (long)room.RoomID);
				break;
			default:
				// Any other message type prints only its name.
				Console.WriteLine(message.MessageType);
				break;
		}
	}
}
