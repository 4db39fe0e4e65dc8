/*
 * ReqAddFriends request to the friends service, carrying a settable list of GSN values.
 */
using System.Collections.Generic;

namespace KLP
{
public class ReqAddFriends : ReqFriends
{
	public ReqAddFriends()
		: base(ReqMessageType.ReqAddFriends)
	{
	}
	
	public List<GSN> Gsns { get; set; }

}

}
