// Stands in for the game's login and game servers: the console program that runs them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        private const string Help = "arguments: [NETWORK_JSON] [--udp N] [--http PREFIX] [--tcp N] [--codes A,B,C]";

        // args[0]: optional path of the game's network setting (default src/Resources/network.json),
        // then optional --udp N --http PREFIX --tcp N --codes A,B,C overrides.
        public static int Main(string[] args)
        {
            string path = "src/Resources/network.json";
            int i = 0;
            if (args.Length > 0 && !args[0].StartsWith("--")) { path = args[0]; i = 1; }

            int udpPort = 18888, tcpPort = 18004;
            string httpPrefix = "http://127.0.0.1:18889/";
            List<string> codes = new List<string>();
            try
            {
                if (File.Exists(path))
                {
                    using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path));
                    JsonElement root = doc.RootElement, v;
                    if (root.TryGetProperty("loginServerPort", out v)) udpPort = v.GetInt32();
                    if (root.TryGetProperty("loginServerHttp", out v)) httpPrefix = v.GetString();
                    if (root.TryGetProperty("gameServerPort", out v)) tcpPort = v.GetInt32();
                    Console.WriteLine("network setting: " + Path.GetFullPath(path));
                }
                else
                {
                    Console.WriteLine("no network setting at " + Path.GetFullPath(path) + ", using the defaults");
                }
                for (; i < args.Length; i += 2)
                {
                    if (i + 1 >= args.Length) throw new ArgumentException(args[i] + " needs a value");
                    string value = args[i + 1];
                    switch (args[i])
                    {
                        case "--udp": udpPort = int.Parse(value); break;
                        case "--http": httpPrefix = value; break;
                        case "--tcp": tcpPort = int.Parse(value); break;
                        case "--codes": codes.AddRange(value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)); break;
                        default: throw new ArgumentException("unknown argument " + args[i]);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Help);
                return 2;
            }

            using StandInServer server = new StandInServer(udpPort, httpPrefix, tcpPort, codes);
            try
            {
                server.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot listen: " + e.Message);
                return 1;
            }
            Console.WriteLine("activation codes: " + (codes.Count == 0 ? "off" : string.Join(",", codes)));
            Console.WriteLine("commands: push TYPE | ban ACCOUNT SECONDS | kick CODE | drop | quit");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                server.Command(line);
                if (server.IsStopped) return 0;
            }
            // End of input: keep serving until the process is killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
