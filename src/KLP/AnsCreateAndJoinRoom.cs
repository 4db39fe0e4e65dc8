namespace KLP
{
	public class AnsCreateAndJoinRoom : AnsGateway
	{
		private CategoryID categoryID;
		private RoomID roomID;

		public AnsCreateAndJoinRoom() : base(AnsMessageType.AnsCreateAndJoinRoom) { }

		public CategoryID CategoryID { set { this.categoryID = value; } }
		public RoomID     RoomID     { set { this.roomID = value; } }
		
		public ContentsErrorCode ContentsErrorCode { get; set; }
	}
}
