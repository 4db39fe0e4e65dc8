/*
 * A contents answer of type ForwardFromObject that pairs the sending object's id with its message
 * buffer.
 */
using System;

namespace KLP
{
    public class ForwardFromObject : AnsContents
    {
        #region PrivatePropertys
        #endregion PrivatePropertys
        public ForwardFromObject() : base(AnsMessageType.ForwardFromObject)
        {
        }


        public ObjectId Source 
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
