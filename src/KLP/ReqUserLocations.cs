/*
 * Holds a list of GSN values for a request typed ReqUserLocations.
 */
using System.Collections.Generic;

namespace KLP
{
public partial class ReqUserLocations
{
	private List<GSN> _gsns;

	public ReqUserLocations(List<GSN> gsns)
		: base(ReqMessageType.ReqUserLocations)
	{
		this._gsns = gsns;
	}
}

}
