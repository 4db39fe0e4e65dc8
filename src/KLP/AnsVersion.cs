/*
 * User-gateway version answer: the converter copies the SSN and the four version integers from the
 * Thrift fields Klp_protocol, Klp_server, Contents_protocol and Contents_server, alongside Key and
 * Result.
 */
namespace KLP
{
	public class AnsVersion : AnsGateway
	{
		private SSN ssn;
		private int klpProtocolVer;
		private int klpServerVer;
		private int contentsProtocolVer;
		private int contentsServerVer;

		public AnsVersion() : base(AnsMessageType.AnsVersion) { }

		/// <summary>
		/// Plain backing-field properties with no range checks, so any int the server sends is
		/// stored.
		/// </summary>
		public SSN SSN { get { return this.ssn; } set { this.ssn = value; } }
		public int KLPProtocolVersion { get { return this.klpProtocolVer; } set { this.klpProtocolVer = value; } }
		public int KLPServerVersion { get { return this.klpServerVer; } set { this.klpServerVer = value; } }
		public int ContentsProtocolVersion { get { return this.contentsProtocolVer; } set { this.contentsProtocolVer = value; } }
		public int ContentsServerVersion { get { return this.contentsServerVer; } set { this.contentsServerVer = value; } }
	}
}
