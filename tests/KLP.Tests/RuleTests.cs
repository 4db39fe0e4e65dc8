/*
 * Checks three conversion paths in the client library: protocol errors mapped to app error codes,
 * logout and leave-room notifications keeping their reconnect-timeout reason, and raw frames
 * parsed or rejected by length and category.
 */
using KLP;
using Xunit;
using perr = bridetia.klp.protocol.error;
using kwg = bridetia.klp.protocol.user_gateway_to_client;

namespace KLP.Tests
{
	public class RuleTests
	{
		[Fact]
		public void ProtocolErrorsConvertByNameAndUnknownOnesBecomeInternal()
		{
			Error notExist = ErrorConverter.Convert(new perr.Error { Error_code = perr.ErrorCode.kNotExist, Error_string = "no room" });
			Assert.Equal(ErrorCode.NotExist, notExist.Code);
			Assert.Equal("no room", notExist.ErrorString);
			// A protocol code with no matching app code is expected to fall back to Internal.
			Assert.Equal(ErrorCode.Internal, ErrorConverter.Convert(new perr.Error { Error_code = perr.ErrorCode.kNoExistUser }).Code);
		}

		[Fact]
		public void KickReasonOfReconnectTimeoutReachesTheApp()
		{
			short category = (short)bridetia.klp.protocol.MessageCategory.kUserGatewayToClient;
			var logout = (NtfLogout)AnswerMessageConverter.ConvertToKLPMessage(new kwg.NtfLogout { Reason = bridetia.klp.protocol.RemoveUserReason.kReconnectTimeout }, category, (short)kwg.MessageType.kNtfLogout);
			var leave = (NtfLeaveRoom)AnswerMessageConverter.ConvertToKLPMessage(new kwg.NtfLeaveRoom { Reason = bridetia.klp.protocol.RemoveUserReason.kReconnectTimeout }, category, (short)kwg.MessageType.kNtfLeaveRoom);
			Assert.Equal(RemoveUserReason.ReconnectTimeOut, logout.Reason);
			Assert.Equal(RemoveUserReason.ReconnectTimeOut, leave.Reason);
		}

		[Fact]
		public void FramesTooShortOrOfUnknownTypeAreRefused()
		{
			// Three bytes cannot hold the category and type header, so deserializing yields null.
			Assert.Null(Datagram.Deserialize(new byte[] { 0, 2, 0 }, 3));
			// Four bytes are header only: 0,2 reads as category 2 and 0,11 as type 11, leaving an
			// empty body.
			Datagram empty = Datagram.Deserialize(new byte[] { 0, 2, 0, 11 }, 4);
			Assert.Equal(2, empty.Category);
			Assert.Equal(11, empty.Type);
			Assert.Empty(empty.GetBody());

			KLPClient client = (KLPClient)KLPClient.CreateClient();
			// Category 99 is unrecognized, so handling must return false and queue no event on the
			// client.
			byte[] unknown = Datagram.Serialize(new Datagram(99, 1, new byte[] { 0 }));
			Assert.False(MessageReceiver.MessageDeserializeAndHandle(client, unknown, unknown.Length));
			Assert.Null(client.PopEvent());
		}
	}
}
