/*
 * Friends-service request of type ReqFriendLocations with no payload beyond the base fields.
 */
namespace KLP
{
public class ReqFriendLocations : ReqFriends
{
	public ReqFriendLocations()
		: base(ReqMessageType.ReqFriendLocations)
	{
	}
}

}
