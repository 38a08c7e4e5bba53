// Stand-in of the cloud account service, not the real service: see CloudServer.cs.
using System;
using System.IO;
using System.Threading;

namespace Stubs.Cloud
{
    public static class Program
    {
        /// <summary>
        /// CloudServer.exe port [data folder] (default: ./cloud-data)
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: CloudServer.exe <port> [data folder]");
                return 2;
            }

            string dataFolder = Path.GetFullPath(args.Length > 1 ? args[1] : "cloud-data");
            using (var server = new CloudServer(port, dataFolder))
            {
                server.Start();
                Console.WriteLine($"cloud service stand-in on {server.BaseAddress}, data in {dataFolder}");
                Thread.Sleep(Timeout.Infinite);
            }

            return 0;
        }
    }
}
