/*
 * Holds the single message type that room contents send to a client, numbered 1.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.room_to_client
{
	/// <summary>
	/// &lt;pre&gt;
	/// klp::_roomコンテンツから扱う共通メッセージタイプ
	/// Forward::user_gwに隠蔽されたメッセージタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		kForwardFromRoomContents = 1,
	}

}
