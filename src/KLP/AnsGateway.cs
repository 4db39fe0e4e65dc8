/*
 * Shared base for user-gateway answers: the subclass constructor supplies the message type,
 * Category is fixed to UserGatewayToClient, and the converter fills Key and Result from the Thrift
 * answer.
 */
namespace KLP
{
	public class AnsGateway : IAnswer
	{
		/* IAnswer Variables */
		private AnsMessageType messageType_;
		private MessageCategory messageCategory_;
		private RequestKey requestKey;

		/* IAnswer Properties */
		public AnsMessageType MessageType
		{
			get { return this.messageType_; }
		}

		public MessageCategory Category
		{
			get { return MessageCategory.UserGatewayToClient; }
		}

		public RequestKey Key
		{
			set { this.requestKey = value; }
			get { return this.requestKey; }
		}

		/// <summary>
		/// Filled by ErrorConverter from the Thrift answer's result field.
		/// </summary>
		public Error Result { get; set; }

		/* Constructors */
		public AnsGateway(AnsMessageType Type)
		{
			this.messageType_ = Type;
			this.messageCategory_ = MessageCategory.UserGatewayToClient;
		}
	}
}
