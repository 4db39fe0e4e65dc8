using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.lobby_to_client
{
	/// <summary>
	/// &lt;pre&gt;
	/// klp::_lobbyコンテンツから扱う共通メッセージタイプ
	/// Forward::lobby_gwに隠蔽されたメッセージタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		kAnsCategoryList = 1,
		/// <summary>
		/// &lt;pre&gt;
		/// 絞込み条件指定によるルーム検索に対する応答
		/// &lt;/pre&gt;
		/// </summary>
		kAnsSearchRoom = 2,
		kAnsRoomInfoList = 3,
		kForwardFromLobbyContents = 4,
	}

}
