/*
 * Web-gateway answer holding a URL and a business-contents payload, which the converter
 * decompresses first when the Thrift answer is flagged Compressed.
 */
namespace KLP
{
	public class AnsBribevelBusinessContents : AnsWebGateway
	{
		public AnsBribevelBusinessContents() : base(AnsMessageType.AnsBribevelBusinessContents) { }

		public string URL { get; set; }
		public Buffer BusinessContentsMessage { get; set; }
	}
}
