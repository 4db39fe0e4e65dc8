/*
 * Friends answer to a remove-friends request, with its converted Error result.
 */
namespace KLP
{
	public class AnsRemoveFriends : AnsFriends
	{
		private Error error;

		public AnsRemoveFriends() : base(AnsMessageType.AnsRemoveFriends) { }

		public Error Result { get { return this.error; } set { this.error = value; } }
	}
}
