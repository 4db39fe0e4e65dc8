/*
 * Numbers the message kinds the user gateway sends to a client, running 1 to 16 with no gaps.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.user_gateway_to_client
{
	/// <summary>
	/// &lt;pre&gt;
	/// user_gatewayから扱う[klp -> client]メッセージタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		kAnsVersion = 1,
		kAnsLogin = 2,
		kAnsLogout = 3,
		kErrorForwardMessage = 4,
		/// <summary>
		/// kPing is 5 and kPong is 16 here, the reverse of neither client-to-gateway value.
		/// </summary>
		kPing = 5,
		kAnsCreateAndJoinRoom = 6,
		kAnsJoinRoom = 7,
		kAnsRandomJoinRoom = 8,
		kAnsLeaveRoom = 9,
		kNtfLeaveRoom = 10,
		kNtfLogout = 11,
		kForwardMessage = 12,
		kNtfLoginComplete = 13,
		kNtfNotice = 14,
		kNtfClientNetLibConfig = 15,
		kPong = 16,
	}

}
