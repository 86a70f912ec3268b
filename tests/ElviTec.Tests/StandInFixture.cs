using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using ElviTec.Core.Shared;
using Xunit;

namespace ElviTec.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free loopback port with an empty data
    /// folder, and opens databases on it the way the start does.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        readonly Process server;
        readonly string dataFolder;
        public readonly int Port;

        public StandInFixture()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            dataFolder = Path.Combine(Path.GetTempPath(), "elvitec-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataFolder);

            string root = RepositoryRoot();
            string standIn = Directory.GetFiles(Path.Combine(root, "stubs", "SqlServer", "bin"), "SqlServerStandIn.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();

            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + standIn + "\" " + Port + " \"" + dataFolder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            if (line == null)
                throw new InvalidOperationException("the SQL Server stand-in did not start");
        }

        /// <summary>The checkout this file was compiled from: two folders above it.</summary>
        static string RepositoryRoot([CallerFilePath] string _thisFile = "")
        {
            return Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(_thisFile)));
        }

        /// <summary>Opens the catalog as the start does: the address from the settings, no integrated security.</summary>
        public ConnectionObject Open(string _catalog)
        {
            ConnectionObject connection = new ConnectionObject();
            connection.DataSource = "127.0.0.1," + Port;
            connection.InitialCatalog = _catalog;
            connection.IntegratedSecurity = false;
            connection.OpenConnection();
            return connection;
        }

        /// <summary>A new catalog, created by the start's database step.</summary>
        public ConnectionObject NewDatabase()
        {
            ConnectionObject connection = Open("T" + Guid.NewGuid().ToString("N"));
            ElviTec.Startup.Program.PrepareDatabase(connection);
            return connection;
        }

        public void Dispose()
        {
            try { server.Kill(); server.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(dataFolder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture> { }
}
