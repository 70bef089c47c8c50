// Stand-in of the app's outside servers: starts StubServer on the given port with the given data file.
using System;
using System.Threading;

namespace ValreLix.Server
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: Server.exe PORT DATAFILE");
				return 2;
			}
			int port = int.Parse(args[0]);
			StubServer server = new StubServer(args[1]);
			server.Start(port);
			Console.WriteLine("Server listening on http://*:" + port + "/ (use http_proxy=http://127.0.0.1:" + port + "), data " + args[1]);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
