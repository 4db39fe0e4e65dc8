/*
 * A room request of type ForwardToRoomContents that carries a contents buffer as a read-write
 * property.
 */
using System;

namespace KLP
{
    public class ForwardToRoomContents : ReqRoom
    {
        #region PrivatePropertys
        #endregion PrivatePropertys
        public ForwardToRoomContents() : base(ReqMessageType.ForwardToRoomContents)
        {
        }


        public Buffer ContentsMessage 
        {
            get;
            set;
        }
    }
}
