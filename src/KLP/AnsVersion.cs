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

		public SSN SSN { set { this.ssn = value; } }
		public int KLPProtocolVersion { set { this.klpProtocolVer = value; } }
		public int KLPServerVersion { set { this.klpServerVer = value; } }
		public int ContentsProtocolVersion { set { this.contentsProtocolVer = value; } }
		public int ContentsServerVersion { set { this.contentsServerVer = value; } }
	}
}
