/*
 * Holds a list of GSN values for a request typed ReqRemoveFriends.
 */
using System.Collections.Generic;

namespace KLP
{
public partial class ReqRemoveFriends
{
	private List<GSN> _gsns;

	public ReqRemoveFriends(List<GSN> gsns)
		: base(ReqMessageType.ReqRemoveFriends)
	{
		this._gsns = gsns;
	}
}

}
