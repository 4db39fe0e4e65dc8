/*
 * Friends-server answer to an add-friends request, carrying its converted Error result.
 */
namespace KLP
{
	public class AnsAddFriends : AnsFriends
	{
		public AnsAddFriends() : base(AnsMessageType.AnsAddFriends) { }

		public Error Result { get; set; }
	}
}
