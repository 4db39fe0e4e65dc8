using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.client_to_friends
{
	/// <summary>
	/// &lt;pre&gt;
	/// klp::_friendsコンテンツ扱う共通メッセージタイプ
	/// Forward::friends_gwから受け取ります
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// フレンド一覧に対する全ユーザの場所受取要求
		/// </summary>
		kReqUserLocations = 1,
		/// <summary>
		/// フレンド一覧に対するオンラインのユーザの位置受取要求
		/// </summary>
		kReqFriendLocations = 2,
		/// <summary>
		/// 指定したユーザのフレンド情報更新要求
		/// </summary>
		kReqUpdateFriends = 3,
		/// <summary>
		/// フレンド登録要求
		/// </summary>
		kReqAddFriends = 4,
		/// <summary>
		/// フレンド削除要求
		/// </summary>
		kReqRemoveFriends = 5,
	}

}
