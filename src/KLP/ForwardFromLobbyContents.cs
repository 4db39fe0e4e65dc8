/*
 * A lobby answer of type ForwardFromLobbyContents that carries a contents buffer as a read-write
 * property.
 */
using System;

namespace KLP
{
    public class ForwardFromLobbyContents : AnsLobby
    {
        #region PrivatePropertys
        private Buffer contentsMessage;
        #endregion PrivatePropertys
        public ForwardFromLobbyContents() : base(AnsMessageType.ForwardFromLobbyContents)
        {
        }

        public Buffer ContentsMessage 
        { 
	        get { return this.contentsMessage; }
	        set 
	        {
		        this.contentsMessage = value;
		        
	        } 
        }
    }
}
