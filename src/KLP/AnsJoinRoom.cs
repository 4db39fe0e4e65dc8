/*
 * User-gateway answer to a join-room request, holding the category and room IDs, the gateway
 * Result and a contents error code.
 */
namespace KLP
{
	public class AnsJoinRoom : AnsGateway
	{
		private CategoryID categoryID;
		private RoomID roomID;

		public AnsJoinRoom() : base(AnsMessageType.AnsJoinRoom) { }

		public CategoryID CategoryID { get { return this.categoryID; } set { this.categoryID = value; } }
		public RoomID     RoomID     { get { return this.roomID; } set { this.roomID     = value; } }
		
		public ContentsErrorCode ContentsErrorCode { get; set; }
	}
}
