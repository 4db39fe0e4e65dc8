/*
 * Checks the requests the user gateway deals with itself: version, login and logout, login
 * redirect, duplicate login, rooms, and a backend request made before login. Each test runs a
 * StandIn with one or more Apps. Answers are awaited with App.Answer, which discards other events
 * on the way, so consecutive Answer calls also fix the order in which those messages must arrive.
 */
using System.Linq;
using KLP;
using Xunit;

namespace KLP.Tests
{
	public class GatewayTests
	{
		[Fact]
		public void VersionAnswerCarriesTheVersions()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				// The answer echoes Key and SSN, reports server version 1 and the library's
				// protocol version, and returns the client's contents versions as the server's.
				AnsVersion version = app.Answer<AnsVersion>(new ReqVersion { Key = 4, SSN = 9, ContentsClientVersion = 12, ContentsProtocolVersion = 3 });
				Assert.Equal(4, (int)version.Key);
				Assert.Equal(ErrorCode.Success, version.Result.Code);
				Assert.Equal(9, (int)version.SSN);
				Assert.Equal(1, version.KLPServerVersion);
				Assert.Equal(bridetia.klp.protocol.Constants.klp_protocol_version, version.KLPProtocolVersion);
				Assert.Equal(12, version.ContentsServerVersion);
				Assert.Equal(3, version.ContentsProtocolVersion);
			}
		}

		[Fact]
		public void LoginThenLogout()
		{
			using (StandIn server = new StandIn(s => s.Notice = "maintenance at noon"))
			using (App app = new App().Connect(server.Tcp))
			{
				// On a fresh server the first login gets GSN 1000, followed by NtfLoginComplete in
				// the lobby and then the configured notice.
				AnsLogin login = app.Answer<AnsLogin>(new ReqLogin { Key = 2, SSN = 1, MemberInfo = "alice" });
				Assert.Equal(ErrorCode.Success, login.Result.Code);
				Assert.Equal(1000L, (long)login.GSN);
				Assert.Equal(UserLocationType.Lobby, app.Answer<NtfLoginComplete>().UserLocation.Type);
				Assert.Equal("maintenance at noon", app.Answer<NtfNotice>().NoticeMessage);
				Assert.Equal(ErrorCode.Success, app.Answer<AnsLogout>(new ReqLogout { Key = 3 }).Result.Code);
			}
		}

		[Fact]
		public void LoginRedirectReconnectsAndLogsInThere()
		{
			// The target is started first so that its ports can go into the redirecting server's
			// settings.
			using (StandIn target = new StandIn())
			using (StandIn redirecting = new StandIn(s => { s.RedirectIp = "127.0.0.1"; s.RedirectTcpPort = target.Server.TcpPort; s.RedirectWsPort = target.Server.WsPort; }))
			{
				foreach (string url in new[] { redirecting.Tcp, redirecting.Ws })
				{
					using (App app = new App().Connect(url))
					{
						// The redirecting server refuses the login with kIncorrectServer; the
						// client moves to the target and logs in there, yet the app sees only one
						// Connected event.
						AnsLogin login = app.Answer<AnsLogin>(new ReqLogin { Key = 2, MemberInfo = "bob" });
						Assert.Equal(ErrorCode.Success, login.Result.Code);
						Assert.Single(app.Popped, e => e.EventType == KLPEventType.Connected);
					}
				}
				// Once per URL: two refusals logged by the redirecting server and two successful
				// logins on the target.
				Assert.Equal(2, redirecting.Count("kIncorrectServer"));
				Assert.Equal(2, target.Count("AnsLogin(Request_key: 2,Result: Error(Error_code: kSuccess"));
			}
		}

		[Fact]
		public void DuplicateLoginKicksTheFirstClient()
		{
			using (StandIn server = new StandIn())
			using (App first = new App().Connect(server.Tcp))
			using (App second = new App().Connect(server.Ws))
			{
				first.Login("carol");
				first.Answer<AnsCreateAndJoinRoom>(new ReqCreateAndJoinRoom { CategoryID = 1 });
				// The same member logging in again kicks the first client, which leaves its room
				// and is then logged out, both with Duplicated; the order matters because Answer
				// skips past earlier messages.
				second.Login("carol");
				Assert.Equal(RemoveUserReason.Duplicated, first.Answer<NtfLeaveRoom>().Reason);
				Assert.Equal(RemoveUserReason.Duplicated, first.Answer<NtfLogout>().Reason);
			}
		}

		[Fact]
		public void RoomsAreCreatedJoinedAndLeft()
		{
			using (StandIn server = new StandIn())
			using (App host = new App().Connect(server.Tcp))
			using (App guest = new App().Connect(server.Tcp))
			using (App random = new App().Connect(server.Ws))
			{
				host.Login("host");
				guest.Login("guest");
				random.Login("random");
				// The guest joins by room id, and the random joiner's condition coop matches the
				// host's mode=coop room in category 2.
				AnsCreateAndJoinRoom created = host.Answer<AnsCreateAndJoinRoom>(new ReqCreateAndJoinRoom { Key = 5, CategoryID = 2, RoomOption = "mode=coop" });
				Assert.Equal(ErrorCode.Success, created.Result.Code);
				Assert.Equal(2, (int)created.CategoryID);

				AnsJoinRoom joined = guest.Answer<AnsJoinRoom>(new ReqJoinRoom { RoomID = created.RoomID });
				Assert.Equal(ErrorCode.Success, joined.Result.Code);
				Assert.Equal((long)created.RoomID, (long)joined.RoomID);
				Assert.Equal(2, (int)joined.CategoryID);

				AnsRandomJoinRoom randomJoined = random.Answer<AnsRandomJoinRoom>(new ReqRandomJoinRoom { CategoryID = 2, SearchCondition = "coop" });
				Assert.Equal((long)created.RoomID, (long)randomJoined.RoomID);

				// Leaving succeeds for the guest, who is in the room.
				Assert.Equal(ErrorCode.Success, guest.Answer<AnsLeaveRoom>(new ReqLeaveRoom()).Result.Code);
			}
		}

		[Fact]
		public void RoomRequestsThatCannotBeMet()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				app.Login("dave");
				// Room 404 does not exist; random join with AutoCreate off finds no room; leaving
				// without a room is InvalidState; random join with AutoCreate at its default
				// creates a room in category 1.
				Assert.Equal(ErrorCode.NotExist, app.Answer<AnsJoinRoom>(new ReqJoinRoom { RoomID = 404 }).Result.Code);
				Assert.Equal(ErrorCode.NotExist, app.Answer<AnsRandomJoinRoom>(new ReqRandomJoinRoom { CategoryID = 1, AutoCreate = false }).Result.Code);
				Assert.Equal(ErrorCode.InvalidState, app.Answer<AnsLeaveRoom>(new ReqLeaveRoom()).Result.Code);
				AnsRandomJoinRoom created = app.Answer<AnsRandomJoinRoom>(new ReqRandomJoinRoom { CategoryID = 1 });
				Assert.Equal(ErrorCode.Success, created.Result.Code);
				Assert.Equal(1, (int)created.CategoryID);
			}
		}

		[Fact]
		public void BackendRequestBeforeLoginComesBackAsErrorForward()
		{
			using (StandIn server = new StandIn())
			using (App app = new App().Connect(server.Tcp))
			{
				// A friends request before login comes back as ErrorForwardMessage with
				// InvalidState, naming the friends server and carrying the request datagram that
				// was sent.
				ErrorForwardMessage error = app.Answer<ErrorForwardMessage>(new ReqFriendLocations { Key = 8 });
				Assert.Equal(ErrorCode.InvalidState, error.Result.Code);
				Assert.Equal(bridetia.klp.protocol.Constants.kFriendsServer, error.ServerType);
				Datagram inner = Datagram.Deserialize(error.ServerMessage, ((byte[])error.ServerMessage).Length);
				Assert.Equal((short)bridetia.klp.protocol.MessageCategory.kClientToFriends, inner.Category);
			}
		}
	}
}
