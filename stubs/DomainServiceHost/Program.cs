// Stand-in for the two web domain services: starts the host on its data file and prefix, and
// serves until stopped.
namespace DomainServiceHost
{
    using System;
    using System.IO;
    using System.Threading;

    public static class Program
    {
        private const string DefaultPrefix = "http://localhost:8731/";

        /// <summary>Arguments: the data file (default: Northwind.xml beside the host) and the prefix to listen on.</summary>
        public static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Northwind.xml");
            string prefix = args.Length > 1 ? args[1] : DefaultPrefix;
            using (NorthwindHost host = new NorthwindHost(dataFile, prefix))
            {
                host.Start();
                Console.WriteLine("Serving {0} on {1}", dataFile, prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
