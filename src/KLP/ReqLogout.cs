/*
 * A gateway request with no fields beyond its ReqLogout message type.
 */
namespace KLP
{
public class ReqLogout : ReqGateway
{
    public ReqLogout()
        : base(ReqMessageType.ReqLogout)
    {
    }
}

}
