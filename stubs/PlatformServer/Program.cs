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
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Data data = Data.Load(Path.Combine(dir, "data.txt"));
            int tcpPort = args.Length > 0 ? int.Parse(args[0]) : 8501;
            int webPort = args.Length > 1 ? int.Parse(args[1]) : 80;
            object gate = new object();
            Web web = new Web(data, gate, Path.Combine(dir, "web"));
            new Thread(() => web.Listen(webPort)) { IsBackground = true }.Start();
            new Server(data, gate).Listen(tcpPort);
        }
    }
}
