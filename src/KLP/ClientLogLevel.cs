/*
 * A message that carries a log level string. Its category (user gateway to client) and its private
 * message type (ClientLogLevel) are fixed in the constructor, and only the request key can change
 * afterwards.
 */
namespace KLP
{
	public class ClientLogLevel : IMessage, IPrivateMessage
	{
		private MessageCategory messageCategory;

		private PrivateMessageType messageType;

		private RequestKey requestKey;

		public string logLevelString;

		public ClientLogLevel()
		{
			this.messageCategory = MessageCategory.UserGatewayToClient;
			this.messageType = PrivateMessageType.ClientLogLevel;
		}

		public PrivateMessageType MessageType
		{
			get
			{
				return this.messageType;
			}
		}

		public MessageCategory Category
		{
			get
			{
				return this.messageCategory;
			}
		}

		public RequestKey Key
		{
			get
			{
				return this.requestKey;
			}
			set
			{
				this.requestKey = value;
			}
		}
	}
}
