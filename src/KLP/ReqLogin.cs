/*
 * User-gateway login request carrying an SSN, a MembershipType and a member info Buffer.
 */
using System;

namespace KLP
{
public class ReqLogin : ReqGateway
{
    public ReqLogin()
		: base(ReqMessageType.ReqLogin)
    {
    }

	public SSN SSN { get; set; }
    public MembershipType MembershipType { get; set; }
    public Buffer MemberInfo { get; set; }
}

}
