using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.web_gateway_to_client
{
	/// <summary>
	/// &lt;pre&gt;
	/// web_gatewayから扱う[klp -> client]メッセージタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// ぴくまんからのビジネスコンテンツの応答メッセージ
		/// </summary>
		kAnsBribevelBusinessContents = 1,
		/// <summary>
		/// ぴくまんのビジネスコンテンツの通知メッセージ
		/// </summary>
		kNtfBribevelBusinessContents = 2,
	}

}
