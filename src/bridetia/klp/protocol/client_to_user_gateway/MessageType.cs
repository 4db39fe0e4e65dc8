/*
 * Numbers the message kinds a client sends to the user gateway, running 1 to 12 with no gaps.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.client_to_user_gateway
{
	/// <summary>
	/// &lt;pre&gt;
	/// user_gateway扱う[client -> klp]メッセージタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		kReqVersion = 1,
		kReqLogin = 2,
		kReqLogout = 3,
		kForwardMessage = 4,
		kPong = 5,
		kReqCreateAndJoinRoom = 6,
		kReqJoinRoom = 7,
		kReqRandomJoinRoom = 8,
		kReqLeaveRoom = 9,
		/// <summary>
		/// kPing is 10 and kPong is 5 here, unlike the gateway-to-client numbering.
		/// </summary>
		kPing = 10,
		kNtfPause = 11,
		kNtfResume = 12,
	}

}
