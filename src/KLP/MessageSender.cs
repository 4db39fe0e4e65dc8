/*
 * Runs a dedicated high-priority thread that drains the client's outgoing queue, serializes each
 * message to a datagram and writes it to either a TCP Socket or a WebSocket. TCP frames get a
 * four-byte length prefix written through NetOrderStream; WebSocket frames carry no prefix. A null
 * from the queue ends the thread, first advancing a graceful close if one is under way. A
 * lock-guarded joinable flag lets Stop join only a running thread.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using WebSocketSharp;

namespace KLP
{
public class MessageSender
{
    public MessageSender(KLPClient client, SocketConditionManager conditionManager, object socket)
    {
        this.client = client;
        this.conditionManager = conditionManager;

        client.Logger.Debug("ctor messsge sender");

        sendThread = new Thread(RunSending);
        sendThread.Priority = ThreadPriority.Highest;
		sendThread.Name = "KLPMessageSendThread";
        sendThread.Start(socket);
    }
	
    private bool SafeSendJoinable
    {
        get
        {
            bool retValue = false;
            lock(sendJoinableLock)
            {
                retValue = sendJoinable;
            }

            return retValue;
        }
        set
        {
            lock(sendJoinableLock)
            {
                sendJoinable = value;
            }
        }
    }
	
    ~MessageSender()
    {
        try
        {
            client.Logger.Debug("dest message sender");
            Stop();
        }
        catch (Exception e)
        {
            client.Logger.Warning("Sender, thread join exception: " + e.ToString());
        }
    }
	
    public void RunSending(object socketObject)
    {
        SafeSendJoinable = true;

		// The transport is picked once from the runtime type of the socket argument, and anything
		// that is not a Socket is treated as a WebSocket.
		bool isTcp = socketObject is Socket;
        while (true)
        {
            try
            {
                // for yielding time to other threads like recv thread
                Thread.Sleep(1);

                // A null message is the signal to stop; a graceful close is moved on to
                // Deactivating before the loop exits.
                IMessage message = client.SafelyGetMessage();
                if (message == null)
                {
                    if (conditionManager.IsClosingGraceful())
                    {
                        conditionManager.Deactivating(false);
                    }

                    break;
                }

                //- Encode
                // convert IMessage to Datagram
                Datagram datagram = MessageSerializer.Serialize(message);
                if (datagram == null)
                {
                    client.Logger.Error("Serializing failed");
                    client.Close(false);

                    break;
                }

                //- Packetize
                NetOrderStream netStream = new NetOrderStream();

                // For not transfer length value of Datagram's body to server
                if (isTcp)
                {
                    // Reserves a zero placeholder at position 0, which is later overwritten with
                    // the real length.
                    PrepareLengthFieldOfStream(netStream);
                }

                int key = 3;
				
                // Body bytes are transformed in place with key 3 before serialization, except for
                // the exempt category and type pairs; the receiver reverses this with the same
                // key.
                if (false == Obfuscation.IsExceptedObfuscation(datagram.Category, datagram.Type))
                {
                    Obfuscation.Obfuscate (datagram.GetBody(), datagram.GetBody().Length, 0, key);
                }

                Datagram.Serialize(datagram, netStream);

                // Overwrite with fixed stream position
                if (isTcp)
                {
                    // GetBuffer can be longer than the data, so only Length bytes are sent.
                    WriteLengthOfStream(netStream);
                    Send(socketObject as Socket, netStream.GetBuffer(), (int) netStream.Length);
                }
                else
                {
                    Send(socketObject as WebSocket, netStream.GetBuffer(), (int) netStream.Length);
                }

                // The count includes the TCP length prefix when one is present.
                client.AddSentPacketSize((int) (netStream.Length));
            }
            // maybe occured when abnormal closing of socket assocated with peer.
            catch (SocketException se)
            {
                client.Logger.Trace(se.ToString());

                if (conditionManager.IsEstablished())
                {
                    KLPEvent pushEvent;
                    if (KLPEventFactory.MakeKLPEvent(KLPEventType.ErrorSend, se, out pushEvent))
                    {
                        client.PushEvent(pushEvent);
                    }
                    client.Close(false);
                }
            }
            catch (ObjectDisposedException e)
            {
                client.Logger.Error(e.ToString());
                client.Close(false);
            }
            catch (Exception e)
            {
                client.Logger.Error(e.ToString());
            }
        }

        SafeSendJoinable = false;
    }

    private void PrepareLengthFieldOfStream(NetOrderStream stream)
    {
        stream.Write(0);
    }

    /// <summary>
    /// Rewinds and writes the body length over the placeholder. A 24-byte stream holding a 20-byte
    /// datagram gets 20, which matches what the receiver expects after its four-byte marker.
    /// </summary>
    private void WriteLengthOfStream(NetOrderStream stream)
    {
        // array size = stream length - dummy plen size
        int messageLength = (int) stream.Length - 4;
        stream.Position = 0;
        stream.Write(messageLength);
    }

    public void Stop()
    {
        if (sendThread != null && SafeSendJoinable)
        {
            sendThread.Join();
        }
    }
	
	/// <summary>
	/// Loops until every byte is accepted, with each Send resuming at messageLength - remain; a
	/// pass that sends nothing sleeps 1 ms before retrying.
	/// </summary>
	public void Send(Socket socketObject, byte[] buffer, int messageLength)
	{
        int remain = messageLength;

        while (remain > 0)
        {
            int sent = socketObject.Send(buffer, messageLength - remain, remain, SocketFlags.None);

			remain -= sent;

            if (sent == 0)
            {
                Thread.Sleep(1);
            }

            client.Logger.Trace("sent:" + messageLength);
		}
	}
	/// <summary>
	/// Sends exactly messageLength bytes. A shorter length copies that prefix out of the larger
	/// buffer, while an equal length sends the buffer as it is.
	/// </summary>
	public void Send(WebSocket socketObject, byte[] buffer, int messageLength)
	{
		byte[] data = buffer;
		if (buffer != null && messageLength >= 0 && messageLength < buffer.Length)
		{
			data = new byte[messageLength];
			Array.Copy(buffer, data, messageLength);
		}
		socketObject.Send(data);
	}

    private KLPClient client;
    private SocketConditionManager conditionManager;
    private Thread sendThread;
    private bool sendJoinable = false;
    private object sendJoinableLock = new object();
}

}
