using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.contents_to_contents
{
	/// <summary>
	/// &lt;pre&gt;
	/// contents间共通メッセージタイプ
	/// See::MsgForwardToObject
	///     ObjectType::kUser     -> do::contents_to_user::MsgForwardToUser
	///     ObjectType::kRoom     -> do::contents_to_room::MsgForwardToRoom
	///     ObjectType::kDiy      -> do::contents_to_diy::MsgForwardToDiy
	///
	/// See::MsgForwardToMessageChannel
	/// &lt;/pre&gt;
	/// </summary>
	public enum MessageType
	{
		kForwardToObject = 1,
		kForwardToMessagingChannel = 2,
	}

	/// <summary>
	/// &lt;pre&gt;
	/// オブジェクトタイプ
	/// &lt;/pre&gt;
	/// </summary>
	public enum ObjectType
	{
		kInvalid = 0,
		kUser = 1,
		kRoom = 2,
		kDiy = 3,
		kMax = 4,
	}

}
