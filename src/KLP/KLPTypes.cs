/*
 * Declares the client-side vocabulary of the KLP layer: the numbered codes for requests, answers,
 * errors, events, log levels and message categories, plus the interfaces for a client, its
 * connection manager, its events and its messages. Requests go into IKLPClient.Send as IRequest
 * objects. Answers come back as IAnswer objects inside IKLPEvent values taken with PopEvent. Every
 * enum fixes its underlying type and numbers each member explicitly, so the numbers are the
 * contract and reordering members does not change them.
 */
namespace KLP
{
    /// <summary>
    /// Answer codes run from 0 to 25 without gaps, and ErrorForwardMessage takes 4 in the same
    /// sequence as the answers.
    /// </summary>
    public enum AnsMessageType : short
    {
        AnsNone = 0,
        AnsVersion = 1,
        AnsLogin = 2,
        AnsLogout = 3,
        ErrorForwardMessage = 4,
        AnsCreateAndJoinRoom = 5,
        AnsJoinRoom = 6,
        AnsRandomJoinRoom = 7,
        AnsLeaveRoom = 8,
        NtfLeaveRoom = 9,
        NtfLogout = 10,
        AnsCategoryList = 11,
        AnsSearchRoom = 12,
        AnsRoomInfoList = 13,
        ForwardFromLobbyContents = 14,
        ForwardFromRoomContents = 15,
        AnsBribevelBusinessContents = 16,
        NtfBribevelBusinessContents = 17,
        ForwardFromObject = 18,
        AnsUserLocations = 19,
        AnsFriendLocations = 20,
        AnsUpdateFriends = 21,
        AnsAddFriends = 22,
        AnsRemoveFriends = 23,
        NtfLoginComplete = 24,
        NtfNotice = 25,
    }

    public struct CategoryInfo
    {
        public CategoryID CategoryID;
        public string Title;
        public int MaxUserCount;
        public int CurrentUserCount;
    }

    public struct Error
    {
        public ErrorCode Code;
        public string ErrorString;
    }

    public enum ErrorCode : int
    {
        Success = 0,
        Unknown = 1,
        NotExist = 2,
        InvalidState = 3,
        Internal = 4,
        InvalidParameter = 5,
        InvalidVersion = 6,
        Duplicated = 7,
        IncorrectServer = 8,
        BribevelWeb = 9,
        RejectByContents = 10,
        ErrorAuthContents = 11,
    }

    public interface IAnswer : IMessage
    {
        AnsMessageType MessageType { get; }
    }

    public interface IConnectionManager
    {
        void EndTryConnect(object result);
        void TryReconnect(string reconnectUrl);
        void TryClose(bool graceful);
        bool TryConnect(string url);
        bool TryConnect(string[] urls);
        string CurrentScheme();
    }

    public interface IKLPClient
    {
        bool Connect(string ip, int port);
        bool Connect(string[] ipList, int port);
        bool Connect(string url);
        bool Connect(string[] urls);
        bool Send(IRequest request);
        IKLPEvent PopEvent();
        void Close(bool graceful);
        void Pause(double pingAliveSeconds);
        void Resume();
    }

    public interface IKLPEvent
    {
        KLPEventType EventType { get; set; }
        /// <summary>
        /// Connected has only a setter, so code holding an IKLPEvent can store a host and port but
        /// cannot read them back through this interface.
        /// </summary>
        KLPConnected Connected { set; }
        KLPError Error { get; set; }
        IAnswer Message { get; set; }
    }

    public interface IMessage
    {
        MessageCategory Category { get; }
        RequestKey Key { get; set; }
    }

    public interface IPrivateMessage : IMessage
    {
        PrivateMessageType MessageType { get; }
    }

    public interface IRequest : IMessage
    {
        ReqMessageType MessageType { get; }
    }

    public struct KLPConnected
    {
        public string host;
        public int port;
    }

    public struct KLPError
    {
        public int code;
        public string msg;
    }

    public delegate void KLPEventCallback(IKLPEvent klpEvent);

    public enum KLPEventType : int
    {
        Connected = 0,
        Disconnected = 1,
        RecvMessage = 2,
        ErrorRecv = 3,
        ErrorSend = 4,
        ErrorConnect = 5,
    }

    /// <summary>
    /// Values rise from None at 0 to Print at 7 in the order listed, so a numeric comparison of two
    /// levels follows that order.
    /// </summary>
    public enum LogLevel : int
    {
        None = 0,
        Fatal = 1,
        Error = 2,
        Warning = 3,
        Info = 4,
        Debug = 5,
        Trace = 6,
        Print = 7,
    }

    /// <summary>
    /// These values start at 0, while bridetia.klp.protocol.MessageCategory starts the same client
    /// directions at 1 and puts contents-to-contents at 112. Casting a value from one enum to the
    /// other therefore gives the wrong member.
    /// </summary>
    public enum MessageCategory : short
    {
        ClientToUserGateway = 0,
        UserGatewayToClient = 1,
        ClientToLobby = 2,
        LobbyToClient = 3,
        ClientToRoom = 4,
        RoomToClient = 5,
        ClientToWebGateway = 6,
        WebGatewayToClient = 7,
        ContentsToContents = 8,
        ClientToFriends = 9,
        FriendsToClient = 10,
    }

    public enum ObjectType : int
    {
        Invalid = 0,
        User = 1,
        Room = 2,
        Diy = 3,
        Max = 4,
    }

    public enum PrivateMessageType : short
    {
        Ping = 0,
        Pong = 1,
        ForwardMessage = 2,
        ClientLogLevel = 3,
        NtfPause = 4,
        NtfResume = 5,
    }

    public enum RemoveUserReason : int
    {
        Internal = 0,
        SerializeFail = 1,
        ReconnectTimeOut = 2,
        FromUser = 3,
        FromRoomContents = 4,
        ByPurgeRoom = 5,
        Duplicated = 6,
        /// <summary>
        /// User-defined reasons form their own band from 1000 up, apart from the built-in reasons 0
        /// to 6.
        /// </summary>
        UserDefined_0 = 1000,
        UserDefined_1 = 1001,
        UserDefined_2 = 1002,
        UserDefined_3 = 1003,
        UserDefined_4 = 1004,
        UserDefined_5 = 1005,
        UserDefined_6 = 1006,
        UserDefined_7 = 1007,
        UserDefined_8 = 1008,
        UserDefined_9 = 1009,
        /// <summary>
        /// UserDefinedMax has the same value as UserDefined_9 (1009), so it is an alias, and
        /// formatting 1009 as text can yield either name.
        /// </summary>
        UserDefinedMax = 1009,
    }

    /// <summary>
    /// Request codes are numbered apart from AnsMessageType, so a request and its answer need not
    /// share a number. For example, ReqLogin and AnsLogin are both 2, but ReqCreateAndJoinRoom is 4
    /// and AnsCreateAndJoinRoom is 5, because ErrorForwardMessage takes 4 among the answers.
    /// </summary>
    public enum ReqMessageType : short
    {
        ReqNone = 0,
        ReqVersion = 1,
        ReqLogin = 2,
        ReqLogout = 3,
        ReqCreateAndJoinRoom = 4,
        ReqJoinRoom = 5,
        ReqRandomJoinRoom = 6,
        ReqLeaveRoom = 7,
        ReqCategoryList = 8,
        ReqSearchRoom = 9,
        ReqRoomInfoList = 10,
        ForwardToLobbyContents = 11,
        ForwardToRoomContents = 12,
        ReqBribevelBusinessContents = 13,
        ForwardToObject = 14,
        ReqUserLocations = 15,
        ReqFriendLocations = 16,
        ReqUpdateFriends = 17,
        ReqAddFriends = 18,
        ReqRemoveFriends = 19,
    }

    public struct RoomInfo
    {
        public SSN SSN;
        public RoomID RoomID;
        public CategoryID CategoryID;
        public Buffer RoomContentsData;
    }

    public struct UserLocation
    {
        public UserLocationType Type;
        public CategoryID CategoryID;
        public RoomID RoomID;
    }

    public enum UserLocationType : int
    {
        Lobby = 0,
        Room = 1,
    }
}
