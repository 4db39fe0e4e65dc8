/*
 * A lobby answer of type ForwardFromLobbyContents. It stores a contents buffer through a
 * write-only setter and has no getter for it.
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
	        set 
	        {
		        this.contentsMessage = value;
		        
	        } 
        }
    }
}
