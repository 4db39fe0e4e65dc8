/*
 * NtfLoginComplete notification carrying whether the user is attached, the user location and a
 * session info Buffer.
 */
using System;

namespace KLP
{

public class NtfLoginComplete : NtfMessage
{
    public NtfLoginComplete()
		:base(AnsMessageType.NtfLoginComplete)
    {
    }

    public bool IsAttached
    {
        get;
        set;
    }

    public UserLocation UserLocation
    {
        get;
        set;
    }

	public Buffer SessionInfo
    {
        get;
        set;
    }
}

}
