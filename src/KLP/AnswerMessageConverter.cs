/*
 * Turns a decoded Thrift answer into the matching KLP message object. ConvertToKLPMessage maps the
 * wire category to a Thrift category enum and hands off to one Process method per category, which
 * maps the type number to that category's Thrift message enum, downcasts the Thrift object and
 * copies its fields into a new KLP object, converting errors, locations and lists through
 * ErrorConverter and KLPDataConverter. Categories and types with no case give null.
 * IsPrivateMessage is a separate check on an already converted message, marking IPrivateMessage
 * types and AnsLogin answers that report IncorrectServer.
 */
using System;
using bridetia.klp.protocol;
using kwg = bridetia.klp.protocol.user_gateway_to_client;
using kla = bridetia.klp.protocol.lobby_to_client;
using kro = bridetia.klp.protocol.room_to_client;
using kwb = bridetia.klp.protocol.web_gateway_to_client;
using kco = bridetia.klp.protocol.contents_to_contents;
using kft = bridetia.klp.protocol.friends_to_client;

namespace KLP
{
	public class AnswerMessageConverter
	{
		/// <summary>
		/// Entry point: category picks the Process method and type is passed on untouched for that
		/// method to decode. Example: a category that maps to kLobbyToClient with a type mapping to
		/// kAnsSearchRoom ends in ProcessLobbyMessage building an AnsSearchRoom with Key, Result
		/// and RoomInfos.
		/// </summary>
		public static IMessage ConvertToKLPMessage(Thrift.Protocol.TBase thrift, short category, short type)
		{
			// The raw short becomes the Thrift category enum through EnumConverter.GetEnum before
			// the switch.
			bridetia.klp.protocol.MessageCategory thriftCategory = EnumConverter.GetEnum<bridetia.klp.protocol.MessageCategory>(category);

			switch (thriftCategory)
			{
				case bridetia.klp.protocol.MessageCategory.kUserGatewayToClient:
					return ProcessUserGatewayMessage(thrift, type);
				case bridetia.klp.protocol.MessageCategory.kLobbyToClient:
					return ProcessLobbyMessage(thrift, type);
				case bridetia.klp.protocol.MessageCategory.kRoomToClient:
					return ProcessRoomMessage(thrift, type);
				case bridetia.klp.protocol.MessageCategory.kWebGatewayToClient:
					return ProcessWebGatewayMessage(thrift, type);
				case bridetia.klp.protocol.MessageCategory.kContentsToContents:
					return ProcessContentsToContentsMessage(thrift, type);
				case bridetia.klp.protocol.MessageCategory.kFriendsToClient:
					return ProcessFriendsMessage(thrift, type);
			}

			// Reached when the category matches none of the six cases; callers get null instead of
			// an exception.
			return null;
		}

		/// <summary>
		/// Decides from the runtime type and, for logins, the result code; message must be non-null
		/// since GetType is called on it first.
		/// </summary>
		public static bool IsPrivateMessage(IMessage message)
		{
			Type type = message.GetType();

			//IPrivateMessage를 상속한 패킷으로 받은 메세지
			bool hasPrivateInterface = typeof(IPrivateMessage).IsAssignableFrom(type);
			//만약 ip,port로 날아온 AnsLogin
			bool incorrectAnswerLogin = CheckIncorrectServerAnswer(message);

			//prvate or ip,port로 날아온 AnsLogin
			if (hasPrivateInterface || incorrectAnswerLogin)
				return true;

			// Neither an IPrivateMessage type nor an IncorrectServer login.
			return false;
		}

		/// <summary>
		/// Handles user-gateway answers and notifications; each case downcasts with as, so a Thrift
		/// object of another type than the case expects yields null and the first field read throws
		/// NullReferenceException.
		/// </summary>
		private static IMessage ProcessUserGatewayMessage(Thrift.Protocol.TBase thrift, short type)
		{
			kwg.MessageType thriftMessageType = EnumConverter.GetEnum<kwg.MessageType>(type);

			switch (thriftMessageType)
			{
				case kwg.MessageType.kAnsVersion:
					{
						var converted = thrift as kwg.AnsVersion;
						var res = new AnsVersion();
						// Besides Key and Result, the SSN and four version numbers are copied into
						// like-named properties.
						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);
						res.SSN = converted.Ssn;
						res.KLPServerVersion = converted.Klp_server;
						res.KLPProtocolVersion = converted.Klp_protocol;
						res.ContentsServerVersion = converted.Contents_server;
						res.ContentsProtocolVersion = converted.Contents_protocol;
						return res;
					}
				case kwg.MessageType.kAnsLogin:
					{
						var converted = thrift as kwg.AnsLogin;
						var res = new AnsLogin();
						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);
						// Address fields are copied as given; IsPrivateMessage later looks at this
						// answer's Result code.
						res.ip = converted.Ip;
						res.port = converted.Port;
						res.GSN = converted.Gsn;
						res.ContentResult = converted.Contents_result;
						return res;
					}
				case kwg.MessageType.kAnsLogout:
					{
						var converted = thrift as kwg.AnsLogout;
						var res = new AnsLogout();
						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);
						return res;
					}
				case kwg.MessageType.kErrorForwardMessage:
					{
						var converted = thrift as kwg.ErrorForwardMessage;
						// Error forwards carry no request key: only the result, the enveloped
						// server message and its server type are copied.
						var res = new ErrorForwardMessage();
						res.Result = ErrorConverter.Convert(converted.Result);
						res.ServerMessage = converted.Enveloped_message;
						res.ServerType = converted.Server_type;
						return res;
					}
				case kwg.MessageType.kAnsCreateAndJoinRoom:
					{
						var recv = thrift as kwg.AnsCreateAndJoinRoom;
						var ans = new AnsCreateAndJoinRoom();
						ans.Key = recv.Request_key;
						ans.CategoryID = recv.Category_id;
						ans.Result = ErrorConverter.Convert(recv.Result);
						ans.RoomID = recv.Room_id;
						// ContentsErrorCode is copied unconverted, unlike Result, which goes
						// through ErrorConverter.
						ans.ContentsErrorCode = recv.Contents_error_code;

						return ans;
					}
				case kwg.MessageType.kAnsJoinRoom:
					{
						var recv = thrift as kwg.AnsJoinRoom;
						var ans = new AnsJoinRoom();
						ans.Key = recv.Request_key;
						ans.CategoryID = recv.Category_id;
						ans.Result = ErrorConverter.Convert(recv.Result);
						ans.RoomID = recv.Room_id;
						ans.ContentsErrorCode = recv.Contents_error_code;

						return ans;
					}
				case kwg.MessageType.kAnsRandomJoinRoom:
					{
						var recv = thrift as kwg.AnsRandomJoinRoom;
						var ans = new AnsRandomJoinRoom();
						ans.Key = recv.Request_key;
						ans.CategoryID = recv.Category_id;
						ans.Result = ErrorConverter.Convert(recv.Result);
						ans.RoomID = recv.Room_id;
						ans.ContentsErrorCode = recv.Contents_error_code;

						return ans;
					}
				case kwg.MessageType.kAnsLeaveRoom:
					{
						var recv = thrift as kwg.AnsLeaveRoom;
						var ans = new AnsLeaveRoom();
						ans.Key = recv.Request_key;
						ans.Result = ErrorConverter.Convert(recv.Result);

						return ans;
					}
				case kwg.MessageType.kNtfLeaveRoom:
					{
						var recv = thrift as kwg.NtfLeaveRoom;
						var ans = new NtfLeaveRoom();
						// The direct enum cast keeps the underlying number, so the numbering of
						// RemoveUserReason must match the Thrift reason values.
						ans.Reason = (RemoveUserReason)recv.Reason;

						return ans;
					}
				case kwg.MessageType.kNtfLogout:
					{
						var recv = thrift as kwg.NtfLogout;
						var ans = new NtfLogout();
						// Same numeric cast as the leave-room notice.
						ans.Reason = (RemoveUserReason)recv.Reason;

						return ans;
					}
				case kwg.MessageType.kNtfLoginComplete:
					{
						var recv = thrift as kwg.NtfLoginComplete;
						var ans = new NtfLoginComplete();
						// Notifications have no request key; this one carries the attach flag, a
						// converted UserLocation and the session info as received.
						ans.IsAttached = recv.Is_attached;
						ans.UserLocation = KLPDataConverter.Convert(recv.User_location);
						ans.SessionInfo = recv.Session_info;

						return ans;
					}
				case kwg.MessageType.kNtfNotice:
					{
						var recv = thrift as kwg.NtfNotice;
						var ans = new NtfNotice();
						ans.NoticeMessage = recv.Notice_message;

						return ans;
					}
				case kwg.MessageType.kPing:
					{
						// Ping and Pong each carry the request key and timestamp unchanged, with
						// no Result.
						var converted = thrift as kwg.Ping;
						var res = new Ping();
						res.Key = converted.Request_key;
						res.TimeStamp = converted.Time_stamp;

						return res;
					}
				case kwg.MessageType.kPong:
					{
						var converted = thrift as kwg.Pong;
						var res = new Pong();
						res.Key = converted.Request_key;
						res.TimeStamp = converted.Time_stamp;

						return res;
					}
				case kwg.MessageType.kForwardMessage:
					{
						var converted = thrift as kwg.ForwardMessage;
						var res = new ForwardMessage();
						// The enveloped bytes are stored without decoding; ServerType is copied
						// beside them.
						res.ContentsMessage = converted.Enveloped_message;
						res.ServerType = converted.Server_type;
						
						return res;
					}
				case kwg.MessageType.kNtfClientNetLibConfig:
					{
						var converted = thrift as kwg.NtfClientNetLibConfig;
						// The client net-lib config notice becomes a ClientLogLevel whose
						// logLevelString is the raw Contents text.
						var res = new ClientLogLevel();
						res.logLevelString = converted.Contents;

						return res;
					}
			}

			// Type numbers with no case here fall through to null.
			return null;
		}

		/// <summary>
		/// Lobby answers: the three list answers share Key, Result and a KLPDataConverter list
		/// conversion, while the forwarded-contents case copies only the message.
		/// </summary>
		private static IMessage ProcessLobbyMessage(Thrift.Protocol.TBase thrift, short type)
		{
			kla.MessageType thriftMessageType = EnumConverter.GetEnum<kla.MessageType>(type);

			switch (thriftMessageType)
			{
				case kla.MessageType.kAnsCategoryList:
					{
						var converted = thrift as kla.AnsCategoryList;
						var res = new AnsCategoryList();
						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);
						res.Categories = KLPDataConverter.Convert(converted.Categories);
						return res;
					}
				case kla.MessageType.kAnsSearchRoom:
					{
						var converted = thrift as kla.AnsSearchRoom;
						var res = new AnsSearchRoom();
						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);
						res.RoomInfos = KLPDataConverter.Convert(converted.Room_infos);
						return res;
					}
                case kla.MessageType.kAnsRoomInfoList:
                    {
                        var converted = thrift as kla.AnsRoomInfoList;
                        var res = new AnsRoomInfoList();
                        res.Key = converted.Request_key;
                        res.Result = ErrorConverter.Convert(converted.Result);
                        res.RoomInfos = KLPDataConverter.Convert(converted.Room_infos);
                        return res;
                    }
				case kla.MessageType.kForwardFromLobbyContents:
					{
						var converted = thrift as kla.ForwardFromLobbyContents;
						var res = new ForwardFromLobbyContents();
						res.ContentsMessage = converted.Contents_message;
						return res;
					}
			}

			return null;
		}

		/// <summary>
		/// The room category has one case, forwarded room contents; any other type yields null.
		/// </summary>
		private static IMessage ProcessRoomMessage(Thrift.Protocol.TBase thrift, short type)
		{
			kro.MessageType thriftMessageType = EnumConverter.GetEnum<kro.MessageType>(type);

			switch (thriftMessageType)
			{
				case kro.MessageType.kForwardFromRoomContents:
					{
						var converted = thrift as kro.ForwardFromRoomContents;
						var res = new ForwardFromRoomContents();
						res.ContentsMessage = converted.Contents_message;
						return res;
					}
			}

			return null;
		}

		/// <summary>
		/// Web-gateway answers; only the Ans form checks the Compressed flag.
		/// </summary>
		private static IMessage ProcessWebGatewayMessage(Thrift.Protocol.TBase thrift, short type)
		{
			kwb.MessageType thriftMessageType = EnumConverter.GetEnum<kwb.MessageType>(type);

			switch (thriftMessageType)
			{
				case kwb.MessageType.kAnsBribevelBusinessContents:
					{
						var converted = thrift as kwb.AnsBribevelBusinessContents;
						var res = new AnsBribevelBusinessContents();
						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);
						res.URL = converted.Url;

						// When Compressed is set, the bytes pass through GZipUtil.DecompressGZip
						// before storing; otherwise they are stored as received.
						if (converted.Compressed)
						{
							res.BusinessContentsMessage = GZipUtil.DecompressGZip(converted.Business_contents_message);
						}
						else
						{
							res.BusinessContentsMessage = converted.Business_contents_message;
						}
						return res;
					}
				case kwb.MessageType.kNtfBribevelBusinessContents:
					{
						var converted = thrift as kwb.NtfBribevelBusinessContents;
						var res = new NtfBribevelBusinessContents();
						// The notification form stores its payload as received, with no Compressed
						// check.
						res.BusinessContentsMessage = converted.Business_contents_message;
						return res;
					}
			}

			return null;
		}

		/// <summary>
		/// Contents-to-contents messages: a Thrift ForwardToObject becomes a KLP ForwardFromObject,
		/// its Source converted by KLPDataConverter and Message copied as is.
		/// </summary>
		private static IMessage ProcessContentsToContentsMessage(Thrift.Protocol.TBase thrift, short type)
		{
			kco.MessageType thriftMessageType = EnumConverter.GetEnum<kco.MessageType>(type);

			switch (thriftMessageType)
			{
				case kco.MessageType.kForwardToObject:
					{
						var converted = thrift as kco.ForwardToObject;
						var res = new ForwardFromObject();
						res.Source = KLPDataConverter.Convert(converted.Source);
						res.Message = converted.Message;
						return res;
					}
			}

			return null;
		}

		/// <summary>
		/// Friends answers; unlike the other Process methods this switch returns null from a
		/// default branch, with the same effect.
		/// </summary>
		private static IMessage ProcessFriendsMessage(Thrift.Protocol.TBase thrift, short type)
		{
			kft.MessageType thriftMessageType = EnumConverter.GetEnum<kft.MessageType>(type);

			switch (thriftMessageType)
			{
				case kft.MessageType.kAnsUserLocations:
				{
					var converted = thrift as kft.AnsUserLocations;
					var res = new AnsUserLocations();

					res.Key = converted.Request_key;
					// A fresh dictionary is filled entry by entry, converting each location;
					// Dictionary.Add throws ArgumentException if a GSN key repeats.
					res.Locations = new System.Collections.Generic.Dictionary<GSN, UserLocation>();

					foreach (var location in converted.Locations)
					{
						res.Locations.Add(location.Key, KLPDataConverter.Convert(location.Value));
					}

					return res;
				}
				case kft.MessageType.kAnsFriendLocations:
				{
					var converted = thrift as kft.AnsFriendLocations;
					var res = new AnsFriendLocations();

					res.Key = converted.Request_key;
					// Same conversion as for user locations, into an AnsFriendLocations.
					res.Locations = new System.Collections.Generic.Dictionary<GSN, UserLocation>();

					foreach (var location in converted.Locations)
					{
						res.Locations.Add(location.Key, KLPDataConverter.Convert(location.Value));
					}

					return res;
				}

				case kft.MessageType.kAnsUpdateFriends:
					{
						var converted = thrift as kft.AnsUpdateFriends;
						var res = new AnsUpdateFriends();

						res.Key = converted.Request_key;
						// The update, add and remove answers differ only in type: each copies Key
						// and converts Result.
						res.Result = ErrorConverter.Convert(converted.Result);

						return res;
					}
				case kft.MessageType.kAnsAddFriends:
					{
						var converted = thrift as kft.AnsAddFriends;
						var res = new AnsAddFriends();

						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);

						return res;
					}
				case kft.MessageType.kAnsRemoveFriends:
					{
						var converted = thrift as kft.AnsRemoveFriends;
						var res = new AnsRemoveFriends();

						res.Key = converted.Request_key;
						res.Result = ErrorConverter.Convert(converted.Result);

						return res;
					}
				default:
					return null;
			}
		}

		/// <summary>
		/// Matches the exact runtime type AnsLogin, so a subclass of it is not matched; then tests
		/// the converted result code.
		/// </summary>
		private static bool CheckIncorrectServerAnswer(IMessage message)
		{
			Type type = message.GetType();

			if (type != typeof(AnsLogin))
				return false;

			AnsLogin ansLoginMessage = message as AnsLogin;
			// Only IncorrectServer counts; any other code, success included, gives false.
			if (ansLoginMessage.Result.Code == ErrorCode.IncorrectServer)
				return true;

			return false;
		}
	}
}
