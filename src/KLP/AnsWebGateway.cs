/*
 * Shared base for web-gateway-to-client answers; the constructor takes the message type, Category
 * is fixed to WebGatewayToClient, and Result holds the Error converted from the Thrift answer.
 */
namespace KLP
{
	public class AnsWebGateway : IAnswer
	{
		private AnsMessageType MessageType_;
		private MessageCategory MessageCategory_;
		private RequestKey requestKey;
		private Error error;

		public AnsWebGateway(AnsMessageType Type)
		{
			this.MessageType_ = Type;
			this.MessageCategory_ = MessageCategory.WebGatewayToClient;
		}

		public AnsMessageType MessageType
		{
			get { return this.MessageType_; }
		}

		public MessageCategory Category
		{
			get { return MessageCategory.WebGatewayToClient; }
		}

		/// <summary>
		/// Set by the converter from the Thrift Request_key.
		/// </summary>
		public RequestKey Key
		{
			set { this.requestKey = value; }
			get { return this.requestKey; }
		}

		public Error Result
		{
			get { return this.error; }
			set { this.error = value; }
		}
	}
}
