/*
 * NtfNotice notification carrying one settable notice string.
 */
namespace KLP
{
public class NtfNotice : NtfMessage
{
    public NtfNotice()
		:base(AnsMessageType.NtfNotice)
    {
    }

    public string NoticeMessage
    {
        get;
        set;
    }

}

}
