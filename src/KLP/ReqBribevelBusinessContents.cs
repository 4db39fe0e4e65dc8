/*
 * Web-gateway request of type ReqBribevelBusinessContents, carrying a URL string and a Buffer
 * payload.
 */
using System;

namespace KLP
{
public class ReqBribevelBusinessContents : ReqWebGateway
{
    public ReqBribevelBusinessContents() : base(ReqMessageType.ReqBribevelBusinessContents)
    {
    }

    public string URL
    {
        get;
        set;
    }

    public Buffer BusineesContentsMessage
    {
        get;
        set;
    }
}
}
