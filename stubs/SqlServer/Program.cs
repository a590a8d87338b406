// Stand-in for SQL Server: reads the settings file and accepts TDS connections on 127.0.0.1.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServer;

/// <summary>
/// Accepts TCP clients on loopback at SqlServer.Port and runs each connection as a Session on its
/// own background thread.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var settings = SettingsFile.Read(args.Length > 0 ? args[0] : "settings.ini");
        int port = int.Parse(settings["SqlServer.Port"]);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, settings).Run()) { IsBackground = true }.Start();
        }
    }
}
