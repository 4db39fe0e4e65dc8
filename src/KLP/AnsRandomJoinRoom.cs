/*
 * User-gateway answer to a random join-room request; like the direct join answer it reports the
 * category and room IDs, the Result and a contents error code.
 */
namespace KLP
{
	public class AnsRandomJoinRoom : AnsGateway
	{
		private CategoryID categoryID;
		private RoomID roomID;

		public AnsRandomJoinRoom() : base(AnsMessageType.AnsRandomJoinRoom) { }

		/* ...Properties */
		public CategoryID CategoryID { get { return this.categoryID; } set { this.categoryID = value; } }
		public RoomID     RoomID     { get { return this.roomID; } set { this.roomID = value; } }
		
		public ContentsErrorCode ContentsErrorCode { get; set; }
	}
}
