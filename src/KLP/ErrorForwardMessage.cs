/*
 * A gateway answer of type ErrorForwardMessage. It records the server type and the server's
 * message buffer through write-only setters, so nothing in this class reads them back.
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
	        set 
	        {
		        this.serverType = value;
		        
	        } 
        }

        public Buffer ServerMessage 
        { 
	        set 
	        {
		        this.serverMessage = value;
		        
	        } 
        }
    }
}
