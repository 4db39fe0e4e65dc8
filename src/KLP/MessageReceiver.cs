/*
 * Runs a dedicated high-priority thread that reads length-prefixed frames from a TCP socket and
 * passes each one on for deserialization and dispatch. Every frame is a four-byte length marker
 * followed by that many body bytes, and the body is read into one buffer reused for every message.
 * A bad length, a closed socket or a failed parse closes the client and ends the thread; socket
 * errors are sorted by the connection state held in the shared SocketConditionManager. A
 * lock-guarded joinable flag records whether the loop is running, so Stop joins only a live
 * thread.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using Thrift.Protocol;
using Thrift.Transport;

namespace KLP
{
public class MessageReceiver
{
    /// <summary>
    /// The buffer's capacity caps the body size; a frame longer than this is rejected rather than
    /// read.
    /// </summary>
    private byte[] buffer = new byte[KLPAttributes.MaxMessageSize];

    public MessageReceiver(KLPClient client, SocketConditionManager conditionManager, Socket socket)
    {
        this.client = client;
        this.conditionManager = conditionManager;

        client.Logger.Debug("ctor message receiver");

        // The thread starts inside the constructor, so reading begins as soon as the receiver
        // exists; the socket reaches it as the thread argument.
        recvThread = new Thread(RunReceiving);
        recvThread.Priority = ThreadPriority.Highest;
		recvThread.Name = "KLPMessageReceiveThread";
        recvThread.Start(socket);
    }

    private bool SafeRecvJoinable
    {
        get
        {
            bool retValue = false;
            lock(recvJoinableLock)
            {
                retValue = recvJoinable;
            }

            return retValue;
        }
        set
        {
            lock(recvJoinableLock)
            {
                recvJoinable = value;
            }
        }
    }

    /// <summary>
    /// Finalizer that joins the receive thread through Stop; exceptions from the join are caught
    /// and logged as warnings.
    /// </summary>
    ~MessageReceiver()
    {
        try
        {
            client.Logger.Debug("dest message receiver");
            Stop();
        }
        catch (Exception e)
        {
            client.Logger.Warning("Receiver, thread join exception: " + e.ToString());
        }
    }

    public void RunReceiving(object socketObject)
    {
        SafeRecvJoinable = true;

        Socket socket = (Socket) socketObject;

        while (true)
        {
            try
            {
                Thread.Sleep(1);

                byte[] messageMarker = new byte[4];

                if (!Read(socket, messageMarker, 4))
                {
                    client.Logger.Info("The socket closed by peer(host)");
                    client.Close(false);

                    break;
                }

                // Each received marker is reported to the connection manager through Alive, before
                // the length is validated.
                conditionManager.Alive();

                // The marker is converted to host byte order. The length must be from 1 up to
                // buffer.Length, so 0 or a negative value closes the client.
                int messageLength = BytesConversion.GetHostInt32(messageMarker);

                if (0 >= messageLength)
                {
                    client.Logger.Error("Message length is something wrong, length =< 0");
                    client.Close(false);

                    break;
                }

                if (messageLength > buffer.Length)
                {
                    client.Logger.Error("Message length is something wrong, length = " + messageLength + " exceeds buffer size " + buffer.Length);
                    client.Close(false);

                    break;
                }
                
                if (!Read(socket, buffer, messageLength))
                {
                    client.Logger.Info("The socket closed by peer(host)");
                    client.Close(false);

                    break;
                }

                // Statistics count the marker as well as the body, so a 100-byte body adds 104.
                client.AddRecvPacketSize(messageMarker.Length + messageLength);
	
                if (!MessageDeserializeAndHandle(client, buffer, messageLength))
                {
                    client.Logger.Error("Deserializing failed");
                    client.Close(false);

                    break;
                }
            }
            catch (SocketException se)
            {
                client.Logger.Trace("SocketException. error_code : " + se.SocketErrorCode + ", error_string: " + se.ToString());

                if (conditionManager.IsIdle())
                {
                    client.Logger.Warning("Client Library is not connected to server");
                    break;
                }
                else if (conditionManager.IsClosing())
                {
                    break;
                }
                else
                {
                    // An error with nothing waiting to read, other than a connection reset, is
                    // treated as transient and the loop retries.
                    int availLength = socket.Available;

                    client.Logger.Trace("Available: " + availLength);

                    if(availLength == 0 && se.SocketErrorCode != SocketError.ConnectionReset)
                    {
                        continue;
                    }

                    // Only an established connection pushes an ErrorRecv event and closes the
                    // client.
                    if (conditionManager.IsEstablished())
                    {
                        client.Logger.Trace(se.ToString());

                        KLPEvent pushEvent;
                        if (KLPEventFactory.MakeKLPEvent(KLPEventType.ErrorRecv, se, out pushEvent))
                        {
                            client.PushEvent(pushEvent);
                        }

                        client.Close(false);
                    }
                }
            }
            catch (ObjectDisposedException e)
            {
                client.Logger.Error(e.ToString());
                client.Close(false);
                break;
            }
            catch (Exception e)
            {
                // Any other exception is logged and the loop keeps going.
                client.Logger.Error(e.ToString());
            }
        }

        SafeRecvJoinable = false;
    }

    /// <summary>
    /// Blocks until the receive loop ends. The flag is false before the thread sets it and after
    /// the loop exits.
    /// </summary>
    public void Stop()
    {
        if (recvThread != null && SafeRecvJoinable)
        {
            recvThread.Join();
        }
    }

    /// <summary>
    /// Fills buffer from offset 0 until exactly messageLength bytes have arrived, with each Receive
    /// continuing where the last one stopped. For 10 bytes arriving as 4 then 6, the second call
    /// writes at offset 4 and requests 6. Returns false when Receive yields 0, meaning the peer
    /// closed; WouldBlock is retried, and other socket errors are rethrown to RunReceiving.
    /// </summary>
    public bool Read(Socket socket, byte[] buffer, int messageLength)
    {
        int remain = messageLength;

        while (remain > 0)
        {
            try
            {
                int bytesRead = socket.Receive(buffer, messageLength - remain, remain, SocketFlags.None);
                if (bytesRead == 0)
                    return false;

                remain -= bytesRead;

                client.Logger.Trace("read:" + bytesRead);
            }
            catch (SocketException se)
            {
                client.Logger.Trace("SocketException. error_code : " + se.SocketErrorCode + ", error_string: " + se.ToString());

                if (se.SocketErrorCode == SocketError.WouldBlock)
                {
                    client.Logger.Debug("timeout for Read function");
                    continue;
                }
                else
                {
                    throw se;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Parses the first messageLength bytes of buffer into a Datagram and undoes the sender's byte
    /// transform on its body in place, unless the category and type pair is exempt. It then
    /// converts the datagram to a message and dispatches it, returning false only when that
    /// conversion yields null.
    /// </summary>
    public static bool MessageDeserializeAndHandle(KLPClient client, byte[] buffer, int messageLength)
    {
        // Memory Stream
        NetOrderStream ns = new NetOrderStream(buffer, messageLength);

        // for encoding-decoding in the validation phase
        ns.Position = 0;

        // Must equal the sender's key of 3, so that rotating right by 8 - 3 = 5 undoes the
        // sender's rotation.
        int obfuscationNumber = 3;

        Datagram datagram = Datagram.Deserialize(ns);

        if (false == Obfuscation.IsExceptedObfuscation(datagram.Category, datagram.Type))
        {
            Obfuscation.Deobfuscate (datagram.GetBody(), datagram.GetBody().Length, 0, obfuscationNumber);
        }

        // Parse
        IMessage message = MessageSerializer.Deserialize(datagram);
        if (message == null)
        {
            return false;
        }
	
        MessageHandler.HandleMessage (message, client);
		
        return true;
    }

    private KLPClient client;
    private SocketConditionManager conditionManager;
	private Thread recvThread;
	
    private object recvJoinableLock = new object();
    private bool recvJoinable = false;
}

}
