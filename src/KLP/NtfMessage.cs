/*
 * Base for notifications from the user gateway. Subclasses pass their answer type to the
 * constructor, Category always reports UserGatewayToClient, and a settable request key rides
 * along.
 */
using System;

namespace KLP
{

public class NtfMessage : IAnswer, IMessage
{
	public NtfMessage(AnsMessageType Type)
	{
		MessageType_ = Type;
		MessageCategory_ = MessageCategory.UserGatewayToClient;
	}
	
	public AnsMessageType MessageType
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
			return MessageCategory.UserGatewayToClient;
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
	
	private AnsMessageType MessageType_;
	private MessageCategory MessageCategory_;
	
}

}
