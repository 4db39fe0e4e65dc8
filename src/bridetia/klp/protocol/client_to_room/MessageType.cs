using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.client_to_room
{
	/// <summary>
	/// &lt;pre&gt;
	/// klp::_roomコンテンツ扱う共通メッセージタイプ
	/// Forward::lobby_gw / Forward::user_gwから受け取ります
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		kForwardToRoomContents = 1,
	}

}
