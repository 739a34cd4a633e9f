// Stand-in for the game's web server: the console program (--port N, --data path).
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = int.Parse(args[Array.IndexOf(args, "--port") + 1]);
			string data = File.ReadAllText(args[Array.IndexOf(args, "--data") + 1]);
			var server = new Server();
			server.Served += Console.WriteLine;
			port = server.Start(port, data);
			Console.WriteLine("GameServer listening on http://127.0.0.1:" + port + "/");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
