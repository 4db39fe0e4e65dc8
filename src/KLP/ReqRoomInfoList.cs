/*
 * Holds a list of long room IDs for a request typed ReqRoomInfoList.
 */
using System.Collections.Generic;

namespace KLP
{
public partial class ReqRoomInfoList
{
	private List<long> _roomIDs;

	public ReqRoomInfoList(List<long> roomIDs)
		: base(ReqMessageType.ReqRoomInfoList)
	{
		this._roomIDs = roomIDs;
	}
}

}
