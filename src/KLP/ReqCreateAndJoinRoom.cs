/*
 * User-gateway request of type ReqCreateAndJoinRoom, carrying a CategoryID plus room option and
 * user info Buffers.
 */
using System;

namespace KLP
{

public class ReqCreateAndJoinRoom : ReqGateway
{
    public ReqCreateAndJoinRoom() : base(ReqMessageType.ReqCreateAndJoinRoom)
    {
    }

    public CategoryID CategoryID
    {
        get;
        set;
    }
    public Buffer RoomOption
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
