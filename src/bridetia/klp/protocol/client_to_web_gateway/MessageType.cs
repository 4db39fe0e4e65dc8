using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.client_to_web_gateway
{
	/// <summary>
	/// &lt;pre&gt;
	/// web_gateway扱う[client -> klp]メッセージタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// ぴくまんのビジネスコンテンツ要求
		/// </summary>
		kReqBribevelBusinessContents = 1,
	}

}
