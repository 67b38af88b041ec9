// Stand-in for the game's platform server: command line `Plataforma <port> [dataFile]`, serves until killed.
using System;
using System.IO;
using System.Threading;

static class Program
{
	static int Main(string[] args)
	{
		int port;
		if (args.Length < 1 || !int.TryParse(args[0], out port) || port < 1 || port > 65535)
		{
			Console.Error.WriteLine("usage: Plataforma <port> [dataFile]");
			return 2;
		}
		string data = args.Length > 1 ? Path.GetFullPath(args[1]) : Path.Combine(AppContext.BaseDirectory, "plataforma.json");
		using (PlataformaServer server = new PlataformaServer(data, port))
		{
			server.Start();
			Console.WriteLine("Plataforma on " + server.Url + " with " + data);
			Thread.Sleep(Timeout.Infinite);
		}
		return 0;
	}
}
