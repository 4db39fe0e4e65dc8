/*
 * A room answer of type ForwardFromRoomContents that carries a contents buffer as a read-write
 * property.
 */
using System;

namespace KLP
{
    public class ForwardFromRoomContents : AnsRoom
    {
        #region PrivatePropertys
        #endregion PrivatePropertys
        public ForwardFromRoomContents() : base(AnsMessageType.ForwardFromRoomContents)
        {
        }


        public Buffer ContentsMessage 
        {
            get;
            set;
        }
    }
}
