/*
 * Manages the lifecycle of one TCP socket for a KLPClient: connecting to one of several URLs,
 * closing, and reconnecting, each on its own background thread. TryConnect rotates the URL list by
 * a random amount and starts Connecting. Connecting tries each URL with a bounded wait and, on
 * success, builds the MessageSender and MessageReceiver over the socket and pushes a Connected
 * event. TryClose runs Disconnecting on a thread; TryReconnect runs a synchronous close and then a
 * fresh connect. State changes go through the shared SocketConditionManager, and the reconnect
 * flag holds back Connected and Disconnected events until EndTryConnect calls client.Auth and
 * clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading;
using KLP;

namespace KLP
{
    public class TcpSocketConnectionManager:IConnectionManager
    {
        /// <summary>
        /// Scheme string returned both by the instance CurrentScheme and by the static Scheme.
        /// </summary>
        static string SCHEME = "tcp";
        /// <summary>
        /// Milliseconds Connecting waits on each BeginConnect before moving on; three failing URLs
        /// therefore take roughly three seconds before ErrorConnect is pushed.
        /// </summary>
        private const int timeOut = 1000;

        private SocketConditionManager socketConditionManager;
        private KLPClient client;
        private Socket socket;
        private Thread connectThread;
        private Thread disconnectThread;
        private Thread reconnectThread;
        private MessageSender sender;
        private MessageReceiver receiver;

        /// <summary>
        /// Guards connectJoinable and also makes TryConnect's idle check and its switch to
        /// connecting one step.
        /// </summary>
        private object connectLock = new Object();
        /// <summary>
        /// Guards disconnectJoinable and serializes TryClose and TrySyncClose, so only one of them
        /// can start a close at a time.
        /// </summary>
        private object disconnectLock = new Object();
        private object reconnectLock = new Object();

        /// <summary>
        /// True only while a thread is inside Connecting; the finalizer joins the connect thread
        /// only in that case.
        /// </summary>
        private bool connectJoinable = false;
        private bool disconnectJoinable = false;
        /// <summary>
        /// Set by TryReconnect and cleared by EndTryConnect or by a failed connect; while set,
        /// TryClose returns early and Connected and Disconnected events are not pushed.
        /// </summary>
        private bool isReconnectFlag = false;


        /// <summary>
        /// Each of these properties reads or writes its flag under that flag's own lock, so the
        /// connect, disconnect and reconnect threads see one consistent value.
        /// </summary>
        private bool SafeIsReconnect {
            get {
                lock (reconnectLock) {
                    return isReconnectFlag;
                }
            }
            set {
                lock (reconnectLock) {
                    isReconnectFlag = value;
                }
            }
        }
        private bool SafeConnectJoinable {
            get { lock (connectLock) { return connectJoinable; } }
            set { lock (connectLock) { connectJoinable = value; } }
        }
        private bool SafeDisconnectJoinable {
            get { lock (disconnectLock) { return disconnectJoinable; } }
            set { lock (disconnectLock) { disconnectJoinable = value; } }
        }

        public TcpSocketConnectionManager (SocketConditionManager socketConditionManager, KLPClient client)
        {
            this.socketConditionManager = socketConditionManager;
            this.client = client;
        }

        /// <summary>
        /// Waits for any connect or disconnect thread still marked joinable, then shuts down and
        /// closes the socket; an already disposed socket only produces a trace log.
        /// </summary>
        ~TcpSocketConnectionManager ()
        {
            try {
                if (connectThread != null && SafeConnectJoinable) {
                    client.Logger.Info ("start join connect thread");
                    connectThread.Join ();
                }
                if (disconnectThread != null && SafeDisconnectJoinable) {
                    client.Logger.Info ("start join disconnect thread");
                    disconnectThread.Join ();
                }
                socket.Shutdown (SocketShutdown.Both);
                socket.Close ();
            } catch (ObjectDisposedException) {
                client.Logger.Trace ("already disposed");
            } catch (Exception e) {
                client.Logger.Warning ("error:" + e.ToString ());
            }
        }

        /// <summary>
        /// A new Socket is created for every attempt because a closed Socket cannot be connected
        /// again; NoDelay turns off Nagle batching so small writes are sent at once.
        /// </summary>
        private void InitializeSocket ()
        {
            socket = new Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.NoDelay = true;
            client.Logger.Trace ("block:" + socket.Blocking);
        }

        /// <summary>
        /// Wraps the single URL in a one-element array and defers to the array overload.
        /// </summary>
        public bool TryConnect (string url)
        {
            string[] urlAry = { url };
            return TryConnect (urlAry);
        }

        /// <summary>
        /// Returns false for an empty list or when the state is not idle, and true once the state
        /// is switched to connecting; the outcome of the connect itself arrives later as a
        /// Connected or ErrorConnect event.
        /// </summary>
        public bool TryConnect (string[] urls)
        {
            if (urls.Length == 0) {
                client.Logger.Error ("No ip list");
                return false;
            }
            lock (connectLock) {
                if (socketConditionManager.IsIdle ()) {
                    socketConditionManager.SetConnecting ();
                    client.Logger.Trace ("Connecting...");
                    // Rotation spreads first attempts across the list: ["a","b","c"] rotated by 2
                    // becomes ["c","a","b"], so "c" is tried first.
                    Queue<string> que = new Queue<string> (urls);
                    RandomRotateQueue (ref que);
                    try {
                        connectThread = new Thread (new ParameterizedThreadStart (Connecting));
                        connectThread.Priority = ThreadPriority.Highest;
                        connectThread.Name = "KLPTcpConnectThread";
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
        /// Completes the BeginConnect started in Connecting. When this connect belongs to a
        /// reconnect, it calls client.Auth. It then clears the flag, so later connects and
        /// disconnects push their events again.
        /// </summary>
        public void EndTryConnect (object result)
        {
            try {
                socket.EndConnect ((IAsyncResult)result);
            } catch (Exception e) {
                client.Logger.Fatal (e.ToString ());
            }
            if (SafeIsReconnect) {
                client.Auth ();
            }
            SafeIsReconnect = false;
        }

        /// <summary>
        /// Returns at once if a reconnect is already in flight. Otherwise the flag is set before
        /// the state change and before the thread starts, so TryClose and the event pushes in
        /// Connecting and Disconnecting already see it.
        /// </summary>
        public void TryReconnect(string reconnectUrl)
        {
            if (SafeIsReconnect) {
                client.Logger.Debug ("Already reconnecting..");
                return;
            }
            SafeIsReconnect = true;
            socketConditionManager.SetReconnect();
            lock (reconnectLock) {
                try {
                    reconnectThread = new Thread (new ParameterizedThreadStart (Reconnecting));
                    reconnectThread.Priority = ThreadPriority.Highest;
                    reconnectThread.Name = "KLPTcpReconnectThread";
                    reconnectThread.Start (reconnectUrl);
                } catch (ThreadStateException e) {
                    client.Logger.Fatal (e.ToString ());
                }
            }
        }

        /// <summary>
        /// Asynchronous close, ignored while reconnecting because Reconnecting does its own
        /// synchronous close, and ignored when already idle or closing. Deactivating passes the
        /// graceful choice on before Disconnecting runs on a low-priority thread; a failure to
        /// start that thread is logged and rethrown.
        /// </summary>
        public void TryClose(bool graceful)
        {
            if (SafeIsReconnect) {
                client.Logger.Debug ("TrySyncClose was processed");
                return;
            }
            lock (disconnectLock) {
                if (socketConditionManager.IsIdle() || socketConditionManager.IsClosing()) {
                    client.Logger.Debug ("Already closed");
                    return;
                }
                client.Logger.Trace ("Trying to disconnect the socket");
                socketConditionManager.Deactivating (graceful);
                try {
                    disconnectThread = new Thread (new ThreadStart (Disconnecting));
                    disconnectThread.Priority = ThreadPriority.Lowest;
                    disconnectThread.Name = "KLPTcpDisconnectThread";
                    disconnectThread.Start ();
                } catch (ThreadStateException e) {
                    client.Logger.Fatal (e.ToString ());
                    throw;
                }
            }
        }

        /// <summary>
        /// Close used by Reconnecting. If a close is already under way, it waits for that
        /// disconnect thread to finish, so the TryConnect that follows sees the finished state;
        /// otherwise it runs Disconnecting on the calling thread while holding disconnectLock.
        /// </summary>
        private void TrySyncClose (bool graceful)
        {
            lock (disconnectLock) {
                if (socketConditionManager.IsIdle () || socketConditionManager.IsClosing()) {
                    // Reads the field directly; disconnectLock is already held by this block.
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
        /// Body of the connect thread; the parameter must be a Queue&lt;string&gt;, otherwise it
        /// returns without connecting.
        /// </summary>
        private void Connecting (object param)
        {
            // Marks the thread as joinable for the finalizer; the finally block clears it on every
            // exit path.
            SafeConnectJoinable = true;
            Queue<string> urlQue = param as Queue<string>;
            try {
                if (urlQue == null) {
                    return;
                }
                // Already connected
                if (socketConditionManager.IsEstablished()) {
                    return;
                }
                // Each pass takes the next URL and parses it into host and port. It then creates a
                // fresh socket and starts an asynchronous connect.
                do {
                    string url = urlQue.Dequeue ();
                    string host;
                    int port;
                    KLPClient.ConvertUrlToIp (url, out host, out port);
                    InitializeSocket ();
                    IAsyncResult connectResult = socket.BeginConnect (host, port,null, null);
                    // Wait TimeOut
                    connectResult.AsyncWaitHandle.WaitOne (timeOut);
                    client.Logger.Trace ("connectResult:" + connectResult.IsCompleted);
                    // Success requires both a completed connect and a remote endpoint on the
                    // socket.
                    if (connectResult.IsCompleted && socket.RemoteEndPoint != null) {
                        // connected
                        IPEndPoint endPoint = socket.RemoteEndPoint as IPEndPoint;
                        client.Logger.Info ("connected to:" + endPoint.Address.ToString ());
                        KLPEvent kevent;
                        // The state is activated before the sender and receiver are built over
                        // this socket.
                        socketConditionManager.Activate ();
                        sender = new MessageSender (client, socketConditionManager, socket);
                        receiver = new MessageReceiver (client, socketConditionManager, socket);
                        // During a reconnect the Connected event is held back.
                        if (KLPEventFactory.MakeKLPEvent (KLPEventType.Connected, socket.RemoteEndPoint, out kevent) && !SafeIsReconnect) {
                            client.PushEvent (kevent);
                        }
                        // Called after the sender exists, so a reconnect's client.Auth runs on a
                        // ready connection.
                        EndTryConnect (connectResult);  
                        return;
                    } else {
                        client.Logger.Error ("Fail connecting");
                        // A failed attempt closes its socket; after the last URL the state is
                        // deactivated and the loop ends.
                        socket.Close();
                        if (urlQue.Count == 0)
                            socketConditionManager.Deactivate();
                        Thread.Sleep (1);
                    }
                } while (urlQue.Count > 0);
                // Reached only when every URL failed; the catch below turns this into an
                // ErrorConnect event.
                throw new SocketException ((int)SocketError.TimedOut);
            } catch (Exception e) {
                if (e is UriFormatException) {
                    client.Logger.Error ("error occurred while parsing url");
                }
                // Any failure, including a URL that cannot be parsed, closes the socket, pushes
                // ErrorConnect, clears the reconnect flag and deactivates the state.
                if (socket != null)
                    socket.Close ();
                client.Logger.Trace (e.ToString ());
                KLPEvent kevent;
                if (KLPEventFactory.MakeKLPEvent (KLPEventType.ErrorConnect, e, out kevent)) {
                    client.PushEvent (kevent);
                } else {
                    client.Logger.Error ("failed to make ErrorConnect message error");
                }
                SafeIsReconnect = false;
                socketConditionManager.Deactivate ();
            } finally {
                SafeConnectJoinable = false;
            }
        }

        /// <summary>
        /// Close body shared by TryClose, which runs it on a thread, and TrySyncClose, which runs
        /// it inline. It stops the sender before shutting the socket. The finally block always
        /// stops the receiver, deactivates the state and pushes Disconnected unless a reconnect is
        /// in progress.
        /// </summary>
        private void Disconnecting ()
        {
            SafeDisconnectJoinable = true;
            if (socketConditionManager.IsIdle()) {
                return;
            }
            sender?.Stop();
            try {
                socket.Shutdown (SocketShutdown.Both);
                socket.Close ();
            } catch (Exception e) {
                client.Logger.Trace (e.ToString ());
            } finally {
                receiver?.Stop ();
                socketConditionManager.Deactivate ();
                client.Logger.Trace (string.Format("Reconnect Flag : {0}", SafeIsReconnect));
                KLPEvent kevent;
                if (KLPEventFactory.MakeKLPEvent (KLPEventType.Disconnected, null, out kevent) && !SafeIsReconnect) {
                    client.PushEvent (kevent);
                }
                SafeDisconnectJoinable = false;
            }
        }

        /// <summary>
        /// Reconnect thread body: a non-graceful synchronous close followed by a connect to the
        /// single given URL. Exceptions are logged only at debug level.
        /// </summary>
        private void Reconnecting(object param)
        {
            string reconnectUrl = param as string;
            try {
                TrySyncClose (false);
                // TryConnect proceeds only from the idle state; otherwise it logs an error and
                // returns false.
                TryConnect(reconnectUrl);
            } catch (Exception e) {
                client.Logger.Debug (e.ToString ());
            }
        }

        // Rotates the queue by a random number of positions.
        private void RandomRotateQueue<T>(ref Queue<T> queue)
        {
            System.Random r = new System.Random ();
            // Next(Count) returns 0 to Count-1, so a one-element queue is never moved.
            int loop = r.Next (queue.Count);
            for (int i = 0; i < loop; i++) {
                queue.Enqueue (queue.Dequeue ());
            }
        }

        #region IConnectionManager

        /// <summary>
        /// IConnectionManager member reporting the scheme this manager handles.
        /// </summary>
        public string CurrentScheme ()
        {
            return SCHEME;
        }

        #endregion

        /// <summary>
        /// Static form of the scheme, usable without an instance.
        /// </summary>
        public static string Scheme()
        {
            return SCHEME;
        }

    }
}
