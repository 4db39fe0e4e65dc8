namespace KLP
{
	public class AnsRandomJoinRoom : AnsGateway
	{
		private CategoryID categoryID;
		private RoomID roomID;

		public AnsRandomJoinRoom() : base(AnsMessageType.AnsRandomJoinRoom) { }

		/* ...Properties */
		public CategoryID CategoryID { set { this.categoryID = value; } }
		public RoomID     RoomID     { set { this.roomID = value; } }
		
		public ContentsErrorCode ContentsErrorCode { get; set; }
	}
}
