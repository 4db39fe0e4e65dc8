/*
 * User-gateway login answer whose ip and port come from the Thrift answer; when its Result code is
 * IncorrectServer, AnswerMessageConverter.IsPrivateMessage treats it as private.
 */
using System.Net.Sockets;

namespace KLP
{
	public class AnsLogin : AnsGateway
	{
		private GSN gsn;

		public AnsLogin() : base(AnsMessageType.AnsLogin) { }

		public GSN    GSN              { get { return this.gsn; } set { this.gsn = value; } }
		public string ip               { get; set; }
		public int    port             { get; set; }
		public string ContentResult    { get; set; }
	}
}
