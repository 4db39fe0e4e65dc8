namespace KLP
{
	public class AnsUpdateFriends : AnsFriends
	{
		private Error error;

		public AnsUpdateFriends() : base(AnsMessageType.AnsUpdateFriends) { }

		public Error Result { set { this.error = value; } }
	}
}
