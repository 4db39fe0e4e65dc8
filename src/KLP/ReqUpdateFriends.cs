/*
 * Holds a list of GSN values for a request typed ReqUpdateFriends.
 */
using System.Collections.Generic;

namespace KLP
{
public partial class ReqUpdateFriends
{
	private List<GSN> _gsns;

	public ReqUpdateFriends(List<GSN> gsns)
		: base(ReqMessageType.ReqUpdateFriends)
	{
		this._gsns = gsns;
	}
}

}
