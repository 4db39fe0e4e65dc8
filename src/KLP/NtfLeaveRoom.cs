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
        set { reason = value; }
    }

    private RemoveUserReason reason;
}
}
