/*
 * Checks the lobby, room contents, business contents, object forwarding and friends paths end to
 * end, each test starting a StandIn server and one or more App clients over tcp or ws. Each App
 * logs in first; GatewayTests shows that a backend request sent before login comes back as an
 * error. Answers are awaited with App.Answer, which discards other events on the way, so two
 * Answer calls in a row also fix the order in which those messages must arrive. Client.Send is
 * used directly where the sender awaits no answer of its own.
 */
using System.Collections.Generic;
using System.Linq;
using KLP;
using Xunit;

namespace KLP.Tests
{
	public class BackendTests
	{
		[Fact]
		public void LobbyListsCategoriesAndFindsRooms()
		{
			// The Categories string gives two categories; the asserts below expect category 2 to
			// come back titled Ranked with a maximum of 4 users.
			using (StandIn server = new StandIn(s => s.Categories = "1:Free:100,2:Ranked:4"))
			using (App app = new App().Connect(server.Tcp))
			{
				app.Login("erin");
				// Erin creates a room in category 2 before the list is asked for, so the list
				// reports one current user there.
				RoomID room = app.Answer<AnsCreateAndJoinRoom>(new ReqCreateAndJoinRoom { CategoryID = 2, RoomOption = "rank=gold" }).RoomID;

				AnsCategoryList list = app.Answer<AnsCategoryList>(new ReqCategoryList { Key = 6 });
				Assert.Equal(ErrorCode.Success, list.Result.Code);
				Assert.Equal(new[] { "Free", "Ranked" }, list.Categories.Select(c => c.Title));
				Assert.Equal(4, list.Categories[1].MaxUserCount);
				Assert.Equal(1, list.Categories[1].CurrentUserCount);

				// Search in category 2 is expected to find the room whose option is rank=gold by
				// the condition gold, and nothing for silver.
				AnsSearchRoom found = app.Answer<AnsSearchRoom>(new ReqSearchRoom { CategoryID = 2, MaxRoomCount = 5, SearchCondition = "gold" });
				RoomInfo info = Assert.Single(found.RoomInfos);
				// RoomID is compared through long, the same conversion the id list below relies
				// on.
				Assert.Equal((long)room, (long)info.RoomID);
				Assert.Equal("rank=gold", (string)info.RoomContentsData);
				Assert.Empty(app.Answer<AnsSearchRoom>(new ReqSearchRoom { CategoryID = 2, MaxRoomCount = 5, SearchCondition = "silver" }).RoomInfos);

				// Of the two ids, only the created room comes back; 999 names no room and gives no
				// entry.
				AnsRoomInfoList byId = app.Answer<AnsRoomInfoList>(new ReqRoomInfoList(new List<long> { room, 999 }));
				Assert.Equal(2, (int)Assert.Single(byId.RoomInfos).CategoryID);
			}
		}

		[Fact]
		public void LobbyContentsComeBack()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Ws))
			{
				app.Login("frank");
				// The lobby message comes back to its own sender, here over the ws connection.
				ForwardFromLobbyContents contents = app.Answer<ForwardFromLobbyContents>(new ForwardToLobbyContents("lobby chat"));
				Assert.Equal("lobby chat", (string)contents.ContentsMessage);
			}
		}

		[Fact]
		public void RoomContentsReachEveryMember()
		{
			using (StandIn server = new StandIn())
			using (App first = new App().Connect(server.Tcp))
			using (App second = new App().Connect(server.Ws))
			{
				first.Login("gina");
				second.Login("hank");
				// One member is on tcp and the other on ws, so the room spans both transports.
				RoomID room = first.Answer<AnsCreateAndJoinRoom>(new ReqCreateAndJoinRoom { CategoryID = 1 }).RoomID;
				second.Answer<AnsJoinRoom>(new ReqJoinRoom { RoomID = room });
				// The sender gets its own room message back, and so does the other member.
				first.Client.Send(new ForwardToRoomContents { ContentsMessage = "move e4" });
				Assert.Equal("move e4", (string)first.Answer<ForwardFromRoomContents>().ContentsMessage);
				Assert.Equal("move e4", (string)second.Answer<ForwardFromRoomContents>().ContentsMessage);
			}
		}

		[Fact]
		public void BusinessContentsAnswerAndNotice()
		{
			using (StandIn server = new StandIn())
			using (App buyer = new App().Connect(server.Tcp))
			using (App other = new App().Connect(server.Tcp))
			{
				buyer.Login("ivan");
				other.Login("judy");
				// The answer echoes URL and message to the buyer; the other logged-in user then
				// gets the same message as a notice.
				AnsBribevelBusinessContents answer = buyer.Answer<AnsBribevelBusinessContents>(
					new ReqBribevelBusinessContents { Key = 9, URL = "/shop/buy", BusineesContentsMessage = "{\"item\":7}" });
				Assert.Equal(ErrorCode.Success, answer.Result.Code);
				Assert.Equal("/shop/buy", answer.URL);
				Assert.Equal("{\"item\":7}", (string)answer.BusinessContentsMessage);
				// Waits until the server has logged this answer with Compressed: True before the
				// other client's notice is read.
				server.WaitForLine("AnsBribevelBusinessContents(", "Compressed: True");
				Assert.Equal("{\"item\":7}", (string)other.Answer<NtfBribevelBusinessContents>().BusinessContentsMessage);
			}
		}

		[Fact]
		public void MessagesReachAUserOrARoom()
		{
			using (StandIn server = new StandIn())
			using (App sender = new App().Connect(server.Tcp))
			using (App receiver = new App().Connect(server.Ws))
			{
				long senderGsn = sender.Login("kate");
				long receiverGsn = receiver.Login("liam");
				// A User destination is the receiver's GSN; on arrival, Source names the sender by
				// type and GSN.
				sender.Client.Send(new ForwardToObject { Destination = new ObjectId(ObjectType.User, receiverGsn), Message = "hi" });
				ForwardFromObject direct = receiver.Answer<ForwardFromObject>();
				Assert.Equal(ObjectType.User, direct.Source.type);
				Assert.Equal(senderGsn, direct.Source.serial);
				Assert.Equal("hi", (string)direct.Message);

				RoomID room = receiver.Answer<AnsCreateAndJoinRoom>(new ReqCreateAndJoinRoom { CategoryID = 1 }).RoomID;
				// The sender is not in the room, yet the message reaches the member who is.
				sender.Client.Send(new ForwardToObject { Destination = new ObjectId(ObjectType.Room, room), Message = "to the room" });
				Assert.Equal("to the room", (string)receiver.Answer<ForwardFromObject>().Message);
			}
		}

		[Fact]
		public void FriendsAreKeptAndLocated()
		{
			using (StandIn server = new StandIn())
			using (App me = new App().Connect(server.Tcp))
			using (App friend = new App().Connect(server.Tcp))
			{
				me.Login("mia");
				long friendGsn = friend.Login("noah");
				RoomID room = friend.Answer<AnsCreateAndJoinRoom>(new ReqCreateAndJoinRoom { CategoryID = 2 }).RoomID;

				// Adding an unknown GSN together with the friend still succeeds, but only the
				// logged-in friend gets a location, here the room it joined.
				Assert.Equal(ErrorCode.Success, me.Answer<AnsAddFriends>(new ReqAddFriends { Gsns = new List<GSN> { friendGsn, 4242 } }).Result.Code);
				UserLocation location = Assert.Single(me.Answer<AnsFriendLocations>(new ReqFriendLocations()).Locations).Value;
				Assert.Equal(UserLocationType.Room, location.Type);
				Assert.Equal((long)room, (long)location.RoomID);

				// Removing the friend empties the locations, and updating with the friend's GSN
				// brings the one entry back.
				Assert.Equal(ErrorCode.Success, me.Answer<AnsRemoveFriends>(new ReqRemoveFriends(new List<GSN> { friendGsn })).Result.Code);
				Assert.Empty(me.Answer<AnsFriendLocations>(new ReqFriendLocations()).Locations);
				Assert.Equal(ErrorCode.Success, me.Answer<AnsUpdateFriends>(new ReqUpdateFriends(new List<GSN> { friendGsn })).Result.Code);
				Assert.Single(me.Answer<AnsFriendLocations>(new ReqFriendLocations()).Locations);

				// For user locations too, 4242 gives no entry, leaving only the friend's.
				AnsUserLocations users = me.Answer<AnsUserLocations>(new ReqUserLocations(new List<GSN> { friendGsn, 4242 }));
				Assert.Equal(friendGsn, (long)Assert.Single(users.Locations).Key);
			}
		}

		[Fact]
		public void FriendsRequestWithoutGsnsClosesTheClient()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				app.Login("olga");
				// Send accepts the request with a null list; the next non-message event is
				// expected to be Disconnected.
				Assert.True(app.Client.Send(new ReqUserLocations(null)));
				Assert.Equal(KLPEventType.Disconnected, app.NextConnectionEvent());
			}
		}
	}
}
