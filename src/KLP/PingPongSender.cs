/*
 * Builds a Ping with a request key and a timestamp, or a Pong with only a timestamp, and hands it
 * to client.Send.
 */
namespace KLP
{
public class PingPongSender
{
	public static void SendPing(RequestKey key, long timeStamp, KLPClient client)
	{
		Ping requestPing = new Ping();
		
		requestPing.TimeStamp = timeStamp;
		requestPing.Key = key;
		
		client.Send(requestPing);
	}
	
	public static void SendPong(long timeStamp, KLPClient client)
	{
		Pong requestPong = new Pong();
		
		requestPong.TimeStamp = timeStamp;
		client.Send(requestPong);
	}
}

}
