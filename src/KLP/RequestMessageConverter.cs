/*
 * Turns client request objects and private message objects into Thrift structs that are ready to
 * serialize. The IMessage entry point first checks whether the message is a request or a private
 * message. Requests are then dispatched by category, and the category decides which Thrift
 * MessageType enum translates the message type. ThriftFactory builds an empty struct for that
 * category and type. A per-category helper then casts both objects to their concrete types and
 * copies fields across. Every path returns false for an unhandled type, and the out category and
 * type are still assigned in that case, so callers must check the result before using
 * thriftMessage.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;

namespace KLP
{
    /// <summary>
    /// Holds no state; every member is static.
    /// </summary>
    public class RequestMessageConverter
    {
        /// <summary>
        /// Entry point for any outgoing message. An object that implements both IRequest and
        /// IPrivateMessage takes the request route, because that test comes first. Any other object
        /// gets category -1, type -1 and a null struct.
        /// </summary>
        public static bool ConvertToThriftMessage(IMessage message, out short category, out short type, out TBase thriftMessage)
        {
            if (message is IRequest)
            {
                return ConvertToThriftMessage(message as IRequest, out category, out type, out thriftMessage);
            }
            else if (message is IPrivateMessage)
            {
                return ConvertToThriftMessage(message as IPrivateMessage, out category, out type, out thriftMessage);
            }

            category = -1;
            type = -1;
            thriftMessage = null;
            return false;
        }

        /// <summary>
        /// The category selects the Thrift MessageType enum of that same category, and
        /// EnumConverter translates request.MessageType into it. A message type therefore only maps
        /// when it belongs to the category's enum. Each case casts the request to its category's
        /// base class, and the helper it calls assumes that cast succeeded.
        /// </summary>
        public static bool ConvertToThriftMessage(IRequest request, out short category, out short type, out TBase thriftMessage)
        {
            // Category is assigned before the switch, so it is set on every path, including the
            // default.
            category = (short)EnumConverter.GetEnum<bridetia.klp.protocol.MessageCategory>(request.Category);

            switch (request.Category)
            {
                case MessageCategory.ClientToUserGateway:
                    {
                        var gatewayRequest = request as ReqGateway;
                        type = (short)EnumConverter.GetEnum<bridetia.klp.protocol.client_to_user_gateway.MessageType>(request.MessageType);
                        // ThriftFactory returns an empty struct for this category and type. The
                        // helper fills it in place through ref, and may replace it with null when
                        // it does not know the type.
                        thriftMessage = ThriftFactory.RequestThriftMessage(category, type);
                        return ProcessUserGatewayMessage(gatewayRequest, ref thriftMessage);
                    }

                // Lobby, room, web gateway and friends requests all call
                // ProcessBackendServerMessage. The compiler picks the overload from the declared
                // type of the cast variable, so the cast decides which switch runs.
                case MessageCategory.ClientToLobby:
                    {
                        var lobbyRequest = request as ReqLobby;
                        type = (short)EnumConverter.GetEnum<bridetia.klp.protocol.client_to_lobby.MessageType>(request.MessageType);
                        thriftMessage = ThriftFactory.RequestThriftMessage(category, type);
                        return ProcessBackendServerMessage(lobbyRequest, ref thriftMessage);
                    }

                case MessageCategory.ClientToRoom:
                    {
                        var roomRequest = request as ReqRoom;
                        type = (short)EnumConverter.GetEnum<bridetia.klp.protocol.client_to_room.MessageType>(request.MessageType);
                        thriftMessage = ThriftFactory.RequestThriftMessage(category, type);
                        return ProcessBackendServerMessage(roomRequest, ref thriftMessage);
                    }

                case MessageCategory.ClientToWebGateway:
                    {
                        var webGatewayRequest = request as ReqWebGateway;
                        type = (short)EnumConverter.GetEnum<bridetia.klp.protocol.client_to_web_gateway.MessageType>(request.MessageType);
                        thriftMessage = ThriftFactory.RequestThriftMessage(category, type);
                        return ProcessBackendServerMessage(webGatewayRequest, ref thriftMessage);

                    }

                // Contents-to-contents requests use their own Thrift category and enum but follow
                // the same pattern.
                case MessageCategory.ContentsToContents:
                    {
                        var contentsRequest = request as ReqContents;
                        type = (short)EnumConverter.GetEnum<bridetia.klp.protocol.contents_to_contents.MessageType>(request.MessageType);
                        thriftMessage = ThriftFactory.RequestThriftMessage(category, type);
                        return ProcessContentsToContentsMessage(contentsRequest, ref thriftMessage);
                    }

                case MessageCategory.ClientToFriends:
                    {
                        var friendsRequest = request as ReqFriends;
                        type = (short)EnumConverter.GetEnum<bridetia.klp.protocol.client_to_friends.MessageType>(request.MessageType);
                        thriftMessage = ThriftFactory.RequestThriftMessage(category, type);
                        return ProcessBackendServerMessage(friendsRequest, ref thriftMessage);
                    }
                // For an unknown category, type becomes 0 rather than the -1 used by the IMessage
                // overload, and category keeps the value computed above.
                default:
                    thriftMessage = null;
                    type = 0;
                    return false;
            }
        }

        /// <summary>
        /// Private messages always translate their type with the user gateway's MessageType enum,
        /// whatever their category. Unlike the request path, this path checks for a null struct
        /// from ThriftFactory before writing any field.
        /// </summary>
        public static bool ConvertToThriftMessage(IPrivateMessage privateMessage, out short category, out short type, out TBase thriftMessage)
        {
            category = (short)EnumConverter.GetEnum<bridetia.klp.protocol.MessageCategory>(privateMessage.Category);
            type = (short)EnumConverter.GetEnum<bridetia.klp.protocol.client_to_user_gateway.MessageType>(privateMessage.MessageType);
            thriftMessage = ThriftFactory.RequestThriftMessage(category, type);

            // Stops here when the factory has no struct for this category and type; thriftMessage
            // is left null.
            if (thriftMessage == null)
            {
                return false;
            }

            switch (privateMessage.MessageType)
            {
                case PrivateMessageType.Pong:
                    {
                        bridetia.klp.protocol.client_to_user_gateway.Pong requestMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.Pong;
                        Pong pongMessage = privateMessage as Pong;

                        // Copies the key and timestamp into the Thrift pong, narrowing the key to
                        // int.
                        requestMessage.Request_key = (int)pongMessage.Key;
                        requestMessage.Time_stamp = pongMessage.TimeStamp;
                    }
                    return true;

                case PrivateMessageType.ForwardMessage:
                    {
                        bridetia.klp.protocol.client_to_user_gateway.ForwardMessage requestMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ForwardMessage;
                        ForwardMessage forwardMessage = privateMessage as ForwardMessage;

                        // The contents message is passed through unchanged, together with the
                        // target server type.
                        requestMessage.Enveloped_message = forwardMessage.ContentsMessage;
                        requestMessage.Server_type = forwardMessage.ServerType;
                    }
                    return true;

                case PrivateMessageType.Ping:
                    {
                        bridetia.klp.protocol.client_to_user_gateway.Ping requestMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.Ping;
                        Ping ping = privateMessage as Ping;

                        requestMessage.Request_key = (int)ping.Key;
                        requestMessage.Time_stamp = ping.TimeStamp;
                    }
                    return true;

                case PrivateMessageType.NtfPause:
                    {
                        bridetia.klp.protocol.client_to_user_gateway.NtfPause requestMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.NtfPause;
                        var pauseMessage = privateMessage as NtfPause;

                        // The pause time is narrowed to int by the cast before it goes into the
                        // seconds field.
                        requestMessage.Pause_time_sec = (int)pauseMessage.PauseTime;
                    }
                    return true;

                // Resume has no fields, so the empty struct from the factory is returned as it is.
                case PrivateMessageType.NtfResume:
                    return true;

                // Any other private type returns false, but thriftMessage still holds the
                // factory's struct; the request helpers set it to null instead.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Fills a user gateway struct for version, login, logout and room create, join,
        /// random-join or leave requests. Each case casts the request and the struct to matching
        /// concrete types and copies the fields. Every case here sets Request_key. For an unknown
        /// type the struct is set to null and false is returned.
        /// </summary>
        private static bool ProcessUserGatewayMessage(ReqGateway request, ref TBase thriftMessage)
        {
            switch (request.MessageType)
            {
                case ReqMessageType.ReqVersion:
                    {
                        ReqVersion requestMessage = request as ReqVersion;
                        bridetia.klp.protocol.client_to_user_gateway.ReqVersion realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ReqVersion;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Ssn = (int)requestMessage.SSN;
                        // The library's own client version and the Thrift-generated protocol
                        // constant are sent alongside the caller's SSN and contents versions; the
                        // request object has no way to override these two.
                        realThriftMessage.Klp_client = KLPAttributes.LibraryVersion;
                        realThriftMessage.Klp_protocol = bridetia.klp.protocol.Constants.klp_protocol_version;
                        realThriftMessage.Contents_client = requestMessage.ContentsClientVersion;
                        realThriftMessage.Contents_protocol = requestMessage.ContentsProtocolVersion;
                    }
                    break;

                case ReqMessageType.ReqLogin:
                    {
                        ReqLogin requestMessage = request as ReqLogin;
                        bridetia.klp.protocol.client_to_user_gateway.ReqLogin realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ReqLogin;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Ssn = (int)requestMessage.SSN;
                        // The membership type and the SSN are both cast to int for the wire
                        // fields.
                        realThriftMessage.Membership_type = (int)requestMessage.MembershipType;
                        realThriftMessage.Member_info = requestMessage.MemberInfo;
                    }
                    break;

                case ReqMessageType.ReqLogout:
                    {
                        ReqLogout requestMessage = request as ReqLogout;
                        bridetia.klp.protocol.client_to_user_gateway.ReqLogout realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ReqLogout;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                    }
                    break;

                case ReqMessageType.ReqCreateAndJoinRoom:
                    {
                        ReqCreateAndJoinRoom requestMessage = request as ReqCreateAndJoinRoom;
                        bridetia.klp.protocol.client_to_user_gateway.ReqCreateAndJoinRoom realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ReqCreateAndJoinRoom;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Category_id = (int)requestMessage.CategoryID;
                        realThriftMessage.User_info = requestMessage.UserInfo;
                        realThriftMessage.Room_option = requestMessage.RoomOption;
                    }
                    break;

                case ReqMessageType.ReqJoinRoom:
                    {
                        ReqJoinRoom requestMessage = request as ReqJoinRoom;
                        bridetia.klp.protocol.client_to_user_gateway.ReqJoinRoom realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ReqJoinRoom;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        // The room id is cast to long for the wire field, and the user info buffer
                        // is passed as it is.
                        realThriftMessage.Room_id = (long)requestMessage.RoomID;
                        realThriftMessage.User_info = requestMessage.UserInfo;
                    }
                    break;

                case ReqMessageType.ReqRandomJoinRoom:
                    {
                        ReqRandomJoinRoom requestMessage = request as ReqRandomJoinRoom;
                        bridetia.klp.protocol.client_to_user_gateway.ReqRandomJoinRoom realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ReqRandomJoinRoom;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        // The category id becomes an int. AutoCreate is still true unless the
                        // caller cleared it, because the ReqRandomJoinRoom constructor sets it.
                        realThriftMessage.Category_id = (int)requestMessage.CategoryID;
                        realThriftMessage.User_info = requestMessage.UserInfo;
                        realThriftMessage.Search_condition = requestMessage.SearchCondition;
                        realThriftMessage.Room_option = requestMessage.RoomOption;
                        realThriftMessage.Auto_create = requestMessage.AutoCreate;
                    }
                    break;

                case ReqMessageType.ReqLeaveRoom:
                    {
                        ReqLeaveRoom requestMessage = request as ReqLeaveRoom;
                        bridetia.klp.protocol.client_to_user_gateway.ReqLeaveRoom realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_user_gateway.ReqLeaveRoom;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                    }
                    break;

                default:
                    {
                        thriftMessage = null;
                    }
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Handles only ForwardToObject, and sets no request key. The SSN is fixed at -1, and the
        /// source is fixed to a User object id of -1. Only the destination, converted by
        /// KLPDataConverter, and the message payload come from the request.
        /// </summary>
        private static bool ProcessContentsToContentsMessage(ReqContents request, ref TBase thriftMessage)
        {
            switch (request.MessageType)
            {
                case ReqMessageType.ForwardToObject:
                    {
                        ForwardToObject requestMessage = request as ForwardToObject;
                        bridetia.klp.protocol.contents_to_contents.ForwardToObject realThriftMessage = thriftMessage as bridetia.klp.protocol.contents_to_contents.ForwardToObject;
                        realThriftMessage.Ssn = -1;
                        realThriftMessage.Source = KLPDataConverter.Convert(new ObjectId(ObjectType.User, -1));
                        realThriftMessage.Destination = KLPDataConverter.Convert(requestMessage.Destination);
                        realThriftMessage.Message = requestMessage.Message;
                    }
                    break;

                default:
                    {
                        thriftMessage = null;
                    }
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Lobby overload that covers the category list, room search, room info by id list and
        /// contents forwarding. Each case copies the request key plus its own fields.
        /// </summary>
        private static bool ProcessBackendServerMessage(ReqLobby request, ref TBase thriftMessage)
        {
            switch (request.MessageType)
            {
                case ReqMessageType.ReqCategoryList:
                    {
                        ReqCategoryList requestMessage = request as ReqCategoryList;
                        bridetia.klp.protocol.client_to_lobby.ReqCategoryList realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_lobby.ReqCategoryList;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                    }
                    break;

                case ReqMessageType.ReqSearchRoom:
                    {
                        ReqSearchRoom requestMessage = request as ReqSearchRoom;
                        bridetia.klp.protocol.client_to_lobby.ReqSearchRoom realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_lobby.ReqSearchRoom;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        // MaxRoomCount is passed through without any range check here.
                        realThriftMessage.Max_room_count = requestMessage.MaxRoomCount;
                        realThriftMessage.Category_id = (int)requestMessage.CategoryID;
                        realThriftMessage.Search_condition = requestMessage.SearchCondition;
                    }
                    break;

                case ReqMessageType.ReqRoomInfoList:
                    {
                        ReqRoomInfoList requestMessage = request as ReqRoomInfoList;
                        bridetia.klp.protocol.client_to_lobby.ReqRoomInfoList realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_lobby.ReqRoomInfoList;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Room_ids = requestMessage.RoomIDs;
                    }
                    break;

                case ReqMessageType.ForwardToLobbyContents:
                    {
                        ForwardToLobbyContents requestMessage = request as ForwardToLobbyContents;
                        bridetia.klp.protocol.client_to_lobby.ForwardToLobbyContents realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_lobby.ForwardToLobbyContents;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Contents_message = requestMessage.ContentsMessage;
                    }
                    break;

                default:
                    {
                        thriftMessage = null;
                    }
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Room overload. It handles only ForwardToRoomContents and, unlike the other helpers,
        /// writes no Request_key.
        /// </summary>
        private static bool ProcessBackendServerMessage(ReqRoom request, ref TBase thriftMessage)
        {
            switch (request.MessageType)
            {
                case ReqMessageType.ForwardToRoomContents:
                    {
                        ForwardToRoomContents requestMessage = request as ForwardToRoomContents;
                        bridetia.klp.protocol.client_to_room.ForwardToRoomContents realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_room.ForwardToRoomContents;

                        realThriftMessage.Contents_message = requestMessage.ContentsMessage;
                    }
                    break;

                default:
                    {
                        thriftMessage = null;
                    }
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Web gateway overload for business contents requests. It copies the key, URL and message.
        /// </summary>
        private static bool ProcessBackendServerMessage(ReqWebGateway request, ref TBase thriftMessage)
        {
            switch (request.MessageType)
            {
                case ReqMessageType.ReqBribevelBusinessContents:
                    {
                        ReqBribevelBusinessContents requestMessage = request as ReqBribevelBusinessContents;
                        bridetia.klp.protocol.client_to_web_gateway.ReqBribevelBusinessContents realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_web_gateway.ReqBribevelBusinessContents;

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Url = requestMessage.URL;
                        realThriftMessage.Business_contents_message = requestMessage.BusineesContentsMessage;
                        // Compress comes from GZipUtil.IsSupported() at conversion time; the
                        // request object does not supply it.
                        realThriftMessage.Compress = GZipUtil.IsSupported();
                    }
                    break;

                default:
                    {
                        thriftMessage = null;
                    }
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Friends overload. The requests that carry a list (user locations, update, add, remove)
        /// return false when Gsns is null, before touching the struct. In that case thriftMessage
        /// keeps the factory's struct instead of becoming null. An empty list is accepted and
        /// produces an empty Gsns list.
        /// </summary>
        private static bool ProcessBackendServerMessage(ReqFriends request, ref TBase thriftMessage)
        {
            switch (request.MessageType)
            {
                case ReqMessageType.ReqUserLocations:
                    {
                        var requestMessage = request as ReqUserLocations;
                        var realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_friends.ReqUserLocations;

                        if (requestMessage.Gsns == null)
                        {
                            return false;
                        }

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        // Builds a new List<long> and copies each element into it, so later
                        // changes to the request's collection do not reach the struct.
                        realThriftMessage.Gsns = new List<long>();

                        foreach (long gsn in requestMessage.Gsns)
                        {
                            realThriftMessage.Gsns.Add(gsn);
                        }
                    }
                    break;

                case ReqMessageType.ReqFriendLocations:
                    {
                        var requestMessage = request as ReqFriendLocations;
                        var realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_friends.ReqFriendLocations;
                        // Friend locations needs nothing but the request key.
                        realThriftMessage.Request_key = (int)requestMessage.Key;
                    }
                    break;

                case ReqMessageType.ReqUpdateFriends:
                    {
                        var requestMessage = request as ReqUpdateFriends;
                        var realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_friends.ReqUpdateFriends;

                        if (requestMessage.Gsns == null)
                        {
                            return false;
                        }

                        // Same pattern as ReqUserLocations: a null-list check, then the key, then
                        // an element-by-element copy.
                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Gsns = new List<long>();

                        foreach (long gsn in requestMessage.Gsns)
                        {
                            realThriftMessage.Gsns.Add(gsn);
                        }
                    }
                    break;

                case ReqMessageType.ReqAddFriends:
                    {
                        var requestMessage = request as ReqAddFriends;
                        var realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_friends.ReqAddFriends;

                        if (requestMessage.Gsns == null)
                        {
                            return false;
                        }

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Gsns = new List<long>();

                        foreach (long gsn in requestMessage.Gsns)
                        {
                            realThriftMessage.Gsns.Add(gsn);
                        }
                    }
                    break;

                case ReqMessageType.ReqRemoveFriends:
                    {
                        var requestMessage = request as ReqRemoveFriends;
                        var realThriftMessage = thriftMessage as bridetia.klp.protocol.client_to_friends.ReqRemoveFriends;

                        if (requestMessage.Gsns == null)
                        {
                            return false;
                        }

                        realThriftMessage.Request_key = (int)requestMessage.Key;
                        realThriftMessage.Gsns = new List<long>();

                        foreach (long gsn in requestMessage.Gsns)
                        {
                            realThriftMessage.Gsns.Add(gsn);
                        }
                    }
                    break;

                default:
                    {
                        thriftMessage = null;
                    }
                    return false;
            }

            return true;
        }
    }
}
