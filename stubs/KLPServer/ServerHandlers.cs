/*
 * Stand-in for the game's servers: the answers, computed from the requests and the in-memory
 * state (users by member info, rooms, friend lists). It runs under the server's lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Datagram = KLP.Datagram;
using Thrift.Protocol;
using bridetia.klp.protocol;
using bridetia.klp.protocol.error;
using cug = bridetia.klp.protocol.client_to_user_gateway;
using ugc = bridetia.klp.protocol.user_gateway_to_client;
using clo = bridetia.klp.protocol.client_to_lobby;
using loc = bridetia.klp.protocol.lobby_to_client;
using cro = bridetia.klp.protocol.client_to_room;
using roc = bridetia.klp.protocol.room_to_client;
using cwg = bridetia.klp.protocol.client_to_web_gateway;
using wgc = bridetia.klp.protocol.web_gateway_to_client;
using cfr = bridetia.klp.protocol.client_to_friends;
using frc = bridetia.klp.protocol.friends_to_client;
using cc = bridetia.klp.protocol.contents_to_contents;

namespace KLPServer
{
	public partial class Server
	{
		private readonly List<loc.CategoryInfo> categories = new List<loc.CategoryInfo>();
		private readonly Dictionary<string, long> gsnByMember = new Dictionary<string, long>();
		private readonly Dictionary<long, List<long>> friendsByGsn = new Dictionary<long, List<long>>();
		private readonly Dictionary<long, Room> rooms = new Dictionary<long, Room>();
		private long nextGsn = 1000;
		private long nextRoomId = 1;
		private int pingKey = 0;

		private void ParseCategories(string text)
		{
			foreach (string item in text.Split(','))
			{
				string[] parts = item.Split(':');
				loc.CategoryInfo category = new loc.CategoryInfo();
				category.Category_id = int.Parse(parts[0]);
				category.Title = parts[1];
				category.Max_user_count = int.Parse(parts[2]);
				categories.Add(category);
			}
		}

		private static Error Result(ErrorCode code)
		{
			Error error = new Error();
			error.Error_code = code;
			error.Error_string = code.ToString();
			return error;
		}

		private static UserLocation LocationOf(Session session)
		{
			UserLocation location = new UserLocation();
			location.Type = session.Room != null ? UserLocationType.kRoom : UserLocationType.kLobby;
			location.Category_id = session.Room != null ? session.Room.CategoryId : 0;
			location.Room_id = session.Room != null ? session.Room.Id : 0;
			return location;
		}

		private Session Online(long gsn)
		{
			return sessions.FirstOrDefault(s => s.LoggedIn && s.Gsn == gsn);
		}

		private void Handle(Session session, short category, short type, TBase message)
		{
			switch ((MessageCategory)category)
			{
				case MessageCategory.kClientToUserGateway:
					HandleGateway(session, (cug.MessageType)type, message);
					break;
				case MessageCategory.kContentsToContents:
					ForwardToObject(session, (cc.ForwardToObject)message);
					break;
			}
		}

		private void HandleGateway(Session session, cug.MessageType type, TBase message)
		{
			switch (type)
			{
				case cug.MessageType.kReqVersion:
				{
					cug.ReqVersion req = (cug.ReqVersion)message;
					session.Ssn = req.Ssn;
					ugc.AnsVersion ans = new ugc.AnsVersion();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					ans.Ssn = req.Ssn;
					ans.Klp_server = 1;
					ans.Klp_protocol = Constants.klp_protocol_version;
					ans.Contents_server = req.Contents_client;
					ans.Contents_protocol = req.Contents_protocol;
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsVersion, ans);
					if (settings.ClientLogLevel != null)
					{
						ugc.NtfClientNetLibConfig config = new ugc.NtfClientNetLibConfig();
						config.Contents = settings.ClientLogLevel;
						Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kNtfClientNetLibConfig, config);
					}
					break;
				}
				case cug.MessageType.kReqLogin:
					Login(session, (cug.ReqLogin)message);
					break;
				case cug.MessageType.kReqLogout:
				{
					cug.ReqLogout req = (cug.ReqLogout)message;
					if (session.Room != null)
					{
						Leave(session);
					}
					session.LoggedIn = false;
					ugc.AnsLogout ans = new ugc.AnsLogout();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsLogout, ans);
					break;
				}
				case cug.MessageType.kReqCreateAndJoinRoom:
				{
					cug.ReqCreateAndJoinRoom req = (cug.ReqCreateAndJoinRoom)message;
					Room room = Create(session, req.Category_id, req.Room_option);
					ugc.AnsCreateAndJoinRoom ans = new ugc.AnsCreateAndJoinRoom();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					ans.Category_id = room.CategoryId;
					ans.Room_id = room.Id;
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsCreateAndJoinRoom, ans);
					break;
				}
				case cug.MessageType.kReqJoinRoom:
				{
					cug.ReqJoinRoom req = (cug.ReqJoinRoom)message;
					Room room;
					ugc.AnsJoinRoom ans = new ugc.AnsJoinRoom();
					ans.Request_key = req.Request_key;
					if (rooms.TryGetValue(req.Room_id, out room))
					{
						Join(session, room);
						ans.Result = Result(ErrorCode.kSuccess);
						ans.Category_id = room.CategoryId;
						ans.Room_id = room.Id;
					}
					else
					{
						ans.Result = Result(ErrorCode.kNotExist);
					}
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsJoinRoom, ans);
					break;
				}
				case cug.MessageType.kReqRandomJoinRoom:
				{
					cug.ReqRandomJoinRoom req = (cug.ReqRandomJoinRoom)message;
					Room room = rooms.Values.FirstOrDefault(r => r.CategoryId == req.Category_id && r.Matches(req.Search_condition));
					if (room != null)
					{
						Join(session, room);
					}
					else if (req.Auto_create)
					{
						room = Create(session, req.Category_id, req.Room_option);
					}
					ugc.AnsRandomJoinRoom ans = new ugc.AnsRandomJoinRoom();
					ans.Request_key = req.Request_key;
					ans.Result = Result(room != null ? ErrorCode.kSuccess : ErrorCode.kNotExist);
					if (room != null)
					{
						ans.Category_id = room.CategoryId;
						ans.Room_id = room.Id;
					}
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsRandomJoinRoom, ans);
					break;
				}
				case cug.MessageType.kReqLeaveRoom:
				{
					cug.ReqLeaveRoom req = (cug.ReqLeaveRoom)message;
					ugc.AnsLeaveRoom ans = new ugc.AnsLeaveRoom();
					ans.Request_key = req.Request_key;
					ans.Result = Result(session.Room != null ? ErrorCode.kSuccess : ErrorCode.kInvalidState);
					if (session.Room != null)
					{
						Leave(session);
					}
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsLeaveRoom, ans);
					break;
				}
				case cug.MessageType.kForwardMessage:
					Forward(session, (cug.ForwardMessage)message);
					break;
				case cug.MessageType.kPing:
				{
					cug.Ping ping = (cug.Ping)message;
					ugc.Pong pong = new ugc.Pong();
					pong.Request_key = ping.Request_key;
					pong.Time_stamp = ping.Time_stamp;
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kPong, pong);
					break;
				}
			}
		}

		private void Login(Session session, cug.ReqLogin req)
		{
			ugc.AnsLogin ans = new ugc.AnsLogin();
			ans.Request_key = req.Request_key;
			if (settings.RedirectIp != null)
			{
				ans.Result = Result(ErrorCode.kIncorrectServer);
				ans.Ip = settings.RedirectIp;
				ans.Port = session.Transport == "ws" ? settings.RedirectWsPort : settings.RedirectTcpPort;
				Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsLogin, ans);
				return;
			}

			string member = Convert.ToBase64String(req.Member_info ?? new byte[0]);
			long gsn;
			if (!gsnByMember.TryGetValue(member, out gsn))
			{
				gsn = nextGsn++;
				gsnByMember[member] = gsn;
			}
			foreach (Session other in sessions.Where(s => s != session && s.LoggedIn && s.Gsn == gsn).ToList())
			{
				Kick(other, RemoveUserReason.kDuplicated);
			}
			session.LoggedIn = true;
			session.Gsn = gsn;
			session.Ssn = req.Ssn;

			ans.Result = Result(ErrorCode.kSuccess);
			ans.Gsn = gsn;
			Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kAnsLogin, ans);
			ugc.NtfLoginComplete complete = new ugc.NtfLoginComplete();
			complete.Is_attached = false;
			complete.User_location = LocationOf(session);
			Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kNtfLoginComplete, complete);
			if (settings.Notice != null)
			{
				ugc.NtfNotice notice = new ugc.NtfNotice();
				notice.Notice_message = settings.Notice;
				Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kNtfNotice, notice);
			}
		}

		private void Kick(Session session, RemoveUserReason reason)
		{
			if (session.Room != null)
			{
				Leave(session);
				ugc.NtfLeaveRoom leave = new ugc.NtfLeaveRoom();
				leave.Reason = reason;
				Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kNtfLeaveRoom, leave);
			}
			session.LoggedIn = false;
			ugc.NtfLogout logout = new ugc.NtfLogout();
			logout.Reason = reason;
			Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kNtfLogout, logout);
		}

		private Room Create(Session session, int categoryId, byte[] data)
		{
			Room room = new Room();
			room.Id = nextRoomId++;
			room.CategoryId = categoryId;
			room.Ssn = session.Ssn;
			room.Data = data;
			rooms[room.Id] = room;
			Join(session, room);
			return room;
		}

		private void Join(Session session, Room room)
		{
			if (session.Room == room)
			{
				return;
			}
			if (session.Room != null)
			{
				Leave(session);
			}
			room.Members.Add(session);
			session.Room = room;
		}

		/// <summary>
		/// The last member to leave closes the room.
		/// </summary>
		private void Leave(Session session)
		{
			Room room = session.Room;
			room.Members.Remove(session);
			session.Room = null;
			if (room.Members.Count == 0)
			{
				rooms.Remove(room.Id);
			}
		}

		private void Forward(Session session, cug.ForwardMessage forward)
		{
			if (!session.LoggedIn)
			{
				ugc.ErrorForwardMessage error = new ugc.ErrorForwardMessage();
				error.Result = Result(ErrorCode.kInvalidState);
				error.Server_type = forward.Server_type;
				error.Enveloped_message = forward.Enveloped_message;
				Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kErrorForwardMessage, error);
				return;
			}

			Datagram inner = Datagram.Deserialize(forward.Enveloped_message, forward.Enveloped_message.Length);
			TBase message = Read(inner);
			log("in  " + session.Name + " " + message);
			switch ((MessageCategory)inner.Category)
			{
				case MessageCategory.kClientToLobby:
					HandleLobby(session, (clo.MessageType)inner.Type, message);
					break;
				case MessageCategory.kClientToRoom:
					if (session.Room != null)
					{
						roc.ForwardFromRoomContents contents = new roc.ForwardFromRoomContents();
						contents.Contents_message = ((cro.ForwardToRoomContents)message).Contents_message;
						foreach (Session member in session.Room.Members)
						{
							SendBackend(member, Constants.kRoomServer, MessageCategory.kRoomToClient, roc.MessageType.kForwardFromRoomContents, contents);
						}
					}
					break;
				case MessageCategory.kClientToWebGateway:
					BusinessContents(session, (cwg.ReqBribevelBusinessContents)message);
					break;
				case MessageCategory.kClientToFriends:
					HandleFriends(session, (cfr.MessageType)inner.Type, message);
					break;
			}
		}

		private void HandleLobby(Session session, clo.MessageType type, TBase message)
		{
			switch (type)
			{
				case clo.MessageType.kReqCategoryList:
				{
					loc.AnsCategoryList ans = new loc.AnsCategoryList();
					ans.Request_key = ((clo.ReqCategoryList)message).Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					ans.Categories = new List<loc.CategoryInfo>();
					foreach (loc.CategoryInfo category in categories)
					{
						category.Current_user_count = rooms.Values.Where(r => r.CategoryId == category.Category_id).Sum(r => r.Members.Count);
						ans.Categories.Add(category);
					}
					SendBackend(session, Constants.kLobbyServer, MessageCategory.kLobbyToClient, loc.MessageType.kAnsCategoryList, ans);
					break;
				}
				case clo.MessageType.kReqSearchRoom:
				{
					clo.ReqSearchRoom req = (clo.ReqSearchRoom)message;
					loc.AnsSearchRoom ans = new loc.AnsSearchRoom();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					ans.Room_infos = rooms.Values.Where(r => r.CategoryId == req.Category_id && r.Matches(req.Search_condition))
						.Take(req.Max_room_count).Select(RoomInfoOf).ToList();
					SendBackend(session, Constants.kLobbyServer, MessageCategory.kLobbyToClient, loc.MessageType.kAnsSearchRoom, ans);
					break;
				}
				case clo.MessageType.kReqRoomInfoList:
				{
					clo.ReqRoomInfoList req = (clo.ReqRoomInfoList)message;
					loc.AnsRoomInfoList ans = new loc.AnsRoomInfoList();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					ans.Room_infos = req.Room_ids.Where(rooms.ContainsKey).Select(id => RoomInfoOf(rooms[id])).ToList();
					SendBackend(session, Constants.kLobbyServer, MessageCategory.kLobbyToClient, loc.MessageType.kAnsRoomInfoList, ans);
					break;
				}
				case clo.MessageType.kForwardToLobbyContents:
				{
					loc.ForwardFromLobbyContents contents = new loc.ForwardFromLobbyContents();
					contents.Contents_message = ((clo.ForwardToLobbyContents)message).Contents_message;
					SendBackend(session, Constants.kLobbyServer, MessageCategory.kLobbyToClient, loc.MessageType.kForwardFromLobbyContents, contents);
					break;
				}
			}
		}

		private static RoomInfo RoomInfoOf(Room room)
		{
			RoomInfo info = new RoomInfo();
			info.Ssn = room.Ssn;
			info.Room_id = room.Id;
			info.Category_id = room.CategoryId;
			info.Room_contents_data = room.Data;
			return info;
		}

		private void BusinessContents(Session session, cwg.ReqBribevelBusinessContents req)
		{
			wgc.AnsBribevelBusinessContents ans = new wgc.AnsBribevelBusinessContents();
			ans.Request_key = req.Request_key;
			ans.Result = Result(ErrorCode.kSuccess);
			ans.Url = req.Url;
			ans.Compressed = req.Compress;
			ans.Business_contents_message = req.Compress ? Gzip(req.Business_contents_message) : req.Business_contents_message;
			SendBackend(session, Constants.kWebGatewayServer, MessageCategory.kWebGatewayToClient, wgc.MessageType.kAnsBribevelBusinessContents, ans);

			wgc.NtfBribevelBusinessContents ntf = new wgc.NtfBribevelBusinessContents();
			ntf.Business_contents_message = req.Business_contents_message;
			foreach (Session other in sessions.Where(s => s != session && s.LoggedIn))
			{
				SendBackend(other, Constants.kWebGatewayServer, MessageCategory.kWebGatewayToClient, wgc.MessageType.kNtfBribevelBusinessContents, ntf);
			}
		}

		private static byte[] Gzip(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
			{
				gzip.Write(data, 0, data.Length);
			}
			return output.ToArray();
		}

		private void HandleFriends(Session session, cfr.MessageType type, TBase message)
		{
			List<long> friends;
			if (!friendsByGsn.TryGetValue(session.Gsn, out friends))
			{
				friends = new List<long>();
				friendsByGsn[session.Gsn] = friends;
			}
			switch (type)
			{
				case cfr.MessageType.kReqAddFriends:
				{
					cfr.ReqAddFriends req = (cfr.ReqAddFriends)message;
					friends.AddRange(req.Gsns.Where(gsn => !friends.Contains(gsn)).Distinct().ToList());
					frc.AnsAddFriends ans = new frc.AnsAddFriends();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					SendBackend(session, Constants.kFriendsServer, MessageCategory.kFriendsToClient, frc.MessageType.kAnsAddFriends, ans);
					break;
				}
				case cfr.MessageType.kReqRemoveFriends:
				{
					cfr.ReqRemoveFriends req = (cfr.ReqRemoveFriends)message;
					friends.RemoveAll(req.Gsns.Contains);
					frc.AnsRemoveFriends ans = new frc.AnsRemoveFriends();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					SendBackend(session, Constants.kFriendsServer, MessageCategory.kFriendsToClient, frc.MessageType.kAnsRemoveFriends, ans);
					break;
				}
				case cfr.MessageType.kReqUpdateFriends:
				{
					cfr.ReqUpdateFriends req = (cfr.ReqUpdateFriends)message;
					friends.Clear();
					friends.AddRange(req.Gsns.Distinct());
					frc.AnsUpdateFriends ans = new frc.AnsUpdateFriends();
					ans.Request_key = req.Request_key;
					ans.Result = Result(ErrorCode.kSuccess);
					SendBackend(session, Constants.kFriendsServer, MessageCategory.kFriendsToClient, frc.MessageType.kAnsUpdateFriends, ans);
					break;
				}
				case cfr.MessageType.kReqFriendLocations:
				{
					frc.AnsFriendLocations ans = new frc.AnsFriendLocations();
					ans.Request_key = ((cfr.ReqFriendLocations)message).Request_key;
					ans.Locations = LocationsOf(friends);
					SendBackend(session, Constants.kFriendsServer, MessageCategory.kFriendsToClient, frc.MessageType.kAnsFriendLocations, ans);
					break;
				}
				case cfr.MessageType.kReqUserLocations:
				{
					cfr.ReqUserLocations req = (cfr.ReqUserLocations)message;
					frc.AnsUserLocations ans = new frc.AnsUserLocations();
					ans.Request_key = req.Request_key;
					ans.Locations = LocationsOf(req.Gsns);
					SendBackend(session, Constants.kFriendsServer, MessageCategory.kFriendsToClient, frc.MessageType.kAnsUserLocations, ans);
					break;
				}
			}
		}

		/// <summary>
		/// The locations of the users among gsns who are online.
		/// </summary>
		private Dictionary<long, UserLocation> LocationsOf(IEnumerable<long> gsns)
		{
			Dictionary<long, UserLocation> locations = new Dictionary<long, UserLocation>();
			foreach (long gsn in gsns.Distinct())
			{
				Session user = Online(gsn);
				if (user != null)
				{
					locations[gsn] = LocationOf(user);
				}
			}
			return locations;
		}

		/// <summary>
		/// Delivers a message to the user with that GSN, or to every member of that room, with the
		/// sender as its source.
		/// </summary>
		private void ForwardToObject(Session session, cc.ForwardToObject message)
		{
			cc.ObjectId source = new cc.ObjectId();
			source.Type = cc.ObjectType.kUser;
			source.Serial = session.Gsn;
			message.Source = source;

			Room room;
			IEnumerable<Session> targets = Enumerable.Empty<Session>();
			if (message.Destination.Type == cc.ObjectType.kUser)
			{
				targets = sessions.Where(s => s.LoggedIn && s.Gsn == message.Destination.Serial).ToList();
			}
			else if (message.Destination.Type == cc.ObjectType.kRoom && rooms.TryGetValue(message.Destination.Serial, out room))
			{
				targets = room.Members.ToList();
			}
			foreach (Session target in targets)
			{
				Send(target, MessageCategory.kContentsToContents, cc.MessageType.kForwardToObject, message);
			}
		}

		private void SendPings()
		{
			lock (stateLock)
			{
				foreach (Session session in sessions)
				{
					ugc.Ping ping = new ugc.Ping();
					ping.Request_key = ++pingKey;
					ping.Time_stamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
					Send(session, MessageCategory.kUserGatewayToClient, ugc.MessageType.kPing, ping);
				}
			}
		}
	}
}
