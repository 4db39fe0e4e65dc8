/*
 * Base for lobby requests. Category always reports ClientToLobby, the type is fixed at
 * construction, and the request key is settable.
 */
using System;

namespace KLP
{
	
public class ReqLobby : IMessage, IRequest
{
	public ReqLobby(ReqMessageType Type)
	{
		MessageCategory_ = MessageCategory.ClientToLobby;
		MessageType_ = Type;
	}
	
	public ReqMessageType MessageType
	{
		get
		{
			return this.MessageType_;
		}
	}
	
	public MessageCategory Category
	{
		get
		{
			return MessageCategory.ClientToLobby;
		}
	}

	public RequestKey Key
	{
		get
		{
			return requestKey;
		}
		set
		{
			requestKey = value;
		}
	}
	
	private RequestKey requestKey;
	
	private ReqMessageType MessageType_;
	private MessageCategory MessageCategory_;
	
}

}
