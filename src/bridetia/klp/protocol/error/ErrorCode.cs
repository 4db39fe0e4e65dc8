/*
 * Lists result codes for the protocol; note that success is 1, not 0.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace bridetia.klp.protocol.error
{
	/// <summary>
	/// &lt;pre&gt;
	/// エラーコード
	/// &lt;/pre&gt;
	/// </summary>
	public enum ErrorCode
	{
		kSuccess = 1,
		kInvalidVersion = 2,
		kUnknown = 3,
		kDuplicated = 4,
		kIncorrectServer = 5,
		kInvalidState = 6,
		kInvalidParameter = 7,
		kBribevelWeb = 8,
		kRejectByContents = 9,
		kErrorAuthContents = 10,
		/// <summary>
		/// kInternal starts a second block, 1000 to 1011, after the 1 to 10 block.
		/// kErrorInvalidState (1002) and kInvalidState (6) are different values.
		/// </summary>
		kInternal = 1000,
		kNoExistUser = 1001,
		kErrorInvalidState = 1002,
		kErrorInvalidParam = 1003,
		kParse = 1004,
		kSearchInvalidVersion = 1005,
		kAlreadyExist = 1006,
		kNotExist = 1007,
		kUnkownSsn = 1008,
		kErrorExistInLobby = 1009,
		kErrorNotExistInLobby = 1010,
		kErrorExistInRoom = 1011,
	}

}
