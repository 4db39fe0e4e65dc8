/*
 * Base for requests in the ContentsToContents category. The constructor records the request type
 * and category, both read-only afterwards, and the request key stays settable.
 */
using System;

namespace KLP
{
	
public class ReqContents : IMessage, IRequest
{
	public ReqContents(ReqMessageType Type)
	{
		MessageCategory_ = MessageCategory.ContentsToContents;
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
			return this.MessageCategory_;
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
