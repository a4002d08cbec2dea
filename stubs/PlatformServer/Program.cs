// Stand-in for the platform's servers (not part of this project). Start:
//   mono PlatformServer.exe [protocol port, default 8501] [web port, default 80]
// It binds 127.0.0.1 only and reads data.txt and the web folder beside it.
using System;
using System.IO;
using System.Threading;

namespace PlatformServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 8501, args.Length > 1 ? int.Parse(args[1]) : 80);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts both servers on background threads once they listen.
        /// </summary>
        public static void Start(int tcpPort, int webPort)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Data data = Data.Load(Path.Combine(dir, "data.txt"));
            object gate = new object();
            Web web = new Web(data, gate, Path.Combine(dir, "web"));
            Server server = new Server(data, gate);
            web.Start(webPort);
            server.Start(tcpPort);
        }
    }
}
