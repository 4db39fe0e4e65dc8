using System;
using bridetia.klp.protocol;
using Thrift.Protocol;

namespace KLP
{
public static class MessageSerializer
{
	public static Datagram Serialize(IMessage message)
	{

		// MessageGenerator type filter
		TBase retMessage = null;
		Int16 type, category;
		
		if (!RequestMessageConverter.ConvertToThriftMessage(message, out category, out type, out retMessage))
		{
			return null;
		}

		// NOTE:
		// MessageWrapper only for:
		// - KLPClient to UserGatway
		// - KLPClient to Backend
		// - UserGateway to KLPClient
		TBase wrapForwardMessage = MessageWrapper.WrappingForwardMessage(ref category, ref type, retMessage);
		if ( null != wrapForwardMessage)
		{
			retMessage = wrapForwardMessage;
		}

		// Thrift Serializer -> Datagram
		return Serializer.Serialize(category, type, retMessage);
	}

	public static IMessage Deserialize(Datagram datagram)
	{
		// Memory Stream
		Int16 category = datagram.Category;
		Int16 type = datagram.Type;

		// Datagram -> Thrift Object
		TBase thriftMessage = Serializer.Deserialize(datagram);
		if (thriftMessage == null)
		{
			return null;
		}

		// NOTE:
		// MessageWrapper only for:
		// - KLPClient to UserGatway
		// - KLPClient to Backend
		// - UserGateway to KLPClient
		Datagram unWrapForwardMessage = MessageWrapper.UnwrappingForwardMessage(category, type, thriftMessage);
		if (null != unWrapForwardMessage)
		{
			return Deserialize(unWrapForwardMessage);
		}
		
		// Thrift Object -> IMessage
		return AnswerMessageConverter.ConvertToKLPMessage(thriftMessage, category, type);
	}
}

}
