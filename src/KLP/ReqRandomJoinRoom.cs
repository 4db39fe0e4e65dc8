/*
 * Describes a request to the user gateway to join a random room in a category; the constructor
 * turns room auto-creation on.
 */
using System;

namespace KLP
{
    public class ReqRandomJoinRoom : ReqGateway
    {
        public ReqRandomJoinRoom() : base(ReqMessageType.ReqRandomJoinRoom)
        {
            this.AutoCreate = true;
        }

        public CategoryID CategoryID { get; set; }

        public Buffer UserInfo { get; set; }

        public string SearchCondition { get; set; }

        public Buffer RoomOption { get; set; }

        public bool AutoCreate { get; set; }
    }
}
