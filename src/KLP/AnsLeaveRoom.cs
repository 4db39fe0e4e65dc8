/*
 * User-gateway answer to a leave-room request; it adds nothing beyond Key and Result.
 */
namespace KLP
{
	public class AnsLeaveRoom : AnsGateway
	{
		public AnsLeaveRoom() : base(AnsMessageType.AnsLeaveRoom) { }
	}
}
