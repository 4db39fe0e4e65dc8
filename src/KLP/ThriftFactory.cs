/*
 * Maps a pair of short codes, category and type, to a new, unpopulated Thrift struct of the
 * matching class. The category is converted to MessageCategory with GetEnum and picks a
 * per-direction helper. That helper converts the type code to the MessageType enum of its own
 * namespace and switches on it to construct the instance. RequestThriftMessage covers the
 * client-to-server categories and AnswerThriftMessage the server-to-client ones; the
 * contents-to-contents category appears in both. Any unmatched category or type yields null.
 */
using bridetia.klp.protocol;
using Thrift.Protocol;
using bridetia.klp.protocol.client_to_user_gateway;
using bridetia.klp.protocol.client_to_room;
using bridetia.klp.protocol.room_to_client;

namespace KLP
{
    static public class ThriftFactory
    {
        /// <summary>
        /// Returns a new instance for an outgoing message. The type code is read only after the
        /// category is known, because each branch reads the same short type value as a different
        /// MessageType enum. Callers must handle the null returned for unknown codes.
        /// </summary>
        static public TBase RequestThriftMessage(short category, short type)
        {
            // Every branch uses fully qualified names. The using directives import both
            // client_to_room and room_to_client, each with its own MessageType, so an unqualified
            // MessageType would be ambiguous.
            bridetia.klp.protocol.MessageCategory msg_cate = category.GetEnum<bridetia.klp.protocol.MessageCategory>();
            switch (msg_cate) {
                case bridetia.klp.protocol.MessageCategory.kClientToUserGateway: {
                    bridetia.klp.protocol.client_to_user_gateway.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.client_to_user_gateway.MessageType>();
                    return ToUserGatewayThrift(msg_type);
                }
                case bridetia.klp.protocol.MessageCategory.kClientToLobby: {
                    bridetia.klp.protocol.client_to_lobby.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.client_to_lobby.MessageType>();
                    return ToLobbyThrift(msg_type);
                }
                case bridetia.klp.protocol.MessageCategory.kClientToRoom: {
                    bridetia.klp.protocol.client_to_room.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.client_to_room.MessageType>();
                    return ToRoomThrift(msg_type);
                }
				// Only one request type is mapped for this category in ToWebGatewayThrift, so
				// every other type code under it yields null.
				case bridetia.klp.protocol.MessageCategory.kClientToWebGateway: {
					bridetia.klp.protocol.client_to_web_gateway.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.client_to_web_gateway.MessageType>();
					return ToWebGatewayThrift(msg_type);
				}
                case bridetia.klp.protocol.MessageCategory.kContentsToContents: {
                    bridetia.klp.protocol.contents_to_contents.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.contents_to_contents.MessageType>();
                    return ToContentsToContentsThrift(msg_type);
                }
                case bridetia.klp.protocol.MessageCategory.kClientToFriends: {
                    bridetia.klp.protocol.client_to_friends.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.client_to_friends.MessageType>();
                    return ToFriendsThrift(msg_type);
                }
                // Any category outside these six yields null, including the server-to-client
                // categories that AnswerThriftMessage handles.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Counterpart of RequestThriftMessage for incoming messages. It returns a new instance of
        /// the class named by the category and type codes. A request category passed here, such as
        /// client-to-lobby, reaches the default and yields null.
        /// </summary>
        static public TBase AnswerThriftMessage(short category, short type)
        {
            // The same GetEnum conversion as in RequestThriftMessage. Here only the
            // server-to-client categories and contents-to-contents have cases.
            bridetia.klp.protocol.MessageCategory msg_cate = category.GetEnum<bridetia.klp.protocol.MessageCategory>();
            switch (msg_cate) {
                case bridetia.klp.protocol.MessageCategory.kUserGatewayToClient: {
                    bridetia.klp.protocol.user_gateway_to_client.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.user_gateway_to_client.MessageType>();
                    return FromUserGatewayThrift (msg_type);
                }
                case bridetia.klp.protocol.MessageCategory.kLobbyToClient: {
                    bridetia.klp.protocol.lobby_to_client.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.lobby_to_client.MessageType>();
                    return FromLobbyThrift(msg_type);
                }
                case bridetia.klp.protocol.MessageCategory.kRoomToClient: {
                    bridetia.klp.protocol.room_to_client.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.room_to_client.MessageType>();
                    return FromRoomThrift(msg_type);
                }
				case bridetia.klp.protocol.MessageCategory.kWebGatewayToClient: {
					bridetia.klp.protocol.web_gateway_to_client.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.web_gateway_to_client.MessageType>();
					return FromWebGatewayThrift(msg_type);
				}
                // The same category value as in RequestThriftMessage. Both directions end in the
                // same contents_to_contents ForwardToObject class.
                case bridetia.klp.protocol.MessageCategory.kContentsToContents: {
                    bridetia.klp.protocol.contents_to_contents.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.contents_to_contents.MessageType>();
                    return FromContentsToContentsThrift(msg_type);
                }
                case bridetia.klp.protocol.MessageCategory.kFriendsToClient: {
                    bridetia.klp.protocol.friends_to_client.MessageType msg_type = type.GetEnum<bridetia.klp.protocol.friends_to_client.MessageType>();
                    return FromFriendsThrift(msg_type);
                }
                // Unmatched categories, including every client-to-server category except
                // contents-to-contents, yield null.
                default:
                    return null;
            }
        }

        #region ToThrift

        /// <summary>
        /// Maps the twelve client-to-user-gateway request types listed below to new instances. Any
        /// other enum value leaves the switch and reaches the null return.
        /// </summary>
        private static TBase ToUserGatewayThrift (bridetia.klp.protocol.client_to_user_gateway.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kReqVersion: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ReqVersion();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kReqLogin: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ReqLogin ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kReqLogout: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ReqLogout ();
                }
                // Each ForwardMessage is qualified by namespace because a class of the same name
                // also exists in user_gateway_to_client.
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kForwardMessage: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ForwardMessage ();
                }
                // Both ping and pong exist in the client-to-gateway direction, and
                // FromUserGatewayThrift maps both in the opposite direction too.
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kPong: {
                    return new bridetia.klp.protocol.client_to_user_gateway.Pong ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kPing: {
                    return new bridetia.klp.protocol.client_to_user_gateway.Ping ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kNtfPause: {
                    return new bridetia.klp.protocol.client_to_user_gateway.NtfPause ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kNtfResume: {
                    return new bridetia.klp.protocol.client_to_user_gateway.NtfResume ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kReqCreateAndJoinRoom: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ReqCreateAndJoinRoom ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kReqJoinRoom: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ReqJoinRoom ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kReqRandomJoinRoom: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ReqRandomJoinRoom ();
                }
                case bridetia.klp.protocol.client_to_user_gateway.MessageType.kReqLeaveRoom: {
                    return new bridetia.klp.protocol.client_to_user_gateway.ReqLeaveRoom ();
                }
            }
            // Reached for any unlisted type, so an enum value with no case here makes
            // RequestThriftMessage return null.
            return null;
        }

        /// <summary>
        /// Maps the four client-to-lobby types, three requests and one forward, to new instances;
        /// FromLobbyThrift maps the matching answers and forward.
        /// </summary>
        private static TBase ToLobbyThrift (bridetia.klp.protocol.client_to_lobby.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.client_to_lobby.MessageType.kReqCategoryList: {
                    return new bridetia.klp.protocol.client_to_lobby.ReqCategoryList ();
                }
                case bridetia.klp.protocol.client_to_lobby.MessageType.kReqSearchRoom: {
                    return new bridetia.klp.protocol.client_to_lobby.ReqSearchRoom ();
                }
                case bridetia.klp.protocol.client_to_lobby.MessageType.kReqRoomInfoList: {
                    return new bridetia.klp.protocol.client_to_lobby.ReqRoomInfoList ();
                }
                case bridetia.klp.protocol.client_to_lobby.MessageType.kForwardToLobbyContents: {
                    return new bridetia.klp.protocol.client_to_lobby.ForwardToLobbyContents ();
                }
            }
            return null;
        }

        /// <summary>
        /// Only the forward-to-room-contents type is mapped; any other room type code yields null.
        /// </summary>
        private static TBase ToRoomThrift (bridetia.klp.protocol.client_to_room.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.client_to_room.MessageType.kForwardToRoomContents: {
                    return new bridetia.klp.protocol.client_to_room.ForwardToRoomContents ();
                }
            }
            return null;
        }

		/// <summary>
		/// Only the single business-contents request is mapped; its answer and its notification are
		/// mapped in FromWebGatewayThrift.
		/// </summary>
		private static TBase ToWebGatewayThrift (bridetia.klp.protocol.client_to_web_gateway.MessageType type)
		{
			switch (type) {                
			case bridetia.klp.protocol.client_to_web_gateway.MessageType.kReqBribevelBusinessContents: {
					return new bridetia.klp.protocol.client_to_web_gateway.ReqBribevelBusinessContents ();
				}
			}
			return null;
		}

        /// <summary>
        /// Only ForwardToObject is mapped; FromContentsToContentsThrift builds the same class for
        /// the incoming side.
        /// </summary>
        private static TBase ToContentsToContentsThrift (bridetia.klp.protocol.contents_to_contents.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.contents_to_contents.MessageType.kForwardToObject: {
                    return new bridetia.klp.protocol.contents_to_contents.ForwardToObject ();
                }
            }
            return null;
        }

        /// <summary>
        /// Maps the five friends requests; each has a matching answer in FromFriendsThrift, for
        /// example ReqAddFriends and AnsAddFriends.
        /// </summary>
        private static TBase ToFriendsThrift (bridetia.klp.protocol.client_to_friends.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.client_to_friends.MessageType.kReqUserLocations: {
                    return new bridetia.klp.protocol.client_to_friends.ReqUserLocations ();
                }
                case bridetia.klp.protocol.client_to_friends.MessageType.kReqFriendLocations: {
                    return new bridetia.klp.protocol.client_to_friends.ReqFriendLocations ();
                }
                case bridetia.klp.protocol.client_to_friends.MessageType.kReqUpdateFriends: {
                    return new bridetia.klp.protocol.client_to_friends.ReqUpdateFriends ();
                }
                case bridetia.klp.protocol.client_to_friends.MessageType.kReqAddFriends: {
                    return new bridetia.klp.protocol.client_to_friends.ReqAddFriends ();
                }
                case bridetia.klp.protocol.client_to_friends.MessageType.kReqRemoveFriends: {
                    return new bridetia.klp.protocol.client_to_friends.ReqRemoveFriends ();
                }
            }
            return null;
        }

        #endregion

        #region FromThrift

        /// <summary>
        /// Maps the sixteen user-gateway-to-client types to new instances: answers to the gateway
        /// requests, notifications, forwarded-message errors, ping and pong, and the library
        /// configuration notification.
        /// </summary>
        private static TBase FromUserGatewayThrift (bridetia.klp.protocol.user_gateway_to_client.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kAnsVersion: {
                    return new bridetia.klp.protocol.user_gateway_to_client.AnsVersion ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kAnsLogin: {
                    return new bridetia.klp.protocol.user_gateway_to_client.AnsLogin ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kAnsLogout: {
                    return new bridetia.klp.protocol.user_gateway_to_client.AnsLogout ();
                }
                // Unlike the other cases, this one has no request counterpart in
                // ToUserGatewayThrift.
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kErrorForwardMessage: {
                    return new bridetia.klp.protocol.user_gateway_to_client.ErrorForwardMessage ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kAnsCreateAndJoinRoom: {
                    return new bridetia.klp.protocol.user_gateway_to_client.AnsCreateAndJoinRoom ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kAnsJoinRoom: {
                    return new bridetia.klp.protocol.user_gateway_to_client.AnsJoinRoom ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kAnsRandomJoinRoom: {
                    return new bridetia.klp.protocol.user_gateway_to_client.AnsRandomJoinRoom ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kAnsLeaveRoom: {
                    return new bridetia.klp.protocol.user_gateway_to_client.AnsLeaveRoom ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kNtfLeaveRoom: {
                    return new bridetia.klp.protocol.user_gateway_to_client.NtfLeaveRoom ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kNtfLogout: {
                    return new bridetia.klp.protocol.user_gateway_to_client.NtfLogout ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kNtfLoginComplete: {
                    return new bridetia.klp.protocol.user_gateway_to_client.NtfLoginComplete ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kNtfNotice: {
                    return new bridetia.klp.protocol.user_gateway_to_client.NtfNotice ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kForwardMessage: {
                    return new bridetia.klp.protocol.user_gateway_to_client.ForwardMessage ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kPing: {
                    return new bridetia.klp.protocol.user_gateway_to_client.Ping ();
                }
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kPong: {
                    return new bridetia.klp.protocol.user_gateway_to_client.Pong ();
                }
                // Unlike the other cases, this one has no request counterpart in
                // ToUserGatewayThrift.
                case bridetia.klp.protocol.user_gateway_to_client.MessageType.kNtfClientNetLibConfig: {
                    return new bridetia.klp.protocol.user_gateway_to_client.NtfClientNetLibConfig ();
                }
            }
            // Any user-gateway type not listed above yields null.
            return null;
        }

        /// <summary>
        /// Maps the four lobby-to-client types: the three answers to ToLobbyThrift's requests and
        /// the forward from lobby contents.
        /// </summary>
        private static TBase FromLobbyThrift (bridetia.klp.protocol.lobby_to_client.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.lobby_to_client.MessageType.kAnsCategoryList: {
                    return new bridetia.klp.protocol.lobby_to_client.AnsCategoryList ();
                }
                case bridetia.klp.protocol.lobby_to_client.MessageType.kAnsSearchRoom: {
                    return new bridetia.klp.protocol.lobby_to_client.AnsSearchRoom ();
                }
                case bridetia.klp.protocol.lobby_to_client.MessageType.kAnsRoomInfoList: {
                    return new bridetia.klp.protocol.lobby_to_client.AnsRoomInfoList ();
                }
                case bridetia.klp.protocol.lobby_to_client.MessageType.kForwardFromLobbyContents: {
                    return new bridetia.klp.protocol.lobby_to_client.ForwardFromLobbyContents ();
                }
            }
            return null;

        }

        /// <summary>
        /// Only the forward-from-room-contents type is mapped, mirroring the single case in
        /// ToRoomThrift.
        /// </summary>
        private static TBase FromRoomThrift (bridetia.klp.protocol.room_to_client.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.room_to_client.MessageType.kForwardFromRoomContents: {
                    return new bridetia.klp.protocol.room_to_client.ForwardFromRoomContents ();
                }
            }
            return null;
        }

		/// <summary>
		/// Maps both the answer and the notification for business contents; the notification has no
		/// request counterpart.
		/// </summary>
		private static TBase FromWebGatewayThrift (bridetia.klp.protocol.web_gateway_to_client.MessageType type)
		{
			switch (type) {
			case bridetia.klp.protocol.web_gateway_to_client.MessageType.kAnsBribevelBusinessContents: {
					return new bridetia.klp.protocol.web_gateway_to_client.AnsBribevelBusinessContents ();
				}
			case bridetia.klp.protocol.web_gateway_to_client.MessageType.kNtfBribevelBusinessContents: {
					return new bridetia.klp.protocol.web_gateway_to_client.NtfBribevelBusinessContents ();
				}
			}
			return null;
		}

        /// <summary>
        /// Identical mapping to ToContentsToContentsThrift; both return a new ForwardToObject.
        /// </summary>
        private static TBase FromContentsToContentsThrift (bridetia.klp.protocol.contents_to_contents.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.contents_to_contents.MessageType.kForwardToObject: {
                    return new bridetia.klp.protocol.contents_to_contents.ForwardToObject ();
                }
            }
            return null;
        }

        /// <summary>
        /// Maps the five friends answers, one for each request in ToFriendsThrift; any other value
        /// yields null.
        /// </summary>
        private static TBase FromFriendsThrift (bridetia.klp.protocol.friends_to_client.MessageType type)
        {
            switch (type) {
                case bridetia.klp.protocol.friends_to_client.MessageType.kAnsUserLocations: {
                    return new bridetia.klp.protocol.friends_to_client.AnsUserLocations ();
                }
                case bridetia.klp.protocol.friends_to_client.MessageType.kAnsFriendLocations: {
                    return new bridetia.klp.protocol.friends_to_client.AnsFriendLocations ();
                }
                case bridetia.klp.protocol.friends_to_client.MessageType.kAnsUpdateFriends: {
                    return new bridetia.klp.protocol.friends_to_client.AnsUpdateFriends ();
                }
                case bridetia.klp.protocol.friends_to_client.MessageType.kAnsAddFriends: {
                    return new bridetia.klp.protocol.friends_to_client.AnsAddFriends ();
                }
                case bridetia.klp.protocol.friends_to_client.MessageType.kAnsRemoveFriends: {
                    return new bridetia.klp.protocol.friends_to_client.AnsRemoveFriends ();
                }
            }
            return null;
        }

        #endregion
    }
}
