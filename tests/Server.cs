using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

// The platform server stand-in on a free loopback port, over a fresh copy of its data file.
public static class Server
{
	public static PlataformaServer Start()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		string data = Path.Combine(Path.GetTempPath(), "plataforma-" + Guid.NewGuid().ToString("N") + ".json");
		File.Copy(Path.Combine(AppContext.BaseDirectory, "plataforma.json"), data);
		PlataformaServer s = new PlataformaServer(data, port);
		s.Start();
		return s;
	}
}
