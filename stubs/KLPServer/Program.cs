/*
 * Stand-in for the game's servers: starts one stand-in server with the settings in its arguments,
 * bound to 127.0.0.1, and runs until Ctrl+C.
 */
using System;
using System.Threading;

namespace KLPServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Server server = new Server(ServerSettings.Parse(args), Console.WriteLine);
			server.Start();

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
			stop.WaitOne();
			server.Stop();
		}
	}
}
