/*
 * Private client-to-user-gateway message carrying a long timestamp. Its category and private type
 * are fixed at construction and read-only, while the request key is settable; PingPongSender fills
 * and sends it.
 */
namespace KLP
{
public class Ping : IMessage, IPrivateMessage
{
	public Ping()
	{
		this.messageCategory = MessageCategory.ClientToUserGateway;
		this.messageType = PrivateMessageType.Ping;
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
	
	public long TimeStamp { get; set; }
	
	private MessageCategory messageCategory;
	private PrivateMessageType messageType;

	private RequestKey requestKey;
}

}
