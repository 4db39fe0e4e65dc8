/*
 * Lobby request of type ReqCategoryList with no payload beyond the base fields.
 */
namespace KLP
{
public class ReqCategoryList : ReqLobby
{
    public ReqCategoryList()
        : base(ReqMessageType.ReqCategoryList)
    {
    }
}

}
