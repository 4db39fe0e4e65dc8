/*
 * NtfLeaveRoom notification that carries one settable RemoveUserReason.
 */
namespace KLP
{
public class NtfLeaveRoom : NtfMessage
{
    public NtfLeaveRoom()
        : base(AnsMessageType.NtfLeaveRoom)
    {
    }

    public RemoveUserReason Reason
    {
        get { return reason; }
        set { reason = value; }
    }

    private RemoveUserReason reason;
}
}
