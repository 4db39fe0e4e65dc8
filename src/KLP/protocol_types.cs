/*
 * Adds read-only properties to partial message classes so callers can read private fields
 * (_contentsMessage, _gsns, _roomIDs) that otherwise have no accessor. Each getter hands back its
 * field directly and makes no copy, and there are no setters.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace KLP
{
	/// <summary>
	/// extention on contents_to_lobby
	/// </summary>
	public partial class ForwardToLobbyContents : ReqLobby
	{
		public Buffer ContentsMessage
		{
			get
			{
				return this._contentsMessage;
			}
		}
	}

	/// <summary>
	/// ユーザロビー位置情報
	/// </summary>
	public partial class ReqUserLocations : ReqFriends
	{
		/// <summary>
		/// For a list-typed field, items added to or removed from the returned list change the
		/// message object itself.
		/// </summary>
		public System.Collections.Generic.List<GSN> Gsns
		{
			get
			{
				return this._gsns;
			}
		}
	}

	/// <summary>
	/// フレンド削除
	/// </summary>
	public partial class ReqRemoveFriends : ReqFriends
	{
		public System.Collections.Generic.List<GSN> Gsns
		{
			get
			{
				return this._gsns;
			}
		}
	}

	public partial class ReqRoomInfoList : ReqLobby
	{
		/// <summary>
		/// The room IDs are exposed as 64-bit longs.
		/// </summary>
		public System.Collections.Generic.List<long> RoomIDs
		{
			get
			{
				return this._roomIDs;
			}
		}
	}

	public partial class ReqUpdateFriends : ReqFriends
	{
		public System.Collections.Generic.List<GSN> Gsns
		{
			get
			{
				return this._gsns;
			}
		}
	}

}
