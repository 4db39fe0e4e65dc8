/*
 * Base for requests to the user gateway. The type is fixed at construction and Category always
 * reports ClientToUserGateway whatever the stored field holds; the request key is settable.
 */
using System;

namespace KLP
{

public class ReqGateway : IMessage, IRequest
{
	public ReqGateway(ReqMessageType Type)
	{
		MessageCategory_ = MessageCategory.ClientToUserGateway;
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
			return MessageCategory.ClientToUserGateway;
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
