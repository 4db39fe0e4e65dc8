/*
 * Builds the events the client hands to the app. A KLPEvent carries a type plus, depending on the
 * type, a connection endpoint, an error code and text, or a received answer. KLPEventFactory
 * builds one from a type and an untyped extra object, casts that object according to the type, and
 * gives up when a required object is missing. The error setters sort an exception by rethrowing it
 * and catching it by type, so socket errors keep their socket error code.
 */
using System;

using System.Net.Sockets;

namespace KLP
{
    public class KLPEvent : IKLPEvent
	{
		/// <summary>
		/// Write-only; only SetConnectedEvent sets it, and there is no getter for it.
		/// </summary>
		private KLPConnected connected;
		private KLPEventType type;
		private KLPError error;
		private IAnswer message;

        public KLPEvent()
		{
		}

		#region properties

		public KLPConnected Connected
		{
            set { this.connected = value; }
		}

		public KLPEventType EventType
		{
			get { return this.type; }
			set { this.type = value; }
		}

		public KLPError Error
		{
			get { return this.error; }
            set { this.error = value; }
		}

		public IAnswer Message
		{
			get { return this.message; }
            set { this.message = value; }
		}

        #endregion

		#region set event methods

        public void SetConnectedEvent(string ip, int port)
	    {
		    KLPConnected connectedEvent;
            connectedEvent.host = ip;
            connectedEvent.port = port;

            Connected = connectedEvent;
            EventType = KLPEventType.Connected;
	    }

        public void SetDisconnectEvent()
        {
            EventType = KLPEventType.Disconnected;
        }

        public void SetMessage(IAnswer message)
        {
            EventType = KLPEventType.RecvMessage;
            Message = message;
        }

        /// <summary>
        /// Rethrows the exception to sort it by type: a SocketException keeps its ErrorCode, and
        /// any other exception is reported with code 1.
        /// </summary>
        public void SetErrorConnectEvent(Exception exception)
	    {
		    try
		    {
			    throw exception;
		    }
            catch (SocketException ex)
		    {
                SetError(KLPEventType.ErrorConnect, ex.ErrorCode, ex.Message);
		    }
		    catch (Exception ex)
            {
			    SetError(KLPEventType.ErrorConnect, 1, ex.Message);
		    }
	    }
	    
		/// <summary>
		/// Sorts the exception as SetErrorConnectEvent does: a SocketException keeps its ErrorCode,
		/// and any other exception is reported with code 1.
		/// </summary>
		public void SetErrorReceiveEvent(Exception exception)
        {
            try
            {
                throw exception;
            }
			catch (SocketException ex)
            {
				SetError(KLPEventType.ErrorRecv, ex.ErrorCode, ex.Message);
            }
			catch (Exception ex)
            {
				SetError(KLPEventType.ErrorRecv, 1, ex.Message);
            }
        }
	    
		/// <summary>
		/// Sorts the exception as in the receive case: a SocketException keeps its ErrorCode, and
		/// any other exception is reported with code 1.
		/// </summary>
		public void SetErrorSendEvent(Exception exception)
	    {
		    try
		    {
			    throw exception;
		    }
		    catch (SocketException ex)
		    {
			    SetError(KLPEventType.ErrorSend, ex.ErrorCode, ex.Message);
		    }
		    catch (Exception ex)
		    {
			    SetError(KLPEventType.ErrorSend, 1, ex.Message);
		    }
	    }

	    /// <summary>
	    /// The error and the event type are set together, so an error event always carries a code
	    /// and a message.
	    /// </summary>
	    private void SetError(KLPEventType eventType, int errorCode, string errorMsg)
	    {
		    KLPError err;
            err.code = errorCode;
            err.msg = errorMsg;

		    this.Error = err;
            this.EventType = eventType;
	    }

        #endregion
	}

    public static class KLPEventFactory
    {
        /// <summary>
        /// Returns false with klpEvent null for an unknown type, or when a type that needs
        /// extraInfo gets null; Disconnected needs no extraInfo. An extraInfo of the wrong class
        /// throws InvalidCastException from the casts below.
        /// </summary>
        public static bool MakeKLPEvent(KLPEventType type, object extraInfo, out KLPEvent klpEvent)
        {
            KLPEvent result = new KLPEvent();
            klpEvent = result;

            switch(type)
            {
            case KLPEventType.Connected:
                if(extraInfo == null)
                {
                    klpEvent = null;
                    return false;
                }
                // extraInfo must be an IPEndPoint; its address text and its port become the
                // connected host and port.
                System.Net.IPEndPoint ipEndPoint = (System.Net.IPEndPoint) extraInfo;
                result.SetConnectedEvent(ipEndPoint.Address.ToString(), ipEndPoint.Port);
                return true;
            case KLPEventType.Disconnected:
                result.SetDisconnectEvent();
                return true;
            case KLPEventType.RecvMessage:
                if(extraInfo == null)
                {
                    klpEvent = null;
                    return false;
                }
                IMessage recvMsg = (IMessage) extraInfo;
				// The 'as' cast gives null for a message that is not an IAnswer, so the event can
				// carry a null message. PopEvent then logs the event type instead of the message
				// type.
				result.SetMessage(recvMsg as IAnswer);
                return true;
            case KLPEventType.ErrorRecv:
                if(extraInfo == null)
                {
                    klpEvent = null;
                    return false;
                }
                result.SetErrorReceiveEvent((Exception) extraInfo);
                return true;
            case KLPEventType.ErrorSend:
                if(extraInfo == null)
                {
                    klpEvent = null;
                    return false;
                }
                result.SetErrorSendEvent((Exception) extraInfo);
                return true;
            case KLPEventType.ErrorConnect:
                if(extraInfo == null)
                {
                    klpEvent = null;
                    return false;
                }
                result.SetErrorConnectEvent((Exception) extraInfo);
                return true;
            default:
                klpEvent = null;
                return false;
            }
        }
    }
}
