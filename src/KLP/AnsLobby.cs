/*
 * Shared base for lobby-to-client answers such as category lists, room searches and room info
 * lists; the constructor takes the message type and the converter sets Key and Result from the
 * Thrift answer.
 */
namespace KLP
{
	public class AnsLobby : IAnswer
	{
		private AnsMessageType MessageType_;
		private MessageCategory MessageCategory_;
		private RequestKey requestKey;
		private Error error;

		public AnsLobby(AnsMessageType Type)
		{
			this.MessageType_ = Type;
			this.MessageCategory_ = MessageCategory.LobbyToClient;
		}

		public AnsMessageType MessageType
		{
			get { return this.MessageType_; }
		}

		public MessageCategory Category
		{
			get { return MessageCategory.LobbyToClient; }
		}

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
