/*
 * Web-gateway answer of type NtfBribevelBusinessContents whose only payload is a Buffer held in a
 * read-write property.
 */
using System;

namespace KLP
{

public class NtfBribevelBusinessContents : AnsWebGateway
{
    public NtfBribevelBusinessContents()
        : base(AnsMessageType.NtfBribevelBusinessContents)
    {
    }

    public Buffer BusinessContentsMessage
    {
        get { return buffer; }
        set { buffer = value; }
    }

    private Buffer buffer;
}

}
