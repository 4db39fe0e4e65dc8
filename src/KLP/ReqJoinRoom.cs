/*
 * User-gateway request of type ReqJoinRoom, carrying a RoomID and a user info Buffer.
 */
using System;

namespace KLP
{

public class ReqJoinRoom : ReqGateway
{
    public ReqJoinRoom()
        : base(ReqMessageType.ReqJoinRoom)
    {
    }

    public RoomID RoomID
    {
        get;
        set;
    }

    public Buffer UserInfo
    {
        get;
        set;
    }
}

}
