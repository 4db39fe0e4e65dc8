/*
 * NtfLogout notification carrying one settable RemoveUserReason.
 */
namespace KLP
{
public class NtfLogout : NtfMessage
{
    public NtfLogout()
		:base(AnsMessageType.NtfLogout)
    {
    }
	
    public RemoveUserReason Reason
    {
        get;
        set;
    }
}

}
