/*
 * Lobby answer listing rooms; the converter fills RoomInfos with KLPDataConverter output from the
 * Thrift Room_infos field.
 */
using System.Collections.Generic;

namespace KLP
{
	public class AnsRoomInfoList : AnsLobby
	{
		private List<RoomInfo> roomInfos;

		public AnsRoomInfoList() : base(AnsMessageType.AnsRoomInfoList) { }

		public List<RoomInfo> RoomInfos
		{
			get { return this.roomInfos; }
			set { this.roomInfos = value; }
		}
	}
}
