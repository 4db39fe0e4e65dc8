/*
 * Checks the wire framing without a server. A request is serialized and then unwrapped layer by
 * layer, and a hand-built answer frame is fed to MessageDeserializeAndHandle to come out as
 * exactly one event. The aliases name the generated namespaces for each direction between client,
 * user gateway and lobby.
 */
using System.IO;
using KLP;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;
using cug = bridetia.klp.protocol.client_to_user_gateway;
using ugc = bridetia.klp.protocol.user_gateway_to_client;
using clo = bridetia.klp.protocol.client_to_lobby;
using loc = bridetia.klp.protocol.lobby_to_client;

namespace KLP.Tests
{
	public class FrameTests
	{
		/// <summary>
		/// Decodes a datagram's body with the binary protocol over an input-only transport.
		/// </summary>
		private static T Read<T>(Datagram datagram) where T : TBase, new()
		{
			T message = new T();
			message.Read(new TBinaryProtocol(new TStreamTransport(new MemoryStream(datagram.GetBody()), null)));
			return message;
		}

		[Fact]
		public void RequestGoesOutWrappedAndAnswerFrameComesBackAsEvent()
		{
			// A lobby request leaves as a ForwardMessage to the user gateway naming the lobby
			// server, with the lobby request as a nested datagram inside.
			Datagram request = MessageSerializer.Serialize(new ReqCategoryList { Key = 7 });
			Assert.Equal((short)bridetia.klp.protocol.MessageCategory.kClientToUserGateway, request.Category);
			Assert.Equal((short)cug.MessageType.kForwardMessage, request.Type);
			cug.ForwardMessage forward = Read<cug.ForwardMessage>(request);
			Assert.Equal(bridetia.klp.protocol.Constants.kLobbyServer, forward.Server_type);
			Datagram inner = Datagram.Deserialize(forward.Enveloped_message, forward.Enveloped_message.Length);
			Assert.Equal((short)bridetia.klp.protocol.MessageCategory.kClientToLobby, inner.Category);
			Assert.Equal(7, Read<clo.ReqCategoryList>(inner).Request_key);

			// Builds the reverse path: a lobby answer is serialized into a datagram, nested in a
			// gateway ForwardMessage, then framed to bytes.
			loc.AnsCategoryList answer = new loc.AnsCategoryList();
			answer.Request_key = 7;
			answer.Result = new bridetia.klp.protocol.error.Error { Error_code = bridetia.klp.protocol.error.ErrorCode.kSuccess };
			answer.Categories = new System.Collections.Generic.List<loc.CategoryInfo> { new loc.CategoryInfo { Category_id = 2, Title = "Versus", Max_user_count = 4 } };
			ugc.ForwardMessage wrapped = new ugc.ForwardMessage();
			wrapped.Server_type = bridetia.klp.protocol.Constants.kLobbyServer;
			wrapped.Enveloped_message = Datagram.Serialize(Serializer.Serialize((short)bridetia.klp.protocol.MessageCategory.kLobbyToClient, (short)loc.MessageType.kAnsCategoryList, answer));
			Datagram frame = Serializer.Serialize((short)bridetia.klp.protocol.MessageCategory.kUserGatewayToClient, (short)ugc.MessageType.kForwardMessage, wrapped);
			Obfuscation.Obfuscate(frame.GetBody(), frame.GetBody().Length, 0, 3);
			byte[] bytes = Datagram.Serialize(frame);

			KLPClient client = (KLPClient)KLPClient.CreateClient();
			// The client was never connected; handling the bytes pushes exactly one RecvMessage
			// event, whose key 7, result and category come from the answer.
			Assert.True(MessageReceiver.MessageDeserializeAndHandle(client, bytes, bytes.Length));
			IKLPEvent popped = client.PopEvent();
			Assert.Equal(KLPEventType.RecvMessage, popped.EventType);
			AnsCategoryList list = Assert.IsType<AnsCategoryList>(popped.Message);
			Assert.Equal(7, (int)list.Key);
			Assert.Equal(ErrorCode.Success, list.Result.Code);
			Assert.Equal("Versus", Assert.Single(list.Categories).Title);
			Assert.Null(client.PopEvent());
		}
	}
}
