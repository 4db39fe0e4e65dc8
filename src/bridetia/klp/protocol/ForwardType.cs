#pragma warning disable 0108
namespace bridetia.klp.protocol
{
    public enum ForwardType
    {
        kMulticast  // N 대 N
    ,   kAnycast    // N 대 1
    }
}
#pragma warning restore 0108
