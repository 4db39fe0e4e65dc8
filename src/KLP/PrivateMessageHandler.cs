/*
 * Acts on messages the client handles itself. An AnsLogin, matched by exact runtime type, makes
 * the client reconnect to its ip and port; a Ping reports server liveness with its timestamp; and
 * a ClientLogLevel resets the logger. Every other type is ignored.
 */
using System;

namespace KLP
{
	
public static class PrivateMessageHandler
{
	public static void HandlePrivateMessage(IMessage message, KLPClient client)
	{
		Type messageType = message.GetType();

		
		if (typeof(AnsLogin) == messageType)
		{
			AnsLogin ansLogin = message as AnsLogin;
			client.Reconnect(ansLogin.ip, ansLogin.port);
			return;
		}

		IPrivateMessage privateMessage = message as IPrivateMessage;
		switch(privateMessage.MessageType)
		{
		case PrivateMessageType.Ping:
		{
			Ping ping = privateMessage as Ping;
			client.SocketConditionManager.NotifyAliveToServer(ping.TimeStamp);
		}
		break;
		case PrivateMessageType.ClientLogLevel:
		{
			ClientLogLevel clientLogLevel = privateMessage as ClientLogLevel;
			client.SetLogger(clientLogLevel.logLevelString);
		}
		break;
		case PrivateMessageType.Pong:
		case PrivateMessageType.ForwardMessage:
		default:
			break;
		}
	}
}

}
