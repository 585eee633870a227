// A stand-in for the hosted rewards API, for tests and tries: it stores what the client sends and
// serves it back, and applies none of the hosted service's rules. Start it with
//   dotnet run --project stubs/StandInApi -- --port 5080 --public-key KEY --private-key SECRET [--data FILE]
using System;
using System.Threading;

namespace StandInApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string port = "5080", publicKey = null, privateKey = null, data = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = args[i + 1]; break;
                    case "--public-key": publicKey = args[i + 1]; break;
                    case "--private-key": privateKey = args[i + 1]; break;
                    case "--data": data = args[i + 1]; break;
                    default: throw new ArgumentException("Unknown option " + args[i]);
                }
            }
            if (publicKey == null || privateKey == null)
            {
                Console.Error.WriteLine("usage: --port PORT --public-key KEY --private-key SECRET [--data FILE]");
                Environment.Exit(2);
            }

            var server = new StandInServer(publicKey, privateKey);
            if (data != null)
            {
                server.LoadFile(data);
            }
            server.Start(int.Parse(port));
            Console.WriteLine(server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
