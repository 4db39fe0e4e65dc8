/*
 * Tracks the lifecycle state of one client connection and runs a background thread that keeps it
 * alive. Activate starts the thread, marks the link Established and stamps the receipt time. The
 * thread polls every 10 ms. It sends a ping when both the last receipt and the last ping are older
 * than a third of the 13000 ms keep-alive timeout. While no sleep deadline is set, it closes the
 * client when nothing has been received within the timeout. When a deadline set by SetSleepTime
 * passes, it raises a logout event and closes. Alive and WakeUp push the receipt time forward, and
 * Deactivate joins the thread and resets every timer through Initialize.
 */
using System;
using System.Threading;

namespace KLP
{
    public class SocketConditionManager 
    {
        private enum SocketConditionState
        {
            Idle = 0,
            Connecting,
            Established,
            WaitClose,
            Reconnect,
            ClosingGraceful,
            Closing
        }

        /// <summary>
        /// Read and written only through ThreadSafeState, under stateLock, by both callers and the
        /// polling thread.
        /// </summary>
        private SocketConditionState state;
        private object stateLock = new object();
        private object timeCheckThreadLock = new object();

        private DateTime lastDataReceivedTime;
        private DateTime lastPingSentTime;
        private Thread timeCheckThread = null;
        /// <summary>
        /// Set true while the polling thread runs and false when it exits, so Deactivate only joins
        /// a thread that is running.
        /// </summary>
        private bool timeCheckJoinable = false;
        /// <summary>
        /// Keep-alive timeout in milliseconds; pingPeriod is derived from it by UpdatePingPeriod.
        /// </summary>
        private long keepAliveTimeOut = 13000;
        private long pingPeriod;
        /// <summary>
        /// Incremented before each ping is sent, so the first ping carries key 1.
        /// </summary>
        private RequestKey key = 0;
        private object dataLock = new object();

        /// <summary>
        /// Deadline after which the polling thread ends the session. MaxValue means no deadline,
        /// and only then does the keep-alive disconnect check run.
        /// </summary>
        private DateTime sleepTime;

        private KLPClient client;

        /// <summary>
        /// Initialize runs before client is assigned; Initialize itself never touches client.
        /// </summary>
        public SocketConditionManager(KLPClient baseClient)
        {
            this.Initialize();
            this.client = baseClient;
        }
        
        private bool SafeTimeCheckJoinable
        {
            get
            {
                lock (timeCheckThreadLock)
                {
                    return timeCheckJoinable;
                }
            }

            set
            {
                lock (timeCheckThreadLock)
                {
                    timeCheckJoinable = value;
                }
            }
        }

        private SocketConditionState ThreadSafeState
        {
            get
            {
                lock (stateLock)
                {
                    return state;
                }
            }

            set
            {
                lock (stateLock)
                {
                    state = value;
                }
            }
        }

        public bool IsIdle()
        {
            return (ThreadSafeState == SocketConditionState.Idle);
        }

        public bool IsConnecting()
        {
            return (ThreadSafeState == SocketConditionState.Connecting);
        }
        
        public bool IsEstablished()
        {
            return (ThreadSafeState == SocketConditionState.Established);
        }

        public bool IsClosing()
        {
            return (ThreadSafeState == SocketConditionState.Closing);
        }

        public bool IsClosingGraceful()
        {
            return (ThreadSafeState == SocketConditionState.ClosingGraceful);
        }

        /// <summary>
        /// Returns the state to Idle and resets the receipt, ping and sleep timers. It is called
        /// from the constructor and from Deactivate.
        /// </summary>
        public void Initialize()
        {
            ThreadSafeState = SocketConditionState.Idle;
            lastDataReceivedTime = DateTime.MaxValue;
            lastPingSentTime = DateTime.MinValue;
            sleepTime = DateTime.MaxValue;

            UpdatePingPeriod();
        }

        /// <summary>
        /// Starts the polling thread, marks the link Established and stamps the receipt time, so
        /// the keep-alive counts from activation. If the thread fails to start, the error is logged
        /// as fatal and the state is not changed.
        /// </summary>
        public void Activate()
        {
            this.client.Logger.Trace("ConditionManager Activate");

            try
            {
                timeCheckThread = new Thread(this.TimeThreadRun);
                timeCheckThread.IsBackground = true;
                timeCheckThread.Priority = ThreadPriority.Lowest;
                timeCheckThread.Name = "KLPSockeConditionThread";
                timeCheckThread.Start();

                ThreadSafeState = SocketConditionState.Established;
                Alive();
            }
            catch (Exception e)
            {
                this.client.Logger.Fatal(e.ToString());
            }
        }

        /// <summary>
        /// Only records the closing mode. The polling thread stops by itself once it sees Closing;
        /// ClosingGraceful does not stop it.
        /// </summary>
        public void Deactivating(bool isGraceful)
        {
            if (isGraceful)
            {
                ThreadSafeState = SocketConditionState.ClosingGraceful;
            }
            else
            {
                ThreadSafeState = SocketConditionState.Closing;
            }
        }

        /// <summary>
        /// Joins only while the thread reports itself running. The thread's own catch block clears
        /// the flag before it calls this method, so it never joins itself.
        /// </summary>
        public void Deactivate()
        {
            this.client.Logger.Trace("ConditionManager Deactivate");

            if (timeCheckThread != null && SafeTimeCheckJoinable == true)
            {
                timeCheckThread.Join();
            }

            Initialize();
        }

        /// <summary>
        /// Stamps the receipt time under dataLock, which postpones both the next ping and the
        /// keep-alive disconnect.
        /// </summary>
        public void Alive()
        {
            lock (dataLock)
            {
                lastDataReceivedTime = DateTime.Now;
            }
        }

        /// <summary>
        /// aliveTime is in seconds. For example, SetSleepTime(30) ends the session 30 s later while
        /// Established, unless WakeUp runs first.
        /// </summary>
        public void SetSleepTime(double aliveTime)
        {
            sleepTime = DateTime.Now.AddSeconds(aliveTime);
        }

        /// <summary>
        /// Clears the sleep deadline and returns any non-idle state, including Closing or
        /// Reconnect, to Established. It then restamps the receipt time so the keep-alive restarts
        /// from now.
        /// </summary>
        public void WakeUp()
        {
            sleepTime = DateTime.MaxValue;

            if (!IsIdle())
            {
                ThreadSafeState = SocketConditionState.Established;
            }

            lastDataReceivedTime = DateTime.Now;
        }

        /// <summary>
        /// Answers with a pong that carries the given timestamp, but only while the link is
        /// Established.
        /// </summary>
        public void NotifyAliveToServer(long timeStamp)
        {
            if (ThreadSafeState == SocketConditionState.Established)
            {
                PingPongSender.SendPong(timeStamp, this.client);
                this.client.Logger.Trace("Send pong");
            }
        }

        /// <summary>
        /// Moves to Connecting only from Idle; any other state is left as it is.
        /// </summary>
        public void SetConnecting()
        {
            if (ThreadSafeState == SocketConditionState.Idle)
            {
                ThreadSafeState = SocketConditionState.Connecting;
            }
        }

        public void SetReconnect()
        {
            ThreadSafeState = SocketConditionState.Reconnect;
        }

        /// <summary>
        /// Polling loop. The sleep-deadline check runs first, so an expired deadline ends the
        /// session with a logout event even when the keep-alive would also fire. The disconnect
        /// check runs next, then a ping may be sent. The loop exits after either close, or when the
        /// state becomes Closing.
        /// </summary>
        private void TimeThreadRun()
        {
            try
            {
                SafeTimeCheckJoinable = true;

                while (true)
                {
                    Thread.Sleep(10);

                    if (HasToSleep())
                    {
                        this.client.Logger.Debug("exceed ping alive seconds");

                        // The logout is wrapped as a RecvMessage event and pushed onto the
                        // client's event queue before the connection closes.
                        var logoutMsg = new NtfLogout();
                        logoutMsg.Reason = RemoveUserReason.ReconnectTimeOut;
                        KLPEvent netEvent;
                        if (KLPEventFactory.MakeKLPEvent(KLPEventType.RecvMessage, logoutMsg, out netEvent))
                        {
                            this.client.PushEvent(netEvent);
                        }
                        else
                        {
                            this.client.Logger.Warning("failed to make logout event..");
                        }

                        this.client.Close(false);
                        break;
                    }

                    if (sleepTime == DateTime.MaxValue)
                    {
                        if (HasToDisconnect())
                        {
                            this.client.Logger.Debug("keepAliveTimeout");
                            this.client.Close(false);
                            break;
                        }
                    }

                    if (HasToSendPing())
                    {
                        // The ping time and key are updated before sending. With the 13000 ms
                        // timeout, pingPeriod is 4333 ms, so a silent link gets a ping about every
                        // 4.3 s and is closed after 13 s.
                        lastPingSentTime = DateTime.Now;
                        key = key + 1;
                        this.client.Logger.Trace("Ping key : " + (int)key);
                        PingPongSender.SendPing(key, 0, this.client);
                    }

                    if (ThreadSafeState == SocketConditionState.WaitClose)
                    {
                        continue;
                    }

                    if (ThreadSafeState == SocketConditionState.Closing)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                this.client.Logger.Fatal(e.ToString());
                // Cleared before Deactivate so that Deactivate skips the Join on this same thread.
                SafeTimeCheckJoinable = false;
                this.Deactivate();
            }
            finally
            {
                SafeTimeCheckJoinable = false;
            }
        }

        /// <summary>
        /// Sleep expiry only counts in the Established state; any other state holds it off.
        /// </summary>
        private bool HasToSleep()
        {
            if (Utils.IsExpiredMilliSecondsFromNow(sleepTime, 0) == true && 
                ThreadSafeState == SocketConditionState.Established)
            {
                return true;
            }

            return false;
        }

        private bool HasToDisconnect()
        {
            if (Utils.IsExpiredMilliSecondsFromNow(lastDataReceivedTime, keepAliveTimeOut) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both the last receipt and the last ping must be older than pingPeriod, which keeps pings
        /// at least pingPeriod apart.
        /// </summary>
        private bool HasToSendPing()
        {
            if (Utils.IsExpiredMilliSecondsFromNow(lastDataReceivedTime, pingPeriod) == true &&
                Utils.IsExpiredMilliSecondsFromNow(lastPingSentTime, pingPeriod) == true)
            {
                return true;
            }

            return false;
        }

        private void UpdatePingPeriod()
        {
            // Integer division: 13000 / 3 gives 4333.
            pingPeriod = keepAliveTimeOut / 3;
        }
    }
}
