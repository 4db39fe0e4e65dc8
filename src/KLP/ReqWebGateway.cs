/*
 * Base for requests sent to the web gateway. Its category is always client-to-web-gateway, and the
 * message type is fixed when it is constructed. It has a settable request key, which
 * RequestMessageConverter copies into the Thrift struct as an int.
 */
using System;

namespace KLP
{
    public class ReqWebGateway : IMessage, IRequest
    {
        private ReqMessageType MessageType_;
        public ReqMessageType MessageType { get { return this.MessageType_; } }

        private MessageCategory MessageCategory_;
        public MessageCategory Category { get { return MessageCategory.ClientToWebGateway; } }

        public ReqWebGateway(ReqMessageType Type)
        {
            this.MessageCategory_ = MessageCategory.ClientToWebGateway;
            this.MessageType_ = Type;
        }

        private RequestKey requestKey;
        public RequestKey Key
        {
            get { return this.requestKey; }
            set { this.requestKey = value; }
        }

    }
}
