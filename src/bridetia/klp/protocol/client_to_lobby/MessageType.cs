using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.client_to_lobby
{
	/// <summary>
	/// &lt;pre&gt;
	/// klp::_lobbyコンテンツ扱う共通メッセージタイプ
	/// Forward::lobby_gwから受け取ります
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		kReqCategoryList = 1,
		/// <summary>
		/// &lt;pre&gt;
		/// 絞込み条件指定によるルーム検索
		/// &lt;/pre&gt;
		/// </summary>
		kReqSearchRoom = 2,
		kReqRoomInfoList = 3,
		kForwardToLobbyContents = 4,
	}

}
