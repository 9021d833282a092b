namespace Examples.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using DomainServiceHost;

    /// <summary>Starts the domain-service stand-in on a free loopback port with its shipped data, and points SERVICE_BASE_URI at it.</summary>
    public sealed class HostFixture : IDisposable
    {
        private readonly NorthwindHost host;

        public HostFixture()
        {
            this.BaseUri = "http://localhost:" + FreePort() + "/";
            this.host = new NorthwindHost(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Northwind.xml"), this.BaseUri);
            this.host.Start();
            Environment.SetEnvironmentVariable("SERVICE_BASE_URI", this.BaseUri);
        }

        public string BaseUri { get; private set; }

        /// <summary>A loopback port that nothing listens on.</summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            this.host.Dispose();
        }
    }
}
