/*
 * A gateway answer of type ErrorForwardMessage. It carries the server type and the server's
 * message buffer as read-write properties.
 */
using System;

namespace KLP
{
    public class ErrorForwardMessage : AnsGateway
    {
        #region PrivatePropertys
        private Int32 serverType;
        private Buffer serverMessage;
        #endregion PrivatePropertys
        public ErrorForwardMessage() : base(AnsMessageType.ErrorForwardMessage)
        {
        }

        public Int32 ServerType 
        { 
	        get { return this.serverType; }
	        set 
	        {
		        this.serverType = value;
		        
	        } 
        }

        public Buffer ServerMessage 
        { 
	        get { return this.serverMessage; }
	        set 
	        {
		        this.serverMessage = value;
		        
	        } 
        }
    }
}
