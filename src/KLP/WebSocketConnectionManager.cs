/*
 * The connection manager for ws:// URLs, on WebSocketSharp. It does for a WebSocket what
 * TcpSocketConnectionManager does for TCP: it tries the URLs in turn on a connect thread, reports
 * Connected, ErrorConnect and Disconnected events, sends through a MessageSender on the WebSocket
 * (one binary message a frame, with no length field) and hands each received message to
 * MessageReceiver.MessageDeserializeAndHandle. A reconnect closes the socket, connects to the new
 * URL and resends the stored login. Like the TCP manager it waits one second for a connect, and
 * WebSocketSharp's own log goes to the client's logger at the Debug level.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WebSocketSharp;

namespace KLP
{
    /// <summary>
    /// Connecting, Disconnecting and Reconnecting each run on a thread of their own, and the state
    /// kept in socketConditionManager decides which of the public calls may go ahead.
    /// </summary>
    public class WebSocketConnectionManager:IConnectionManager
    {
        /// <summary>
        /// Returned by both CurrentScheme and the static Scheme.
        /// </summary>
        static string SCHEME = "ws";
        /// <summary>
        /// Milliseconds given to WebSocketSharp as the WaitTime of each connect attempt.
        /// </summary>
        private const int timeOut = 1000;

        private SocketConditionManager socketConditionManager;
        private KLPClient client;
        private WebSocket socket;
        /// <summary>
        /// Kept so that TrySyncClose can Join a disconnect that TryClose has already started.
        /// </summary>
        private Thread disconnectThread;
        /// <summary>
        /// Made anew for each socket that reaches Open and stopped in Disconnecting; it stays null
        /// until the first successful connect, hence the null-conditional Stop.
        /// </summary>
        private MessageSender sender;

        private object connectLock = new Object();
        private object disconnectLock = new Object();
        private object reconnectLock = new Object();

        /// <summary>
        /// True while Disconnecting runs; TrySyncClose reads it to decide whether to join
        /// disconnectThread.
        /// </summary>
        private bool disconnectJoinable = false;
        /// <summary>
        /// Set by TryReconnect and cleared by EndTryConnect or by a failed connect. While it is
        /// set, Connected and Disconnected events are not pushed and TryClose does nothing, so the
        /// client's queue sees neither the drop nor the new connection.
        /// </summary>
        private bool isReconnectFlag = false;

        private bool SafeIsReconnect {
            get { lock (reconnectLock) { return isReconnectFlag; } }
            set { lock (reconnectLock) { isReconnectFlag = value; } }
        }
        private bool SafeDisconnectJoinable {
            get { lock (disconnectLock) { return disconnectJoinable; } }
            set { lock (disconnectLock) { disconnectJoinable = value; } }
        }

        public WebSocketConnectionManager (SocketConditionManager socketConditionManager, KLPClient client)
        {
            this.socketConditionManager = socketConditionManager;
            this.client = client;
        }

        public bool TryConnect (string url)
        {
            string[] urlAry = { url };
            return TryConnect (urlAry);
        }

        /// <summary>
        /// Returns true once the state has moved to connecting; the outcome reaches the client
        /// later as a Connected or ErrorConnect event.
        /// </summary>
        public bool TryConnect (string[] urls)
        {
            if (urls.Length == 0) {
                client.Logger.Error ("No ip list");
                return false;
            }
            lock (connectLock) {
                // The idle check under connectLock lets only one attempt start: a second call made
                // while connecting or while connected gets false.
                if (socketConditionManager.IsIdle ()) {
                    socketConditionManager.SetConnecting ();
                    client.Logger.Trace ("Connecting...");
                    Queue<string> que = new Queue<string> (urls);
                    // The random rotation changes which URL is tried first but keeps the URLs in
                    // their relative order.
                    RandomRotateQueue (ref que);
                    try {
                        Thread connectThread = new Thread (new ParameterizedThreadStart (Connecting));
                        connectThread.Priority = ThreadPriority.Highest;
                        connectThread.Name = "KLPWebSocketConnectThread";
                        connectThread.Start (que);
                    } catch (Exception e) {
                        client.Logger.Fatal (e.ToString ());
                    }
                    return true;
                }
            }
            client.Logger.Error ("Can't try to connect. Client is not Idle state");
            return false;
        }

        /// <summary>
        /// Called by Connecting after a successful connect. On a reconnect it calls client.Auth
        /// before the flag is cleared.
        /// </summary>
        public void EndTryConnect (object result)
        {
            if (SafeIsReconnect) {
                client.Auth ();
            }
            SafeIsReconnect = false;
        }

        public void TryReconnect (string reconnectUrl)
        {
            // A second reconnect request made while one is running is dropped.
            if (SafeIsReconnect) {
                client.Logger.Debug ("Already reconnecting..");
                return;
            }
            // The flag is raised before the close starts, so the Disconnected event from
            // TrySyncClose is withheld.
            SafeIsReconnect = true;
            socketConditionManager.SetReconnect ();
            lock (reconnectLock) {
                try {
                    Thread reconnectThread = new Thread (new ParameterizedThreadStart (Reconnecting));
                    reconnectThread.Priority = ThreadPriority.Highest;
                    reconnectThread.Name = "KLPWebSocketReconnectThread";
                    reconnectThread.Start (reconnectUrl);
                } catch (ThreadStateException e) {
                    client.Logger.Fatal (e.ToString ());
                }
            }
        }

        /// <summary>
        /// Returns at once, and the close runs on a lowest-priority thread. It is ignored during a
        /// reconnect and when the state is already idle or closing, so repeated calls start only
        /// one disconnect thread.
        /// </summary>
        public void TryClose (bool graceful)
        {
            if (SafeIsReconnect) {
                client.Logger.Debug ("TrySyncClose was processed");
                return;
            }
            lock (disconnectLock) {
                if (socketConditionManager.IsIdle () || socketConditionManager.IsClosing ()) {
                    client.Logger.Debug ("Already closed");
                    return;
                }
                client.Logger.Trace ("Trying to disconnect the socket");
                socketConditionManager.Deactivating (graceful);
                try {
                    disconnectThread = new Thread (new ThreadStart (Disconnecting));
                    disconnectThread.Priority = ThreadPriority.Lowest;
                    disconnectThread.Name = "KLPWebSocketDisconnectThread";
                    disconnectThread.Start ();
                } catch (ThreadStateException e) {
                    client.Logger.Fatal (e.ToString ());
                    throw;
                }
            }
        }

        /// <summary>
        /// Closes on the calling thread, so the close has finished before Reconnecting goes on to
        /// TryConnect. If a close is already under way and its thread is marked joinable, it waits
        /// for that thread instead.
        /// </summary>
        private void TrySyncClose (bool graceful)
        {
            lock (disconnectLock) {
                if (socketConditionManager.IsIdle () || socketConditionManager.IsClosing ()) {
                    if (disconnectJoinable) {
                        disconnectThread.Join ();
                    }
                    client.Logger.Debug ("Already closed");
                    return;
                }
                client.Logger.Trace ("Trying to Sync disconnect the socket");
                socketConditionManager.Deactivating (graceful);
                Disconnecting ();
            }
        }

        /// <summary>
        /// Takes the rotated queue from TryConnect and tries each URL in turn until one reaches
        /// Open.
        /// </summary>
        private void Connecting (object param)
        {
            Queue<string> urlQue = param as Queue<string>;
            try {
                do {
                    string url = urlQue.Dequeue ();
                    string host;
                    int port;
                    // Host and port are parsed only for the endpoint that the Connected event
                    // carries; a malformed URL throws into the catch below.
                    KLPClient.ConvertUrlToIp (url, out host, out port);
                    WebSocket webSocket = new WebSocket (url);
                    webSocket.WaitTime = TimeSpan.FromMilliseconds (timeOut);
                    webSocket.Log.Output = (data, file) => client.Logger.Debug (data.Message);
                    webSocket.OnMessage += OnMessage;
                    webSocket.OnClose += OnClose;
                    // socket is assigned before Connect, so OnClose can tell the close of this
                    // socket from that of an older one.
                    socket = webSocket;
                    webSocket.Connect ();
                    // A failed handshake leaves ReadyState other than Open, and the loop then
                    // moves to the next URL after a 1 ms pause.
                    if (webSocket.ReadyState == WebSocketState.Open) {
                        client.Logger.Info ("connected to:" + url);
                        KLPEvent kevent;
                        socketConditionManager.Activate ();
                        sender = new MessageSender (client, socketConditionManager, webSocket);
                        // The event's endpoint uses the first address that DNS returns for the
                        // host.
                        IPEndPoint endPoint = new IPEndPoint (Dns.GetHostAddresses (host)[0], port);
                        if (KLPEventFactory.MakeKLPEvent (KLPEventType.Connected, endPoint, out kevent) && !SafeIsReconnect) {
                            client.PushEvent (kevent);
                        }
                        EndTryConnect (null);
                        return;
                    } else {
                        client.Logger.Error ("Fail connecting");
                        Thread.Sleep (1);
                    }
                } while (urlQue.Count > 0);
                // Reached only when every URL has failed; the thrown TimedOut error goes through
                // the same catch as parse errors. Example: two URLs that both fail log "Fail
                // connecting" twice, then push one ErrorConnect.
                throw new SocketException ((int)SocketError.TimedOut);
            } catch (Exception e) {
                if (e is UriFormatException || e is ArgumentException) {
                    client.Logger.Error ("error occurred while parsing url");
                }
                client.Logger.Trace (e.ToString ());
                KLPEvent kevent;
                if (KLPEventFactory.MakeKLPEvent (KLPEventType.ErrorConnect, e, out kevent)) {
                    client.PushEvent (kevent);
                } else {
                    client.Logger.Error ("failed to make ErrorConnect message error");
                }
                // Clearing the flag lets a later TryReconnect run after a reconnect whose connect
                // failed.
                SafeIsReconnect = false;
                socketConditionManager.Deactivate ();
            }
        }

        private void OnMessage (object source, MessageEventArgs e)
        {
            // Text frames are dropped; only binary frames carry messages.
            if (!e.IsBinary) {
                return;
            }
            // Alive is called for every binary frame, before the frame is decoded.
            socketConditionManager.Alive ();
            client.AddRecvPacketSize (e.RawData.Length);
            try {
                // Each frame is one whole message, so its full length is passed. A decode that
                // returns false closes the connection non-gracefully; an exception is only logged,
                // and the connection stays up.
                if (!MessageReceiver.MessageDeserializeAndHandle (client, e.RawData, e.RawData.Length)) {
                    client.Logger.Error ("Deserializing failed");
                    client.Close (false);
                }
            } catch (Exception ex) {
                client.Logger.Error (ex.ToString ());
            }
        }

        private void OnClose (object source, CloseEventArgs e)
        {
            // Only a socket that was established reports its close; a failed connect does not.
            if (source == socket && socketConditionManager.IsEstablished ()) {
                client.Logger.Info ("The socket closed by peer(host)");
                client.Close (false);
            }
        }

        /// <summary>
        /// Shared by the disconnect thread and TrySyncClose.
        /// </summary>
        private void Disconnecting ()
        {
            SafeDisconnectJoinable = true;
            if (socketConditionManager.IsIdle ()) {
                return;
            }
            sender?.Stop ();
            // The finally block deactivates the state and reports Disconnected even when Close
            // throws; during a reconnect the event is withheld.
            try {
                socket.Close ();
            } catch (Exception e) {
                client.Logger.Trace (e.ToString ());
            } finally {
                socketConditionManager.Deactivate ();
                client.Logger.Trace (string.Format ("Reconnect Flag : {0}", SafeIsReconnect));
                KLPEvent kevent;
                if (KLPEventFactory.MakeKLPEvent (KLPEventType.Disconnected, null, out kevent) && !SafeIsReconnect) {
                    client.PushEvent (kevent);
                }
                // Cleared last, which tells TrySyncClose that there is no thread left to join.
                SafeDisconnectJoinable = false;
            }
        }

        /// <summary>
        /// Runs on the reconnect thread: a synchronous non-graceful close, then a connect to the
        /// single new URL. Any exception is logged at Debug only.
        /// </summary>
        private void Reconnecting (object param)
        {
            string reconnectUrl = param as string;
            try {
                TrySyncClose (false);
                TryConnect (reconnectUrl);
            } catch (Exception e) {
                client.Logger.Debug (e.ToString ());
            }
        }

        // Rotates the queue by a random number of positions.
        private void RandomRotateQueue<T> (ref Queue<T> queue)
        {
            // Next(Count) gives 0 to Count-1 rotations; for [a, b, c] a draw of 2 gives [c, a, b].
            // TryConnect has already rejected an empty list.
            System.Random r = new System.Random ();
            int loop = r.Next (queue.Count);
            for (int i = 0; i < loop; i++) {
                queue.Enqueue (queue.Dequeue ());
            }
        }

        #region IConnectionManager

        /// <summary>
        /// The IConnectionManager form of Scheme, giving "ws".
        /// </summary>
        public string CurrentScheme ()
        {
            return SCHEME;
        }

        #endregion

        public static string Scheme ()
        {
            return SCHEME;
        }
    }
}
