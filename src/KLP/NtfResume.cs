/*
 * Private resume notice sent from client to user gateway with no payload. Its category and private
 * type are fixed in the constructor and read-only, and the request key is settable.
 */
namespace KLP
{
public class NtfResume : IMessage, IPrivateMessage
{
	public NtfResume()
	{
		this.messageCategory = MessageCategory.ClientToUserGateway;
		this.messageType = PrivateMessageType.NtfResume;
	}

	public PrivateMessageType MessageType
	{
		get
		{
			return messageType;
		}
	}

	public MessageCategory Category
	{
		get
		{
			return messageCategory;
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

	private MessageCategory messageCategory;
	private PrivateMessageType messageType;

	private RequestKey requestKey;
}

}
