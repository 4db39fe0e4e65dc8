/*
 * Private pause notice sent from client to user gateway, carrying a pause time as a double. Its
 * category and private type are set once in the constructor and exposed read-only, and the request
 * key is settable.
 */
namespace KLP
{
public class NtfPause : IMessage, IPrivateMessage
{
	public NtfPause()
	{
		this.messageCategory = MessageCategory.ClientToUserGateway;
		this.messageType = PrivateMessageType.NtfPause;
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
	
	public double PauseTime	{ get; set; }
	
	private MessageCategory messageCategory;
	private PrivateMessageType messageType;

	private RequestKey requestKey;
}

}
