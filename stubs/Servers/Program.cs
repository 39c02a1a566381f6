// Stand-ins for the servers the game talks to: one sub-command each, bound to 127.0.0.1.
using System;
using System.Threading;

namespace BraveRix.Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 && args[0] == "fish" ? 18081 : 18080;
            for (int i = 1; i + 1 < args.Length; i++)
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
            if (args.Length > 0 && args[0] == "shop")
            {
                var shop = new ShopServer();
                for (int i = 1; i + 1 < args.Length; i++)
                    if (args[i] == "--set")
                        shop.Version[args[i + 1].Split('=')[0]] = args[i + 1].Substring(args[i + 1].IndexOf('=') + 1);
                shop.Start(port);
                Console.WriteLine("shop server at " + shop.Url + " (Ctrl+C stops)");
                Thread.Sleep(Timeout.Infinite);
            }
            if (args.Length > 0 && args[0] == "fish")
            {
                var fish = new FishServer();
                if (Array.IndexOf(args, "--match") > 0) fish.RoomType = 3;
                fish.Start(port);
                Console.WriteLine("fish server at 127.0.0.1:" + fish.Port + " (Ctrl+C stops)");
                Thread.Sleep(Timeout.Infinite);
            }
            Console.Error.WriteLine("usage: Servers shop [--port N] [--set VersionField=value]… | fish [--port N] [--match]");
            return 1;
        }
    }
}
