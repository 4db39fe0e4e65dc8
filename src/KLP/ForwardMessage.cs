/*
 * A private client-to-gateway message that wraps a contents buffer together with a numeric server
 * type. The category and message type are fixed in the constructor and read-only afterwards. The
 * request key, the buffer and the server type are set by the caller.
 */
using System;

namespace KLP
{
    public class ForwardMessage : IMessage, IPrivateMessage
    {
	    #region PrivatePropertys
	    private MessageCategory messageCategory;
	    private PrivateMessageType messageType;
	    private RequestKey requestKey;
	    #endregion PrivatePropertys
	
	    public ForwardMessage()
	    {
		    this.messageCategory = MessageCategory.ClientToUserGateway;
		    this.messageType = PrivateMessageType.ForwardMessage;
	    }

	    public PrivateMessageType MessageType
	    {
		    get { return this.messageType; }
	    }
	    public MessageCategory Category
	    {
		    get { return this.messageCategory; }
	    }

	    public RequestKey Key
	    {
		    get { return this.requestKey; }
		    set { this.requestKey = value; }
	    }

        public Buffer ContentsMessage 
        {
            get;
            set;
        }

        public Int32 ServerType 
        {
            get;
            set;
        }
    }
}
