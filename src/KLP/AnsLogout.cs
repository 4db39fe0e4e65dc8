/*
 * User-gateway answer to a logout request, carrying only Key and Result.
 */
namespace KLP
{
	public class AnsLogout : AnsGateway
	{
		public AnsLogout() : base(AnsMessageType.AnsLogout) { }
	}
}
