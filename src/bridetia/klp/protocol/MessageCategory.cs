#pragma warning disable 0108
namespace bridetia.klp.protocol
{
	public enum MessageCategory
	{
		// Client <-> UserGateway, C->S ReqXXX S->C AnsXXX NtfXXX
   		kClientToUserGateway = 1,
		kUserGatewayToClient = 2,

		// Client <-> Lobby, C->S ReqXXX S->C AnsXXX NtfXXX
		kClientToLobby = 3,
		kLobbyToClient = 4,

		// Client <-> Room, C->S ReqXXX S->C AnsXXX NtfXXX
		kClientToRoom = 5,
		kRoomToClient = 6,

		// Client <-> WebGateway, C->S ReqXXX S->C AnsXXX NtfXXX
		kClientToWebGateway = 7,
		kWebGatewayToClient = 8,

		// Client <-> Friends, C->S ReqXXX S->C AnsXXX NtfXXX
		kClientToFriends = 9,
		kFriendsToClient = 10,
        
		kUserGatewayToRoom = 100,
		kRoomToUserGateway = 101,
		kUserGatewayToLobby = 102,
		kLobbyToUserGateway = 103,
		kToWebGateway = 104,
		kWebGatewayTo = 105,
		kToPresence = 106,
		kPresenceTo = 107,
		kToRoomManager = 108,
		kRoomManagerTo = 109,
		kToUserGateway = 110,
		kUserGatewayTo = 111,
		kContentsToContents = 112, // contents <-> contents
        kUserEvent = 113,
		kUserGatewayToFriends = 114,
		kFriendsToUserGateway = 115,
		kMk13 = 116,
	}
}
#pragma warning restore 0108
