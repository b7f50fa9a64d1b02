using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the game as example/Program.cs joins it: the engine stand-in steps Control's frames,
/// the server stand-in listens on loopback ports picked here, and the test clicks, types and reads
/// the screen. Dispose closes both and puts back the static state that a test may have changed.
/// </summary>
public sealed class Game : IDisposable
{
    /// <summary>
    /// The text of the server-choice button that appears after login; tests wait for it and press
    /// it to enter the game.
    /// </summary>
    public const string ServerButton = "本地测试服（上次登录）";

    private static readonly Random random = new Random();
    /// <summary>
    /// Static because Console is process-wide; each Game clears it so that ServerSaid sees only
    /// this run's output.
    /// </summary>
    private static readonly ServerOutput output = new ServerOutput();
    /// <summary>
    /// GetTempFileName creates the file now; PlayerPrefs use it across every Restart, and Dispose
    /// deletes it.
    /// </summary>
    private readonly string prefs = Path.GetTempFileName();
    /// <summary>
    /// Engine.TakeLog drains the engine's lines, so they are collected here to stay countable.
    /// </summary>
    private readonly List<string> log = new List<string>();
    /// <summary>
    /// Passed unchanged to every server StartServer creates.
    /// </summary>
    private readonly string[] codes;

    public readonly int Udp, Http, Tcp;
    public StandInServer Server;
    public GameObject Go;
    public Control Control;

    public Game(bool server = true, params string[] codes)
    {
        // Clearing first means leftovers from an earlier test cannot affect Launch, and
        // redirecting Console before StartServer captures the server's first output.
        ResetStatics();
        Console.SetOut(output);
        output.Clear();
        this.codes = codes;
        Udp = FreePort(true);
        // Http and Tcp are both TCP ports picked independently, so they are picked again until
        // they differ.
        do { Http = FreePort(false); Tcp = FreePort(false); } while (Http == Tcp);
        if (server) StartServer();
        Launch();
    }

    public void StartServer()
    {
        // The same ports are used every time, so a server started again is reached through the
        // client's existing settings.
        Server = new StandInServer(Udp, "http://127.0.0.1:" + Http + "/", Tcp, codes);
        Server.Start();
    }

    public void Launch(string loginType = "udp")
    {
        Engine.Reset();
        PlayerPrefs.path = prefs;
        Go = new GameObject("Control");
        Control = Go.AddComponent<Control>();
        NetworkConfig.LOGIN_SERVER_PORT = Udp;
        NetworkConfig.LOGIN_SERVER_HTTP = "http://127.0.0.1:" + Http + "/";
        Config.loginType = loginType;
        // One frame runs at once, so the first screen is already drawn when the constructor
        // returns.
        Step();
    }

    // The game is ended and started again, with what it saved (PlayerPrefs).
    public void Restart(string loginType = "udp")
    {
        // The old run's network objects are static, so they are closed before Launch builds a new
        // Control.
        CloseClient();
        Launch(loginType);
    }

    public void Dispose()
    {
        CloseClient();
        if (Server != null) Server.Stop();
        ResetStatics();
        File.Delete(prefs);
    }

    private static void CloseClient()
    {
        // It returns early when Control.netManager is null.
        if (Control.netManager == null) return;
        Control.netManager.StopReconnect();
        Control.netManager.CloseConnect();
        NetManager.socketManager.CloseUDP();
    }

    private static void ResetStatics()
    {
        if (NetManager.reconnectTimer != null) NetManager.reconnectTimer.Stop();
        NetManager.reconnectTimer = null;
        Control.gameStatus = Control.STATUS_LOGO;
        Control.isLoginReturn = false;
        PlayerManager.isQuickLogin = false;
        PlayerManager.strLoginAccount = PlayerManager.strBindingPhone = PlayerManager.strBindingEmail = string.Empty;
        PlayerManager.strQuickLoginAccount = PlayerManager.strQuickLoginPwd = string.Empty;
        PlayerManager.lModifyNameRecord = new List<PlayerManager.ModifyNameRecord>();
        PlayerManager.player = new PlayerManager.Player();
        PlayerManager.playerState = new PlayerManager.PlayerState();
        PackageManager.isAutoSellPackageEquip = false;
        Config.AUTOFIGHT_PLAYER_HP = Config.AUTOFIGHT_PLAYER_MP = 50;
        Config.CHANNEL_PAY = 0;
        Config.loginType = "udp";
        NetworkConfig.MSG_DELAY_TIME = 20;
        NetworkReqGUI.isShow = false;
        MessageHandler.iLimitLoginTime = 0;
        // isSending is private, so it is reset through reflection; if that field name stops
        // matching, GetField returns null and this line throws NullReferenceException.
        typeof(MessageHandler).GetField("isSending", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    private static int FreePort(bool udp)
    {
        while (true)
        {
            // Random.Next excludes its upper bound, so ports fall between 20000 and 31999.
            int port = random.Next(20000, 32000);
            try
            {
                using Socket s = udp ? new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
                                     : new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // A port that binds is free; disposing the socket releases it for the server, and
                // a SocketException means try another port.
                s.Bind(new IPEndPoint(IPAddress.Loopback, port));
                return port;
            }
            catch (SocketException) { }
        }
    }

    // ------------------------------------------------------------------ frames and time

    public void Step(int frames = 1)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Step();
            // The short sleep gives the socket and server threads time between frames.
            Thread.Sleep(2);
        }
    }

    public void Until(Func<bool> done, double seconds = 5)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        // The condition is checked before each frame, so a condition that is already true costs no
        // frame; on timeout, the screen, log and server output go into the exception.
        while (!done())
        {
            if (DateTime.UtcNow > end)
                throw new TimeoutException("screen:\n" + string.Join("\n", Engine.Shown) + "\nlog:\n" + string.Join("\n", Log) + "\nserver:\n" + output.Text);
            Engine.Step();
            Thread.Sleep(5);
        }
    }

    // ------------------------------------------------------------------ what the user sees

    public List<string> Log
    {
        get
        {
            // Reading Log is what pulls new engine lines in, so Logged and Thrown always see the
            // latest ones.
            log.AddRange(Engine.TakeLog());
            return log;
        }
    }

    public int Logged(string line)
    {
        return Log.Count(l => l == line);
    }

    // The first error a script threw (the engine logs it and goes on), or null.
    public string Thrown { get { return Log.FirstOrDefault(l => l.Contains("Exception:")); } }

    public string ServerText { get { return output.Text; } }

    public bool ServerSaid(string part)
    {
        // A substring match over everything the server has printed during this run.
        return output.Text.Contains(part);
    }

    public Drawn Find(string kind, string text)
    {
        // LastOrDefault picks the newest drawn match, so a dialog wins over the screen beneath it.
        return Engine.Shown.LastOrDefault(d => d.kind == kind && d.text == text);
    }

    public bool Shows(string text)
    {
        return Engine.Shown.Any(d => d.text == text);
    }

    // The nearest item of a kind to the right of a label, on its row, in its window.
    public Drawn Beside(string label, string kind)
    {
        Drawn l = Find("label", label);
        if (l == null) return null;
        // For a label at x 10 and width 60, xMax is 70, so candidates need x of at least 69, a
        // vertical centre within the label's rows and the same window; the leftmost candidate
        // wins.
        return Engine.Shown.Where(d => d.kind == kind && d.window == l.window && d.rect.x >= l.rect.xMax - 1
                && d.rect.y + d.rect.height / 2 >= l.rect.y && d.rect.y + d.rect.height / 2 < l.rect.yMax)
            .OrderBy(d => d.rect.x).FirstOrDefault();
    }

    public void Click(Drawn d)
    {
        Assert.NotNull(d);
        Engine.Click(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2);
        // Two frames let the click be handled and the screen be drawn again.
        Step(2);
    }

    public void Press(string button)
    {
        // The button is looked up again after the wait because Shown is rebuilt every frame.
        Until(() => Find("button", button) != null);
        Click(Find("button", button));
    }

    public void Fill(string label, string text)
    {
        Until(() => Beside(label, "field") != null);
        Click(Beside(label, "field"));
        Engine.Type(text);
        Step(2);
    }

    public void LogIn(string account, string password = "pass1234")
    {
        Fill("账号", account);
        Fill("密码", password);
        Press("登录");
    }

    // Registers an account, logs in on the login screen and enters the server.
    public void EnterGame(string account)
    {
        Ask(100, account, "pass1234", "0");
        LogIn(account);
        Press(ServerButton);
        // Waiting for exactly one SetServer as well ensures that the server lookup done on
        // entering has finished.
        Until(() => Find("button", "自动战斗") != null && Logged("DeviceInterface.SetServer") == 1);
    }

    // ------------------------------------------------------------------ the login server, asked directly

    // One request of string fields to the login server; its reply, read past the header.
    public Message Ask(short type, params string[] values)
    {
        Message m = new Message(type, true);
        foreach (string v in values) m.PutString(v);
        using UdpClient u = new UdpClient();
        // If the login server does not answer within 3 seconds, Receive throws instead of hanging
        // the test.
        u.Client.ReceiveTimeout = 3000;
        u.Connect(IPAddress.Loopback, Udp);
        byte[] b = m.GetBytes();
        u.Send(b, b.Length);
        IPEndPoint from = null;
        return new Message(u.Receive(ref from));
    }

    public static byte[] Wire(int type, int body)
    {
        Message m = new Message((short)type);
        m.PutInt(body);
        return m.GetBytes();
    }

    // What the server stand-in prints, kept for the tests to read.
    private sealed class ServerOutput : TextWriter
    {
        private readonly StringBuilder text = new StringBuilder();
        public override Encoding Encoding { get { return Encoding.UTF8; } }
        /// <summary>
        /// Every member locks, because the server's threads write while the test thread reads.
        /// </summary>
        public override void Write(char value) { lock (text) text.Append(value); }
        public override void Write(string value) { lock (text) text.Append(value); }
        public override void WriteLine(string value) { lock (text) text.Append(value).Append('\n'); }
        public string Text { get { lock (text) return text.ToString(); } }
        public void Clear() { lock (text) text.Clear(); }
    }
}
