// Stand-in for the game's ranking server, which is not part of these scripts.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8650;
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            RankServer server = new RankServer(port);
            server.Log = Console.WriteLine;
            server.Start();
            Console.WriteLine("ranking server on http://127.0.0.1:" + port + "/");
            // Reads "quit" from standard input; end of input does not stop the server, Ctrl+C does.
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "quit")
                    {
                        stop.Set();
                    }
                }
            }) { IsBackground = true }.Start();
            stop.WaitOne();
            server.Stop();
        }
    }
}
