// Stand-in for SQL Server (not the real product): `SqlServerStandIn <port> <database-file>` listens
// on 127.0.0.1:<port> and serves each TDS connection on its own thread over one SQLite-backed Engine.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: SqlServerStandIn <port> <database-file>");
                return 2;
            }
            var engine = new Engine(args[1]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"listening on 127.0.0.1:{port}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(engine, client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(Engine engine, TcpClient client)
        {
            try
            {
                client.NoDelay = true;
                using (client)
                using (var session = engine.OpenSession())
                    new TdsServer(client.GetStream(), session).Run();
            }
            catch (Exception e) when (e is System.IO.IOException || e is SocketException || e is ObjectDisposedException)
            {
                // the client went away
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }
    }
}
