/*
 * Holds a contents message buffer for a request typed ForwardToLobbyContents.
 */
namespace KLP
{
public partial class ForwardToLobbyContents
{
	private Buffer _contentsMessage;

	public ForwardToLobbyContents(Buffer contentsMessage)
		: base(ReqMessageType.ForwardToLobbyContents)
	{
		this._contentsMessage = contentsMessage;
	}
}

}
