/*
 * User-gateway answer to a create-and-join-room request; the converter copies the category and
 * room IDs, the gateway Result and a separate contents error code into it.
 */
namespace KLP
{
	public class AnsCreateAndJoinRoom : AnsGateway
	{
		private CategoryID categoryID;
		private RoomID roomID;

		public AnsCreateAndJoinRoom() : base(AnsMessageType.AnsCreateAndJoinRoom) { }

		public CategoryID CategoryID { get { return this.categoryID; } set { this.categoryID = value; } }
		public RoomID     RoomID     { get { return this.roomID; } set { this.roomID = value; } }
		
		public ContentsErrorCode ContentsErrorCode { get; set; }
	}
}
