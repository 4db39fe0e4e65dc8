/*
 * Packs messages bound for the lobby, room, web gateway or friends services into a user-gateway
 * ForwardMessage, and unpacks ForwardMessages arriving from the user gateway. Wrapping serializes
 * the original datagram into the envelope bytes and rewrites the caller's category and type to the
 * wrapper's, so the caller then serializes the wrapper instead. Both directions return null when
 * the message is not one to wrap or unwrap, and the caller then keeps the original.
 */
using Thrift;
using Thrift.Protocol;
using MSGCategory = bridetia.klp.protocol.MessageCategory;

namespace KLP
{
public static class MessageWrapper
{
	public static TBase WrappingForwardMessage(ref short category, ref short type, TBase thrift)
	{
		if (!isToBackendMessage(category, type))
		{
			return null;
		}
		
		// serialize original message
		Datagram orgDatagram = Serializer.Serialize(category, type, thrift);
		
		// make ForwardMessage
		bridetia.klp.protocol.client_to_user_gateway.ForwardMessage returnTypeMessage = new bridetia.klp.protocol.client_to_user_gateway.ForwardMessage();
		returnTypeMessage.Server_type = EnumConverter.ToThriftServer (category);

		// The envelope holds the whole serialized datagram, including its category and type, so
		// the receiving side can rebuild it.
		returnTypeMessage.Enveloped_message = Datagram.Serialize(orgDatagram);
		
		bridetia.klp.protocol.ForwardType? outForwardType = ForwardType(category, type);
		// When ForwardType yields null, Forward_type is left unset.
		if (outForwardType.HasValue)
		{
			returnTypeMessage.Forward_type = outForwardType.Value;
		}

		// change category and type field
		category = EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kClientToUserGateway);
		type = EnumConverter.ConvertToInt16(bridetia.klp.protocol.client_to_user_gateway.MessageType.kForwardMessage);
		
		return returnTypeMessage;
	}
	
	/// <summary>
	/// Returns the inner datagram built from the envelope bytes. MessageSerializer.Deserialize
	/// recurses on it, so each level of wrapping is removed in turn.
	/// </summary>
	public static Datagram UnwrappingForwardMessage(short category, short type, TBase thriftMessage)
	{
		if (!isForwardMessageFromUserGateway(category, type))
		{
			return null;
		}
		
		bridetia.klp.protocol.user_gateway_to_client.ForwardMessage forwardMessage = thriftMessage as bridetia.klp.protocol.user_gateway_to_client.ForwardMessage;

		return Datagram.Deserialize(forwardMessage.Enveloped_message, forwardMessage.Enveloped_message.Length);
	}
	
	/// <summary>
	/// The decision rests on category alone; type is ignored.
	/// </summary>
	public static bool isToBackendMessage(short category, short type)
	{
		return category == EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kClientToLobby)
			|| category == EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kClientToRoom)
			|| category == EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kClientToWebGateway)
			|| category == EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kClientToFriends);
	}
	
	public static bool isForwardMessageFromUserGateway(short category, short type)
	{
		return category == EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kUserGatewayToClient)
			&& type == EnumConverter.ConvertToInt16(bridetia.klp.protocol.user_gateway_to_client.MessageType.kForwardMessage);
	}
	
	/// <summary>
	/// Every non-friends category is anycast. Within friends, location requests are anycast, while
	/// add, update and remove are multicast; any other friends type gives null.
	/// </summary>
	public static bridetia.klp.protocol.ForwardType? ForwardType(short category, short type)
	{
		if (category != EnumConverter.ConvertToInt16(bridetia.klp.protocol.MessageCategory.kClientToFriends))
		{
			// Anycast
			return bridetia.klp.protocol.ForwardType.kAnycast;
		}
		
		bridetia.klp.protocol.client_to_friends.MessageType message = EnumConverter.GetEnum<bridetia.klp.protocol.client_to_friends.MessageType>(type);
		
		switch(message)
		{
		case bridetia.klp.protocol.client_to_friends.MessageType.kReqUserLocations:
		case bridetia.klp.protocol.client_to_friends.MessageType.kReqFriendLocations:
			// Anycast
			return bridetia.klp.protocol.ForwardType.kAnycast;
		case bridetia.klp.protocol.client_to_friends.MessageType.kReqUpdateFriends:
		case bridetia.klp.protocol.client_to_friends.MessageType.kReqAddFriends:
		case bridetia.klp.protocol.client_to_friends.MessageType.kReqRemoveFriends:
			// Multicast
			return bridetia.klp.protocol.ForwardType.kMulticast;
		}
		
		return null;
	}
}

}
