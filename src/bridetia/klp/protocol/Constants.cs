/*
 * Protocol version 1, and the integer codes 1 to 4 for the lobby, room, web gateway and friends
 * servers.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol {

  public static class Constants
  {
    public const int klp_protocol_version = 1;
    public const int kLobbyServer = 1;
    public const int kRoomServer = 2;
    public const int kWebGatewayServer = 3;
    public const int kFriendsServer = 4;
  }

}
