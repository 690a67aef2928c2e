using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests
{
    /// <summary>
    /// Starts the document server stand-in (stubs/CtxServer) on a free loopback port with its sample data, for one test
    /// class, and stops it afterwards.
    /// </summary>
    public sealed class CtxServerFixture : IDisposable
    {
        readonly Process server;

        public string WebRoot { get; private set; }

        public CtxServerFixture()
        {
            // The server is built beside the tests, in the same configuration: <repo>/stubs/CtxServer/bin/<config>/net48.
            DirectoryInfo net48 = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            string config = net48.Parent.Name;
            DirectoryInfo repo = net48;
            while (!File.Exists(Path.Combine(repo.FullName, "Enterprise.sln"))) repo = repo.Parent;
            string bin = Path.Combine(repo.FullName, "stubs", "CtxServer", "bin", config, "net48");

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "CtxServer.exe") + "\" " + port + " \"" + Path.Combine(bin, "sample-data.xml") + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            server = Process.Start(start);
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            if (line == null) throw new InvalidOperationException("CtxServer did not start.");
            // The server logs each call: keep reading, so its output never fills the pipe and blocks it.
            new Thread(() => { while (server.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            WebRoot = "http://127.0.0.1:" + port;
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            server.Dispose();
        }
    }
}
