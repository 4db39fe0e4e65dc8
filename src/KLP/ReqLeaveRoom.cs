/*
 * User-gateway request of type ReqLeaveRoom with no payload.
 */
namespace KLP
{
public class ReqLeaveRoom : ReqGateway
{
    public ReqLeaveRoom()
        : base(ReqMessageType.ReqLeaveRoom)
    {
    }
}

}
