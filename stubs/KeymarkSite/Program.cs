// Stand-in for the Heat Pump Keymark web site: serves a folder laid out as the scan writes it.
using System;
using System.Threading;

namespace KeymarkSite
{
    public static class Program
    {
        /// <summary>
        /// KeymarkSite.exe port folder: serves the folder on http://127.0.0.1:port until killed.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("KeymarkSite.exe <port> <folder>");
                return 1;
            }

            var server = new KeymarkSiteServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine($"Keymark site on http://127.0.0.1:{args[0]}/ serving {args[1]}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
