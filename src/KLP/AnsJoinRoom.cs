namespace KLP
{
	public class AnsJoinRoom : AnsGateway
	{
		private CategoryID categoryID;
		private RoomID roomID;

		public AnsJoinRoom() : base(AnsMessageType.AnsJoinRoom) { }

		public CategoryID CategoryID { set { this.categoryID = value; } }
		public RoomID     RoomID     { set { this.roomID     = value; } }
		
		public ContentsErrorCode ContentsErrorCode { get; set; }
	}
}
