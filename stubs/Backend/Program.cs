// Stand-in for the warehouse backend: a console program that serves WindowsPack's calls on
// 127.0.0.1. Usage: mono Backend.exe [port]
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace Backend
{
    static class Program
    {
        static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(ConfigurationManager.AppSettings["Port"]);
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var server = new Server(Store.Load(seed), ConfigurationManager.AppSettings["PrivateKey"]);
            server.Start(port);
            Console.WriteLine("Backend stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
