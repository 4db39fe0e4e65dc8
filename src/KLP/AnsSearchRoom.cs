/*
 * Lobby answer to a room search, shaped like the room info list: RoomInfos is converted from
 * Thrift Room_infos.
 */
using System.Collections.Generic;

namespace KLP
{
	public class AnsSearchRoom : AnsLobby
	{
		private List<RoomInfo> roomInfos;

		public AnsSearchRoom() : base(AnsMessageType.AnsSearchRoom) { }

		public List<RoomInfo> RoomInfos
		{
			get { return this.roomInfos; }
			set { this.roomInfos = value; }
		}
	}
}
