/*
 * Lobby request for at most MaxRoomCount rooms in a category that match a search condition.
 */
namespace KLP
{
    public class ReqSearchRoom : ReqLobby
    {
        public ReqSearchRoom() 
            : base(ReqMessageType.ReqSearchRoom)
        {
        }

        public int MaxRoomCount { get; set; }

        public CategoryID CategoryID { get; set; }

        public string SearchCondition { get; set; }
    }
}
