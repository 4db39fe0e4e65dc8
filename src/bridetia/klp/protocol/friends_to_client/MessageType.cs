using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.friends_to_client
{
	/// <summary>
	/// &lt;pre&gt;
	/// klp::_friendsコンテンツから扱う共通メッセージタイプ
	/// Forward::friends_gwに隠蔽されたメッセージタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// フレンド一覧に対する全ユーザの場所受取要求に対する応答
		/// </summary>
		kAnsUserLocations = 1,
		/// <summary>
		/// フレンド一覧に対するオンラインのユーザの位置受取要求に対する応答
		/// </summary>
		kAnsFriendLocations = 2,
		/// <summary>
		/// 指定したユーザのフレンド情報更新要求に対する応答
		/// </summary>
		kAnsUpdateFriends = 3,
		/// <summary>
		/// フレンド登録要求に対する応答
		/// </summary>
		kAnsAddFriends = 4,
		/// <summary>
		/// フレンド削除要求に対する応答
		/// </summary>
		kAnsRemoveFriends = 5,
	}

}
