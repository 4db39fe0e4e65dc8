using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol
{
	/// <summary>
	/// &lt;pre&gt;
	/// klp共通定義
	/// &lt;/pre&gt;
	/// </summary>
	public enum UserLocationType
	{
		/// <summary>
		/// ロビーにいるユーザ
		/// </summary>
		kLobby = 1,
		/// <summary>
		/// ルームにいるユーザ
		/// </summary>
		kRoom = 2,
	}


	/// <summary>
	/// &lt;pre&gt;
	/// ユーザ退出の理由
	/// &lt;/pre&gt;
	/// </summary>
	public enum RemoveUserReason
	{
		/// <summary>
		/// &lt;pre&gt;
		/// 内部エラー 汎用
		/// &lt;/pre&gt;
		/// </summary>
		kInternal = 0,
		/// <summary>
		/// &lt;pre&gt;
		/// 内部エラー メッセージのシリアラズ失敗
		/// &lt;/pre&gt;
		/// </summary>
		kSerializeFail = 1,
		/// <summary>
		/// &lt;pre&gt;
		/// 再接続待ちタイムアウト
		/// &lt;/pre&gt;
		/// </summary>
		kReconnectTimeout = 2,
		/// <summary>
		/// &lt;pre&gt;
		/// ユーザからのリクエストにより
		/// &lt;/pre&gt;
		/// </summary>
		kFromUser = 3,
		/// <summary>
		/// &lt;pre&gt;
		/// 上位コンテンツからの要求により
		/// &lt;/pre&gt;
		/// </summary>
		kFromRoomContents = 4,
		/// <summary>
		/// &lt;pre&gt;
		/// 管理ツールからの要求により
		/// &lt;/pre&gt;
		/// </summary>
		kByPurgeRoom = 5,
		/// <summary>
		/// UserLogin時に重複ログインが発生し
		/// 重複元klpへRemoveUserを発行する
		/// BanList処理には追加しない
		/// </summary>
		kDuplicated = 6,
		/// <summary>
		/// &lt;pre&gt;
		/// 開発向けコンテンツ提供に利用するユーザ定義
		/// &lt;/pre&gt;
		/// </summary>
		kUserDefined_0 = 1000,
		kUserDefined_1 = 1001,
		kUserDefined_2 = 1002,
		kUserDefined_3 = 1003,
		kUserDefined_4 = 1004,
		kUserDefined_5 = 1005,
		kUserDefined_6 = 1006,
		kUserDefined_7 = 1007,
		kUserDefined_8 = 1008,
		kUserDefined_9 = 1009,
		kUserDefinedMax = 1009,
	}

}
