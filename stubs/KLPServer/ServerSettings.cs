/*
 * Stand-in for the game's servers: the settings of one stand-in server, read from its arguments.
 */
using System;
using System.Collections.Generic;

namespace KLPServer
{
	public class ServerSettings
	{
		/// <summary>Port 0 lets the system pick one.</summary>
		public int TcpPort = 7001;
		public int WsPort = 7002;
		/// <summary>
		/// When set, every login is answered with IncorrectServer, this ip and the port of the
		/// client's transport.
		/// </summary>
		public string RedirectIp;
		public int RedirectTcpPort;
		public int RedirectWsPort;
		/// <summary>When set, sent as the client log level after each version answer.</summary>
		public string ClientLogLevel;
		/// <summary>When set, sent as a notice after each login.</summary>
		public string Notice;
		/// <summary>Seconds between the server's own pings; 0 sends none.</summary>
		public int PingIntervalSeconds = 0;
		/// <summary>Categories as id:title:max users, separated by commas.</summary>
		public string Categories = "1:Free:100,2:Versus:2";

		/// <summary>
		/// Reads --tcp, --ws, --redirect ip:tcp port:ws port, --log-level, --notice, --ping-interval and
		/// --categories.
		/// </summary>
		public static ServerSettings Parse(string[] args)
		{
			ServerSettings settings = new ServerSettings();
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				string value = args[i + 1];
				switch (args[i])
				{
					case "--tcp": settings.TcpPort = int.Parse(value); break;
					case "--ws": settings.WsPort = int.Parse(value); break;
					case "--redirect":
						string[] parts = value.Split(':');
						settings.RedirectIp = parts[0];
						settings.RedirectTcpPort = int.Parse(parts[1]);
						settings.RedirectWsPort = int.Parse(parts[2]);
						break;
					case "--log-level": settings.ClientLogLevel = value; break;
					case "--notice": settings.Notice = value; break;
					case "--ping-interval": settings.PingIntervalSeconds = int.Parse(value); break;
					case "--categories": settings.Categories = value; break;
					default: throw new ArgumentException("unknown setting " + args[i]);
				}
			}
			return settings;
		}
	}
}
