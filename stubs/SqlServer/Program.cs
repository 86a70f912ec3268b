// Stand-in for SQL Server (none can be had here): speaks just the TDS that Mono's SqlClient sends for
// this program and hands the statements to the SQLite-backed engine. Usage: SqlServerStandIn <port> <dataFolder>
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
                Console.Error.WriteLine("usage: SqlServerStandIn <port> <dataFolder>");
                return 2;
            }
            var engine = new Engine(args[1]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            int spid = 50;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var server = new TdsServer(engine, client, (ushort)Interlocked.Increment(ref spid));
                new Thread(server.Run) { IsBackground = true }.Start();
            }
        }
    }
}
