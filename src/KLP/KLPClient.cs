/*
 * The client facade. It owns the connection state, an outgoing message queue and a bounded
 * incoming event queue. Connect chooses a TCP or WebSocket connection manager from the URL scheme.
 * Send queues messages only while the connection is established and signals the sending side,
 * which pulls them through SafelyGetMessage. PushEvent adds incoming events, blocks while the
 * queue is full until PopEvent frees a slot, and may also pass each event straight to a callback.
 * A ReqLogin sent through Send is kept so that Auth can resend it later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;

namespace KLP
{
	public class KLPClient : IKLPClient
	{
		/// <summary>
		/// The longest time in milliseconds that Pause waits for the send queue to drain after
		/// queuing the pause message.
		/// </summary>
		private const int PAUSE_SEND_WAIT_LIMIT = 1000;

        private KLPEventQueue eventQueue;
        private SocketConditionManager socketConditionManager;
        private IConnectionManager connectionManager;
		private Logger logger;

        private int sentPacketSize = 0;
        private int recvPacketSize = 0;
        private int sequence = 0;

        /// <summary>
        /// Shared by Send and SafelyGetMessage; it is always touched under sendQueueLock.
        /// </summary>
        private Queue<IMessage> sendQueue = new Queue<IMessage>();
        /// <summary>
        /// Set by PopEvent after every pop. IsEventAvailable waits on it when the event queue is
        /// full, so a producer stalls until the app consumes an event.
        /// </summary>
        private AutoResetEvent klpPopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by Send after it queues a message, so SafelyGetMessage wakes before its 10 ms wait
        /// ends.
        /// </summary>
        private AutoResetEvent klpSendEvent = new AutoResetEvent(false);
        private KLPEventCallback eventCallback;
        /// <summary>
        /// The last ReqLogin passed to Send(IRequest), kept for Auth. It is null until a login has
        /// been sent.
        /// </summary>
        private ReqLogin userInfo = null;
        private object threadLock = new object();
        private object addressLock = new object();
        private object stateLock = new object();
        private object closingStateLock = new object();
        private object sendQueueLock = new object();
        private object eventQueueLock = new object();
        private object disconnectLock = new object();
        private object statisticsLock = new object();
        private object optionalDictLock = new object();
        private float connectionTimeOutSeconds = 5f; 
		private ThreadPriority threadPriority = ThreadPriority.Highest;
        
        /// <summary>
        /// Private, so instances come only from CreateClient. The logger starts as a composite that
        /// holds only a console logger.
        /// </summary>
        private KLPClient() 
        {
            Initialize();
			this.socketConditionManager = new SocketConditionManager (this);
			CompositeLogger compositeLogger = new CompositeLogger();
			compositeLogger.AddLogger (new ConsoleLogger ());
			logger = compositeLogger;

			this.eventQueue = new KLPEventQueue(KLPAttributes.KLPQueueSize);
        }

		public Logger Logger
		{
			get {
				return this.logger;
			}
		}

		public SocketConditionManager SocketConditionManager
		{
			get { return this.socketConditionManager; }
		}

        private bool SafeIsSendQueueEmpty
        {
            get
            {
                lock (sendQueueLock)
                {
                    return sendQueue.Count == 0;
                }
            }
        }

        public KLPEventCallback SafeEventCallback
        {
            set
            {
                lock (eventQueueLock)
                {
                    this.eventCallback = value;
                }
            }
        }

        /// <summary>
        /// When the client is collected, any remaining connection is closed with the graceful flag
        /// false.
        /// </summary>
        ~KLPClient()
	    {
            if (connectionManager != null)
            {
                this.connectionManager.TryClose(graceful: false);
            }
	    }

        #region private methods

	    private void Initialize()
	    {
            this.sequence = 0;
	    }

        /// <summary>
        /// True only for a parseable absolute URL that has the given scheme (compared
        /// case-insensitively), a non-empty host and a positive port. A URL with no port, in a
        /// scheme without a default port, gets Port -1 and is rejected. Parse failures are logged
        /// and return false.
        /// </summary>
        private bool IsProtocol(string url, string protocolScheme)
        {
            if (!string.IsNullOrEmpty (url)) {
				try
				{
					Uri uri = new Uri(url);

					if (uri.Scheme.Equals (protocolScheme, StringComparison.OrdinalIgnoreCase)
						&& uri.Host.Length > 0
						&& uri.Port > 0)
					{
						return true;
					}
				}
				catch(Exception)
				{
					this.Logger.Warning ("error occured when parsing url : " + url);
				}
			}

            return false; 
        }

		/// <summary>
		/// Every URL must pass. An empty array passes, but Connect(string[]) rejects an empty array
		/// before calling this.
		/// </summary>
		private bool IsProtocol(string[] urls, string protocolScheme)
		{
		    foreach (string url in urls)
		    {
		        if (!IsProtocol(url, protocolScheme))
		        {
		            return false;
		        }
		    }

		    return true;
		}
        
        #endregion

        #region public methods

		/// <summary>
		/// Level changes are ignored while the current level is Print, so a logger set to Print
		/// stays there.
		/// </summary>
		public void SetLogger(string logLevel)
		{
			if (this.logger.LogLevel != LogLevel.Print) {
				this.logger.LogLevel = LoggerUtil.ParseLogLevel (logLevel);
			}
		}

        /// <summary>
        /// Increases the write TCP packet size.
        /// </summary>
        /// <param name="size">size in byte</param>
        public void AddSentPacketSize(int size)
        {
            lock(statisticsLock)
            {
                sentPacketSize += size;
            }
        }

        /// <summary>
        /// Increases the read TCP packet size.
        /// </summary>
        /// <param name="size">size in byte</param>
        public void AddRecvPacketSize(int size)
        {
            lock(statisticsLock)
            {
                recvPacketSize += size;
            }
        }

	    public void Auth()
	    {
            Send(userInfo);
	    }

        /// <summary>
        /// Queues only while the socket condition reports established. Otherwise, and for null, it
        /// returns false and drops the message instead of holding it.
        /// </summary>
        public bool Send(IMessage message)
	    {
            if (message == null)
            {
                return false;
            }

            if (socketConditionManager.IsEstablished())
            {
	            lock (sendQueueLock)
	            {
		            sendQueue.Enqueue(message);
	            }
	            // Signals after the lock is released, so the SafelyGetMessage loop can dequeue
	            // without sitting out its 10 ms timeout.
	            klpSendEvent.Set ();
	            return true;
            }

            return false;
	    }

	    /// <summary>
	    /// May block first, because IsEventAvailable waits for a pop when the queue is full. The
	    /// callback runs on the pushing thread while eventQueueLock is held, so PopEvent calls on
	    /// other threads wait until the callback returns.
	    /// </summary>
	    public void PushEvent(KLPEvent klpEvent)
	    {
            if (IsEventAvailable() == false)
            {
                return;
            }

            lock(eventQueueLock)
            {
	            Logger.Trace(klpEvent.EventType + " pushed");
	            eventQueue.Enqueue(klpEvent);

	            if (eventCallback != null)
	            {
		            Logger.Trace(klpEvent.EventType + " callbacked");
		            eventCallback(klpEvent);
	            }
            }
	    }

        /// <summary>
        /// Reuses the current manager's scheme, so a client connected over WebSocket reconnects
        /// over WebSocket. It needs a prior Connect, since connectionManager is null until then.
        /// </summary>
        public void Reconnect(string ip, int port)
        {
		    this.Logger.Debug("Reconnecting... IP : " + ip + " Port : " + port);

            string url = ConvertIpToUrl(ip, port, this.connectionManager.CurrentScheme());
            this.connectionManager.TryReconnect(url);
        }

	    /// <summary>
	    /// Pulls the next message for sending. It waits up to 10 ms per pass, waking early when
	    /// Send signals, and returns null once the socket is idle or closing. During a graceful
	    /// close it still hands out queued messages and returns null only once the queue is empty.
	    /// </summary>
	    public IMessage SafelyGetMessage()
	    {
		    while (true)
		    {
                klpSendEvent.WaitOne(10);
                
                if (this.socketConditionManager.IsIdle())
                {
                    this.Logger.Debug("Socket is not connected to server");
                    return null;
                }
                else if (this.socketConditionManager.IsClosing())
                {
                    return null;
                }
                else if (SafeIsSendQueueEmpty == false)
                {
                    break;
                }
                else if (this.socketConditionManager.IsClosingGraceful())
                {
                    return null;
                }
		    }

            lock(sendQueueLock)
            {
                return sendQueue.Dequeue();
            }
	    }

        /// <summary>
        /// Returns at once when there is room. When the queue is full it waits, with no timeout,
        /// until PopEvent sets klpPopEvent.
        /// </summary>
        public bool IsEventAvailable()
        {
            bool isFull = false;
            lock(eventQueueLock)
            {
                isFull = eventQueue.IsFull;
                if (isFull)
                {
                    // A pop before the queue filled left the signal set; only a later pop counts.
                    klpPopEvent.Reset();
                }
            }
            return isFull ? klpPopEvent.WaitOne() : true;
        }

		public static void ConvertUrlToIp(string url, out string ip, out int port)
		{
			try {
				Uri uri = new Uri(url);
				ip = uri.Host;
				port = uri.Port;
			} catch (Exception ex) {
				throw ex;
			}

			return;
		}

		public static string ConvertIpToUrl(string ip, int port, string protocolScheme)
		{
		    return string.Format("{0}://{1}:{2}", protocolScheme, ip, port);
		}

		public static string[] ConvertIpsToUrls(string[] ips, int port, string protocolScheme)
		{
		    string[] urls = new string[ips.Length];
		    for (int i = 0; i < ips.Length; i++)
		    {
		        urls[i] = ConvertIpToUrl(ips[i], port, protocolScheme);
		    }

		    return urls;
		}
        #endregion

        #region public methods

		public static IKLPClient CreateClient()
		{
			return new KLPClient();
		}

		/// <summary>
		/// The ip/port overloads always use the TCP scheme; a WebSocket connection needs one of the
		/// URL overloads.
		/// </summary>
		public bool Connect(string ip, int port)
		{
		    return Connect(ConvertIpToUrl(ip, port, TcpSocketConnectionManager.Scheme()));
		}
	    public bool Connect(string[] ipList, int port)
	    {
	        return Connect(ConvertIpsToUrls(ipList, port, TcpSocketConnectionManager.Scheme()));
	    }

		/// <summary>
		/// Allowed only from the idle state. A new connection manager replaces any earlier one,
		/// chosen by whether the URL validates as the TCP scheme or the WebSocket scheme.
		/// </summary>
		public bool Connect(string url)
		{
            if (this.socketConditionManager.IsIdle() == false)
            {
                this.Logger.Error("Can't try to connect. Client is not Idle state");
                return false;
            }

            if (IsProtocol(url, TcpSocketConnectionManager.Scheme()))
            {
                this.connectionManager = new TcpSocketConnectionManager(this.socketConditionManager, this);
                return this.connectionManager.TryConnect(url);
            }
            else if (IsProtocol(url, WebSocketConnectionManager.Scheme()))
            {
                this.connectionManager = new WebSocketConnectionManager(this.socketConditionManager, this);
                return this.connectionManager.TryConnect(url);
            }

		    logger.Error("url is invalid");
            return false;
		}

	    public bool Connect(string[] urls)
	    {
		    if (urls.Length == 0)
		    {
                this.logger.Error("url is empty");
			    return false;
		    }

            if (this.socketConditionManager.IsIdle() == false)
            {
                this.Logger.Error("Can't try to connect. Client is not Idle state");
                return false;
            }

            // All URLs must share one scheme; a mixed list fails both checks and is rejected.
            if (IsProtocol(urls, TcpSocketConnectionManager.Scheme()))
            {
                this.connectionManager = new TcpSocketConnectionManager(this.socketConditionManager, this);
                return this.connectionManager.TryConnect(urls);
            }
            else if (IsProtocol(urls, WebSocketConnectionManager.Scheme()))
            {
                this.connectionManager = new WebSocketConnectionManager(this.socketConditionManager, this);
                return this.connectionManager.TryConnect(urls);
            }

            this.logger.Error("urls is invalid");
            return false;
	    }

		/// <summary>
		/// A login request is stored before sending, so it is kept even when Send refuses it
		/// because the connection is not established.
		/// </summary>
		public bool Send(IRequest request)
	    {
			if (request != null && request.MessageType == ReqMessageType.ReqLogin)
			{
                this.logger.Trace("Store user login info for reconnecting");
				this.userInfo = request as ReqLogin;
			}

	        return Send((IMessage) request);
	    }
	    
		/// <summary>
		/// Sets klpPopEvent even when nothing was dequeued, which releases a PushEvent waiting on a
		/// full queue. Returns null when no event was dequeued.
		/// </summary>
		public IKLPEvent PopEvent()
	    {
            IKLPEvent klpEvent;
            lock(eventQueueLock)
            {
	            klpEvent = eventQueue.Dequeue();

	            if (klpEvent != null)
		        {
                    if (klpEvent.EventType == KLPEventType.RecvMessage && klpEvent.Message != null)
                    {
                        this.logger.Trace("poped Event :" + klpEvent.Message.MessageType);
                    }
                    else
                    {
                        this.logger.Trace("poped Event :" + klpEvent.EventType);
                    }
	            }
            }
	        this.klpPopEvent.Set();
            
	        if (klpEvent == null)
	        {
		        return null;
	        }

            return klpEvent;
	    }

        /// <summary>
        /// The graceful flag is passed through as the close flag. Before any Connect there is no
        /// manager, and the call only logs.
        /// </summary>
        public void Close(bool graceful)
        {
			this.Logger.Info("Client requested close");
            if (this.connectionManager != null)
            {
                this.connectionManager.TryClose(graceful: graceful);
            }
        }

		/// <summary>
		/// Sets the sleep time and queues the pause message. It then checks the send queue about
		/// every 300 ms (at roughly 0, 300, 600 and 900 ms) and stops as soon as the queue is
		/// empty. Past 1000 ms it returns even if messages are still queued.
		/// </summary>
		public void Pause(double pingAliveSeconds)
		{
			this.Logger.Info ("Pause with : " + pingAliveSeconds);
			this.socketConditionManager.SetSleepTime (pingAliveSeconds);

			PauseResumeSender.SendPause (pingAliveSeconds, this);
			DateTime startTime = DateTime.Now;
			while (Utils.IsExpiredMilliSecondsFromNow(startTime, PAUSE_SEND_WAIT_LIMIT) == false)
			{
				if (SafeIsSendQueueEmpty == true) 
				{
					break;
				}

				Thread.Sleep(300);
			}
		}

		/// <summary>
		/// Clears the event callback, so after Resume events reach the app only through PopEvent.
		/// </summary>
		public void Resume()
		{
			this.socketConditionManager.WakeUp ();
			PauseResumeSender.SendResume (this);

            SafeEventCallback = null;
		}
	    #endregion
    }
}
