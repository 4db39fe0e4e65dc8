/*
 * Routes each received message. A null is logged and dropped, private messages go to
 * PrivateMessageHandler, and the rest become RecvMessage events pushed to the client when the
 * factory builds one.
 */
namespace KLP
{
	
public static class MessageHandler
{
	public static void HandleMessage(IMessage message, KLPClient client)
	{
		if (message == null)
		{
			client.Logger.Debug("Null message received");
			return;
		}
		
		if (AnswerMessageConverter.IsPrivateMessage(message))
		{
			PrivateMessageHandler.HandlePrivateMessage(message, client);
			return;
		}
		
		KLPEvent pushEvent;
		if (KLPEventFactory.MakeKLPEvent(KLPEventType.RecvMessage, message, out pushEvent))
		{
			client.PushEvent(pushEvent);
		}
	}
}
	
}
