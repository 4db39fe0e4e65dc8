/*
 * Base answer for room-to-client messages: the constructor stores the subclass's message type,
 * Category returns the fixed RoomToClient value, and Key is a settable slot for the request key.
 */
namespace KLP
{
	public class AnsRoom : IAnswer
	{
		/* IAnswer Variables */
		private AnsMessageType MessageType_;
		private MessageCategory MessageCategory_;
		private RequestKey requestKey;

		/* IAnswer Properties */
		public AnsMessageType MessageType
		{
			get { return this.MessageType_; }
		}

		public MessageCategory Category
		{
			get { return MessageCategory.RoomToClient; }
		}

		public RequestKey Key
		{
			set { this.requestKey = value; }
			get { return this.requestKey; }
		}

		/* Constructors */
		public AnsRoom(AnsMessageType Type)
		{
			this.MessageType_ = Type;
			this.MessageCategory_ = MessageCategory.RoomToClient;
		}
	}
}
