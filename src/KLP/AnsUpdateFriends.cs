/*
 * Friends answer to an update-friends request, with its converted Error result.
 */
namespace KLP
{
	public class AnsUpdateFriends : AnsFriends
	{
		private Error error;

		public AnsUpdateFriends() : base(AnsMessageType.AnsUpdateFriends) { }

		public Error Result { get { return this.error; } set { this.error = value; } }
	}
}
