// Stands in for the game's login and game servers: UDP and HTTP login, the TCP game server, typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public class StandInServer : IDisposable
    {
        private const string ServerName = "本地测试服";
        private const string Announcement = "欢迎来到本地测试服！";
        private const string LoopbackIp = "127.0.0.1";
        private const string Usage = "usage: push TYPE | ban ACCOUNT SECONDS (-1 for ever, 0 lifts) | kick CODE | drop | quit";

        private sealed class GameConnection
        {
            public int Id;
            public Socket Socket;
            public string Role, Clan, Legion; // current names
            private readonly object sendLock = new object();

            public void Send(byte[] data)
            {
                try { lock (sendLock) Socket.Send(data); }
                catch (Exception) { } // the read loop sees the loss
            }
        }

        private readonly int udpPort;
        private readonly string httpPrefix;
        private int tcpPort;
        private readonly Accounts accounts;

        private readonly object gate = new object(); // guards everything below
        private readonly List<GameConnection> connections = new List<GameConnection>();
        private readonly List<string[]> renames = new List<string[]>(); // kind, old name, new name
        private readonly HashSet<string> namesInUse = new HashSet<string>(StringComparer.Ordinal);
        private int connectionCount, orderCount, sessionCount = 5000;
        private bool started, stopped;

        private Socket udp;
        private HttpListener http;
        private TcpListener tcp;

        public StandInServer(int udpPort, string httpPrefix, int tcpPort, IEnumerable<string> activationCodes)
        {
            this.udpPort = udpPort;
            this.httpPrefix = httpPrefix.EndsWith("/") ? httpPrefix : httpPrefix + "/";
            this.tcpPort = tcpPort;
            accounts = new Accounts(activationCodes);
        }

        internal bool IsStopped { get { lock (gate) return stopped; } }

        // Binds 127.0.0.1 only: UDP login port, HTTP login prefix, TCP game port.
        public void Start()
        {
            lock (gate)
            {
                if (started || stopped) throw new InvalidOperationException("the server was started already");
                started = true;
            }
            try
            {
                udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                udp.Bind(new IPEndPoint(IPAddress.Loopback, udpPort));
                tcp = new TcpListener(IPAddress.Loopback, tcpPort);
                tcp.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                tcp.Start();
                tcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
                http = new HttpListener();
                http.Prefixes.Add(httpPrefix);
                http.Start();
            }
            catch (Exception)
            {
                StopAll();
                throw;
            }
            Run(UdpLoop);
            Run(HttpLoop);
            Run(AcceptLoop);
            Log("listening on udp " + udp.LocalEndPoint + ", http " + httpPrefix + ", tcp " + tcp.LocalEndpoint);
            if (tcpPort > short.MaxValue)
                Log("warning: the game port " + tcpPort + " does not fit the int16 port field of the server list; the client will see " + (short)tcpPort);
        }

        // Same as the quit command.
        public void Stop()
        {
            string said = StopAll();
            if (said != null) Log(said);
        }

        public void Dispose()
        {
            Stop();
        }

        // ------------------------------------------------------------------ typed commands

        public string Command(string line)
        {
            string[] w = (line ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string cmd = w.Length > 0 ? w[0].ToLowerInvariant() : "";
            int n;
            string said;
            if (cmd == "push" && w.Length == 2 && int.TryParse(w[1], out n) && n >= short.MinValue && n <= ushort.MaxValue)
            {
                said = "push " + n + ": sent to " + SendToAll(Wire.Empty(n)) + " game connection(s)";
            }
            else if (cmd == "ban" && w.Length == 3 && int.TryParse(w[2], out n))
            {
                if (!accounts.Ban(w[1], n)) said = "ban: no account " + w[1];
                else if (n == 0) said = "ban " + w[1] + ": lifted";
                else if (n < 0) said = "ban " + w[1] + ": for ever";
                else said = "ban " + w[1] + ": for " + n + " s";
            }
            else if (cmd == "kick" && w.Length == 2 && int.TryParse(w[1], out n) && n >= short.MinValue && n <= short.MaxValue)
            {
                said = "kick " + n + ": sent 10004 to " + SendToAll(new PacketWriter().Short(n).ToMessage(10004)) + " game connection(s)";
            }
            else if (cmd == "drop" && w.Length == 1)
            {
                List<GameConnection> conns = TakeConnections();
                foreach (GameConnection c in conns)
                {
                    try { c.Socket.LingerState = new LingerOption(true, 0); } catch (Exception) { }
                    c.Socket.Close(); // linger 0: the peer sees a reset
                }
                said = "drop: reset " + conns.Count + " game connection(s), still listening";
            }
            else if (cmd == "quit" && w.Length == 1)
            {
                said = StopAll() ?? "quit: already stopped";
            }
            else
            {
                said = Usage;
            }
            Log(said);
            return said;
        }

        private string StopAll()
        {
            lock (gate)
            {
                if (stopped) return null;
                stopped = true;
            }
            try { if (udp != null) udp.Close(); } catch (Exception) { }
            try { if (http != null) { if (http.IsListening) http.Stop(); http.Close(); } } catch (Exception) { }
            try { if (tcp != null) tcp.Stop(); } catch (Exception) { }
            List<GameConnection> conns = TakeConnections();
            foreach (GameConnection c in conns)
            {
                try { c.Socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
                c.Socket.Close();
            }
            return "quit: closed " + conns.Count + " game connection(s), stopped listening";
        }

        private List<GameConnection> TakeConnections()
        {
            lock (gate)
            {
                List<GameConnection> conns = new List<GameConnection>(connections);
                connections.Clear();
                return conns;
            }
        }

        private int SendToAll(byte[] message)
        {
            List<GameConnection> conns;
            lock (gate) conns = new List<GameConnection>(connections);
            foreach (GameConnection c in conns) c.Send(message);
            return conns.Count;
        }

        private static void Log(string line)
        {
            Console.WriteLine(line);
        }

        private static void Run(ThreadStart loop)
        {
            new Thread(loop) { IsBackground = true }.Start();
        }

        // ------------------------------------------------------------------ login server, UDP

        private void UdpLoop()
        {
            byte[] buf = new byte[65536];
            while (!IsStopped)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try { n = udp.ReceiveFrom(buf, ref from); }
                catch (Exception) { continue; } // closed by Stop, or an ICMP error of an earlier send
                string who = "udp " + from;
                int len = Wire.LengthAt(buf, 0, n);
                if (len < Wire.HeaderSize || len != n)
                {
                    Log(who + ": bad header (length " + len + ", datagram " + n + " bytes), dropped");
                    continue;
                }
                byte[] data = new byte[n];
                Array.Copy(buf, data, n);
                PacketReader r = new PacketReader(data);
                byte[] reply;
                try { reply = LoginRequest(r, who); }
                catch (FormatException e) { Log(who + ": type " + r.Type + ": " + e.Message + ", no reply"); continue; }
                if (reply == null) continue;
                try { udp.SendTo(reply, from); } catch (Exception e) { Log(who + ": send failed: " + e.Message); }
            }
        }

        private byte[] LoginRequest(PacketReader r, string who)
        {
            string a, p;
            short result;
            LoginResult lr;
            switch (r.Type)
            {
                case 100:
                    a = r.Str(); p = r.Str(); r.Str();
                    result = accounts.Register(a, p);
                    Log(who + ": 100 register " + a + " -> " + result);
                    return new PacketWriter().Short(result).ToMessage(10100);
                case 101:
                    a = r.Str(); p = r.Str(); r.Str(); r.Str(); r.Str();
                    lr = accounts.Login(a, p);
                    Log(who + ": 101 login " + a + " -> " + LoginText(lr));
                    return LoginBody(lr);
                case 103:
                    {
                        a = r.Str(); string email = r.Str(); string phone = r.Str();
                        result = accounts.FindPassword(a, email, phone);
                        Log(who + ": 103 find password " + a + " -> " + result);
                        return new PacketWriter().Short(result).ToMessage(10103);
                    }
                case 104:
                    {
                        a = r.Str(); string old = r.Str(); p = r.Str(); string confirm = r.Str();
                        result = accounts.ChangePassword(a, old, p, confirm);
                        Log(who + ": 104 change password " + a + " -> " + result);
                        return new PacketWriter().Short(result).ToMessage(10104);
                    }
                case 105:
                    {
                        string phone = r.Str(); string email = r.Str();
                        result = accounts.Bind(phone, email);
                        Log(who + ": 105 binding phone '" + phone + "' email '" + email + "' -> " + result);
                        return new PacketWriter().Short(result).ToMessage(10105);
                    }
                case 106:
                    {
                        a = r.Str(); p = r.Str(); r.Str();
                        lr = accounts.QuickLogin(a, p);
                        Log(who + ": 106 quick login '" + a + "' -> " + LoginText(lr));
                        PacketWriter w = new PacketWriter().Short(lr.Result);
                        if (lr.Result == 0)
                        {
                            w.Str(lr.Account.Name).Str(lr.Account.Password).Int(1).Str(LoopbackIp).Short(tcpPort);
                            ServerList(w, true);
                            w.Str(lr.Account.Phone).Str(lr.Account.Email);
                        }
                        return w.ToMessage(10106);
                    }
                case 107:
                    {
                        a = r.Str(); p = r.Str();
                        result = accounts.ChangeQuickAccount(a, p);
                        Log(who + ": 107 change quick account to " + a + " -> " + result);
                        PacketWriter w = new PacketWriter().Short(result);
                        if (result == 0) w.Str(a).Str(p);
                        return w.ToMessage(10107);
                    }
                case 108:
                case 110:
                    {
                        int channel = r.Byte(); string s1 = r.Str(); r.Str(); r.Byte();
                        if (r.Type == 110) { r.Str(); r.Str(); r.Str(); }
                        lr = accounts.ChannelLogin(channel.ToString(), s1);
                        Log(who + ": " + r.Type + " channel login " + channel + "/" + s1 + " -> " + LoginText(lr));
                        return LoginBody(lr);
                    }
                case 109:
                    {
                        string code = r.Str();
                        lr = accounts.Activate(code);
                        Log(who + ": 109 activation code " + code + " -> " + LoginText(lr));
                        return LoginBody(lr);
                    }
                default:
                    Log(who + ": unknown type " + r.Type + " (body " + r.BodyLength + " bytes), no reply");
                    return null;
            }
        }

        private static string LoginText(LoginResult lr)
        {
            string s = lr.Result.ToString();
            if (lr.Account != null && lr.Result >= 0) s += " (" + lr.Account.Name + ")";
            if (lr.Result == -8) s += " (ban " + lr.Limit + ")";
            return s;
        }

        // 10101: short result, int last_server, server list, announcement, email, phone, ban seconds.
        // -4..-7 are just the short: the client reads nothing more then.
        private byte[] LoginBody(LoginResult lr)
        {
            PacketWriter w = new PacketWriter().Short(lr.Result);
            if (lr.Result <= -4 && lr.Result >= -7) return w.ToMessage(10101);
            w.Int(1);
            ServerList(w, lr.Result == 0);
            w.Str(Announcement);
            w.Str(lr.Account != null ? lr.Account.Email : "");
            w.Str(lr.Account != null ? lr.Account.Phone : "");
            w.Int(lr.Limit);
            return w.ToMessage(10101);
        }

        // short count, then {int id, str name, str ip, short port, byte status, byte type}.
        private void ServerList(PacketWriter w, bool withServer)
        {
            if (!withServer) { w.Short(0); return; }
            w.Short(1).Int(1).Str(ServerName).Str(LoopbackIp).Short(tcpPort).Byte(1).Byte(1);
        }

        // ------------------------------------------------------------------ login server, HTTP

        private void HttpLoop()
        {
            while (!IsStopped)
            {
                HttpListenerContext ctx;
                try { ctx = http.GetContext(); }
                catch (Exception) { if (IsStopped || !http.IsListening) return; continue; }
                ThreadPool.QueueUserWorkItem(_ => HttpRequest(ctx));
            }
        }

        private void HttpRequest(HttpListenerContext ctx)
        {
            string who = "http " + ctx.Request.RemoteEndPoint;
            int status = 200;
            string answer;
            try
            {
                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = sr.ReadToEnd();
                answer = HttpAnswer(body, who);
            }
            catch (Exception e)
            {
                status = 400;
                answer = "{\"error\":" + JsonSerializer.Serialize(e.Message) + "}";
                Log(who + ": " + ctx.Request.HttpMethod + " not understood (" + e.Message + "), 400");
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        private string HttpAnswer(string body, string who)
        {
            using JsonDocument doc = JsonDocument.Parse(body);
            JsonElement root = doc.RootElement;
            string method = root.GetProperty("method").GetString() ?? "";
            List<string> ps = new List<string>();
            JsonElement arr;
            if (root.TryGetProperty("params", out arr) && arr.ValueKind == JsonValueKind.Array)
                foreach (JsonElement e in arr.EnumerateArray())
                    ps.Add(e.ValueKind == JsonValueKind.String ? e.GetString() : e.ValueKind == JsonValueKind.Null ? "" : e.GetRawText());
            while (ps.Count < 7) ps.Add("");

            MemoryStream ms = new MemoryStream();
            using (Utf8JsonWriter j = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
            {
                j.WriteStartObject();
                j.WriteString("method", method);
                if (method == "register")
                {
                    short result = accounts.Register(ps[0], ps[1]);
                    Log(who + ": register " + ps[0] + " -> " + result);
                    j.WriteNumber("result", result);
                }
                else if (method == "login" || method == "login_channel")
                {
                    LoginResult lr = method == "login" ? accounts.Login(ps[0], ps[1]) : accounts.ChannelLogin(ps[0], ps[1]);
                    Log(who + ": " + method + " " + ps[0] + (method == "login" ? "" : "/" + ps[1]) + " -> " + LoginText(lr));
                    bool ok = lr.Result == 0;
                    j.WriteNumber("result", lr.Result);
                    j.WriteNumber("user_id", ok ? lr.Account.Id : 0);
                    j.WriteNumber("session", ok ? Interlocked.Increment(ref sessionCount) : 0);
                    j.WriteNumber("last_server", 1);
                    j.WriteStartArray("servers");
                    if (ok)
                    {
                        j.WriteStartArray();
                        j.WriteNumberValue(1);
                        j.WriteStringValue(ServerName);
                        j.WriteStringValue(LoopbackIp);
                        j.WriteNumberValue(tcpPort);
                        j.WriteNumberValue(1);
                        j.WriteNumberValue(1);
                        j.WriteEndArray();
                    }
                    j.WriteEndArray();
                    j.WriteString("gong_gao", Announcement);
                    j.WriteString("binding_email", lr.Account != null ? lr.Account.Email : "");
                    j.WriteString("binding_phone", lr.Account != null ? lr.Account.Phone : "");
                    j.WriteNumber("dongjie_shijian", lr.Limit);
                }
                else
                {
                    Log(who + ": unknown method '" + method + "', result -1");
                    j.WriteNumber("result", -1);
                }
                j.WriteEndObject();
            }
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        // ------------------------------------------------------------------ game server, TCP

        private void AcceptLoop()
        {
            while (!IsStopped)
            {
                Socket s;
                try { s = tcp.AcceptSocket(); }
                catch (Exception) { continue; } // Stop closed the listener: the loop ends
                GameConnection c = new GameConnection { Socket = s };
                lock (gate)
                {
                    if (stopped) { s.Close(); return; }
                    c.Id = ++connectionCount;
                    c.Role = "玩家" + c.Id;
                    c.Clan = "战队" + c.Id;
                    c.Legion = "军团" + c.Id;
                    namesInUse.Add(c.Role);
                    namesInUse.Add(c.Clan);
                    namesInUse.Add(c.Legion);
                    connections.Add(c);
                }
                s.NoDelay = true;
                Log("game connection " + c.Id + " from " + s.RemoteEndPoint);
                Run(() => ReadLoop(c));
            }
        }

        // Messages may arrive split over reads or several in one read.
        private void ReadLoop(GameConnection c)
        {
            string who = "game " + c.Id;
            byte[] buf = new byte[8192];
            int count = 0;
            string end = "closed by the client";
            try
            {
                while (true)
                {
                    if (count == buf.Length) Array.Resize(ref buf, buf.Length * 2);
                    int n = c.Socket.Receive(buf, count, buf.Length - count, SocketFlags.None);
                    if (n == 0) break;
                    count += n;
                    int start = 0;
                    while (true)
                    {
                        int len = Wire.LengthAt(buf, start, count);
                        if (len == -1) break;
                        if (len < Wire.HeaderSize || len > Wire.MaxMessage)
                        {
                            Log(who + ": bad header (length " + len + "), dropped " + (count - start) + " bytes");
                            start = count;
                            break;
                        }
                        if (count - start < len) break;
                        byte[] msg = new byte[len];
                        Array.Copy(buf, start, msg, 0, len);
                        start += len;
                        GameRequest(c, msg, who);
                    }
                    Array.Copy(buf, start, buf, 0, count - start);
                    count -= start;
                }
            }
            catch (Exception e)
            {
                end = "lost (" + e.Message + ")";
            }
            bool wasOpen;
            lock (gate) wasOpen = connections.Remove(c);
            if (wasOpen)
            {
                c.Socket.Close();
                Log(who + ": " + end);
            }
        }

        private void GameRequest(GameConnection c, byte[] data, string who)
        {
            PacketReader r = new PacketReader(data);
            byte[] reply;
            try { reply = GameReply(c, r, who); }
            catch (FormatException e) { Log(who + ": type " + r.Type + ": " + e.Message + ", no reply"); return; }
            if (reply != null) c.Send(reply);
        }

        private byte[] GameReply(GameConnection c, PacketReader r, string who)
        {
            switch (r.Type)
            {
                case 1:
                    Log(who + ": 1 heartbeat");
                    return null;
                case 4:
                    Log(who + ": 4 logout -> 0");
                    return new PacketWriter().Short(0).ToMessage(10004);
                case 501:
                    Log(who + ": 501 time sync");
                    return new PacketWriter().Short(0).Long(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()).ToMessage(10501);
                case 500:
                    {
                        int id = r.Byte(); r.Int();
                        string[] device = new string[13];
                        for (int i = 0; i < device.Length; i++) device[i] = r.Str();
                        Log(who + ": 500 select server " + id + " (" + string.Join(", ", device) + ") -> " + (id == 1 ? 0 : -1));
                        if (id != 1) return new PacketWriter().Short(-1).ToMessage(10500);
                        return new PacketWriter().Short(0).Str("MainCity")
                            .Float(10f).Float(0f).Float(10f)   // position
                            .Float(0f).Float(0f).Float(1f)     // direction
                            .Float(0f).ToMessage(10500);
                    }
                case 508:
                    Log(who + ": 508 channel server -> 1");
                    return new PacketWriter().Short(0).Str("1").ToMessage(10508);
                case 2052:
                    {
                        PacketWriter w = new PacketWriter().Short(0);
                        lock (gate)
                        {
                            w.Short(renames.Count);
                            foreach (string[] rec in renames) w.Str(rec[0]).Str(rec[1]).Str(rec[2]);
                            Log(who + ": 2052 rename list -> " + renames.Count + " record(s)");
                        }
                        return w.ToMessage(12052);
                    }
                case 2050:
                case 2051:
                case 3072:
                    {
                        string name = r.Str();
                        short result = Rename(c, r.Type, name);
                        Log(who + ": " + r.Type + " rename to '" + name + "' -> " + result);
                        return new PacketWriter().Short(result).ToMessage(r.Type + 10000);
                    }
                case 4106:
                case 4110:
                    {
                        r.Short(); string cpId = r.Str(); float amount = r.Float(); string platform = r.Str(); int channel = r.Short();
                        if (r.Type == 4110) { r.Str(); r.Str(); r.Str(); }
                        string order = "order" + Interlocked.Increment(ref orderCount);
                        string product = "yuanbao" + (int)amount;
                        Log(who + ": " + r.Type + " pay order cp " + cpId + " amount " + amount + " platform " + platform
                            + " channel " + channel + " -> 0 " + product + " " + order);
                        return new PacketWriter().Short(0).Str(product).Float(amount).Str(order).Str("0").Str("").ToMessage(14106);
                    }
                case 4109:
                    {
                        r.Str(); string order = r.Str();
                        Log(who + ": 4109 receipt check " + order + " -> -1 (unpaid)");
                        return new PacketWriter().Short(-1).ToMessage(11923);
                    }
                default:
                    Log(who + ": unknown type " + r.Type + " (body " + r.BodyLength + " bytes), no reply");
                    return null;
            }
        }

        // 0 ok, -1 when the name is taken or does not fit: 2 to 12 letters, digits or CJK ideographs.
        private short Rename(GameConnection c, int type, string name)
        {
            if (name == null || name.Length < 2 || name.Length > 12) return -1;
            foreach (char ch in name)
                if (!(ch < 128 && char.IsLetterOrDigit(ch)) && !(ch >= '\u4e00' && ch <= '\u9fa5')) return -1;
            lock (gate)
            {
                if (namesInUse.Contains(name)) return -1;
                string kind, old;
                if (type == 2050) { kind = "角色"; old = c.Role; c.Role = name; }
                else if (type == 2051) { kind = "战队"; old = c.Clan; c.Clan = name; }
                else { kind = "军团"; old = c.Legion; c.Legion = name; }
                namesInUse.Remove(old);
                namesInUse.Add(name);
                renames.Add(new[] { kind, old, name });
                return 0;
            }
        }
    }
}
