/*
 * A contents request of type ForwardToObject that pairs a destination object id with the message
 * buffer for it.
 */
using System;

namespace KLP
{
    public class ForwardToObject : ReqContents
    {
        #region PrivatePropertys
        #endregion PrivatePropertys
        public ForwardToObject() : base(ReqMessageType.ForwardToObject)
        {
        }


        public ObjectId Destination 
        {
            get;
            set;
        }

        public Buffer Message 
        {
            get;
            set;
        }
    }
}
