using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>What a player does, each started the way a person starts it.</summary>
public class FeatureTests
{
    [Fact]
    public void Start_ShowsTheLoginScreenWithTheSavedAccount()
    {
        using Game g = new Game(false);
        // The first launch has already drawn the login screen, so the saved account only shows
        // after Restart launches again with the same prefs file.
        PlayerPrefs.SetString(Config.ACCOUNT_KEY, "saved001");
        g.Restart();
        Assert.True(g.Shows("用户登录"));
        Assert.Equal("saved001", g.Beside("账号", "field").text);
        Assert.Equal("", g.Beside("密码", "field").text);
        Assert.True(g.Shows("请输入密码."));
        foreach (string b in new[] { "登录", "注册", "快速登录", "更改密码" }) Assert.NotNull(g.Find("button", b));
    }

    [Fact]
    public void Register_UdpAndHttp_SuccessDialogAndErrorTips()
    {
        using Game g = new Game();
        g.Press("注册");
        // The account is too short, so the form rejects it on the client; the ServerSaid check
        // below proves no registration request left.
        g.Fill("账号", "ab");
        g.Fill("密码", "pass1234");
        g.Fill("确认密码", "pass1234");
        g.Press("注册");
        g.Until(() => g.Shows("信息填写不正确！"));
        Assert.False(g.ServerSaid("100 register"));
        // Only the account is retyped; the password fields keep their text, so the next press
        // sends all three.
        g.Fill("账号", "newuser1");
        g.Press("注册");
        g.Until(() => g.Shows("恭喜您！注册成功！"));
        g.Press("确定");
        g.Until(() => g.Shows("用户登录"));
        // Registering the same account a second time must bring the duplicate-account dialog from
        // the server.
        g.Press("注册");
        g.Fill("账号", "newuser1");
        g.Fill("密码", "pass1234");
        g.Fill("确认密码", "pass1234");
        g.Press("注册");
        g.Until(() => g.Shows("账号已存在，请重新输入！"));
        // Last is used because the dialog's return control is drawn after the screen under it, so
        // it is the newest element with that style.
        g.Click(Engine.Shown.Last(d => d.style == "return"));
        g.Until(() => g.Shows("用户登录"));

        // After Restart with "http", registration goes over HTTP, and the server logs it in a
        // different format.
        g.Restart("http");
        g.Press("注册");
        g.Fill("账号", "httpuser1");
        g.Fill("密码", "pass1234");
        g.Fill("确认密码", "pass1234");
        g.Press("注册");
        g.Until(() => g.Shows("恭喜您！注册成功！"));
        Assert.True(g.ServerSaid(": register httpuser1 -> 0"));
        // These calls go straight to the handler with an account and a password the form would
        // refuse, and the test waits for the dialog that matches each one.
        Control.messageHandler.Register("ab", "pass1234");
        g.Until(() => g.Shows("账号不合法，请重新输入！"));
        Control.messageHandler.Register("httpuser2", "p");
        g.Until(() => g.Shows("密码不合法，请重新输入！"));
    }

    [Fact]
    public void LogIn_WrongPasswordClearsIt_BanText_ThenServerChoice()
    {
        using Game g = new Game();
        // Type 100 registers the account over UDP without touching the screen.
        g.Ask(100, "player01", "pass1234", "0");
        g.LogIn("player01", "wrongpw1");
        g.Until(() => g.Shows("账号或密码错误，请重新输入！"));
        // A wrong password clears only the password field; the account stays filled, which is why
        // later presses need no retyping.
        Assert.Equal("", g.Beside("密码", "field").text);
        Assert.Equal("player01", g.Beside("账号", "field").text);
        // A ban of -1 gives the permanent-ban text; the ban commands below change it on the server
        // between presses of the same filled form.
        g.Server.Command("ban player01 -1");
        g.LogIn("player01");
        g.Until(() => g.Shows("您的账号已被永久封停！"));
        g.Server.Command("ban player01 100");
        g.Press("登录");
        g.Until(() => Engine.Shown.Any(d => d.text != null && d.text.StartsWith("您的账号已被封停，解封时间剩余：0小时1分")));
        g.Server.Command("ban player01 0");
        g.Press("登录");
        // With the ban lifted to 0, login succeeds and the server-choice button appears.
        g.Until(() => g.Find("button", Game.ServerButton) != null);
        Assert.True(g.Shows("欢迎来到本地测试服！"));
        // An account that was registered normally gets the bind button but not the quick-account
        // rename button.
        Assert.NotNull(g.Find("button", "绑定账号"));
        Assert.Null(g.Find("button", "更改账号密码"));
    }

    [Fact]
    public void QuickLogin_ConnectsToTheServerTheReplyNames()
    {
        using Game g = new Game();
        g.Press("快速登录");
        g.Until(() => g.Find("button", "自动战斗") != null);
        // The server hands out an account beginning with "guest"; the client then goes straight on
        // to select server 1 without showing the choice screen.
        Assert.True(g.ServerSaid("106 quick login '' -> 0 (guest"));
        Assert.True(g.ServerSaid("500 select server 1"));
        Assert.StartsWith("guest", PlayerPrefs.GetString(Config.QUICK_ACCOUNT_KEY, ""));
        // The quick account and its password are written to PlayerPrefs and match what
        // PlayerManager holds.
        Assert.Equal(PlayerManager.strQuickLoginPwd, PlayerPrefs.GetString(Config.QUICK_PWD_KEY, ""));
    }

    [Fact]
    public void ChannelLogins_FindPassword_Logout_PublicCalls()
    {
        using Game g = new Game();
        // Channel 1 with user "abc" maps on the server to the account "ch1_abc".
        Control.messageHandler.ChannelLogin(1, "abc", "", "", false);
        g.Until(() => g.Find("button", Game.ServerButton) != null);
        Assert.True(g.ServerSaid("108 channel login 1/abc -> 0 (ch1_abc)"));
        g.Ask(105, "13900000000", ""); // binds the phone of the account that logged in last
        Control.messageHandler.FindPassword("ch1_abc", "", "13900000000");
        g.Until(() => g.Shows("重置的密码已发至您的手机，请注意查收，并立即更换密码，祝您游戏愉快！"));
        g.Press("确定");
        Control.messageHandler.FindPassword("nobody99", "", "");
        g.Until(() => g.Shows("账号不存在！"));
        // loginType is switched without a restart, so the next channel login goes over HTTP; the
        // server logs it as "login_channel".
        Config.loginType = "http";
        Control.messageHandler.ChannelLoginEx(2, "xyz", "s2", "s3", true, "1", "0", "token", "ex3");
        g.Until(() => g.ServerSaid("login_channel 2/xyz -> 0 (ch2_xyz)"));
        g.Press(Game.ServerButton);
        g.Until(() => g.Find("button", "自动战斗") != null);
        Control.messageHandler.Logout();
        g.Until(() => g.ServerSaid("4 logout -> 0"));
        // Several frames after the logout reply, the in-game button is still drawn, which shows
        // that Logout as called here does not send the player back to the login screen.
        g.Step(5);
        Assert.NotNull(g.Find("button", "自动战斗"));
    }

    [Fact]
    public void ChangePassword_ChecksSendAndSavesTheAccount()
    {
        using Game g = new Game();
        g.Ask(100, "changer1", "oldpass1", "0");
        g.Press("更改密码");
        g.Fill("账号", "changer1");
        g.Fill("原密码", "oldpass1");
        // The new password equals the old one, so the form stops with the same-password dialog.
        g.Fill("新密码", "oldpass1");
        g.Fill("再次输入密码", "oldpass1");
        g.Press("确定更改");
        g.Until(() => g.Shows("新密码和原密码相同，请重新设定！"));
        // "new" is too short and no longer matches the confirmation, so both hints show and
        // nothing is sent.
        g.Fill("新密码", "new");
        g.Press("确定更改");
        g.Until(() => g.Shows("信息填写不正确！"));
        Assert.True(g.Shows("密码只允许6-12位英文和数字."));
        Assert.True(g.Shows("再次输入密码要和密码一致."));
        Assert.False(g.ServerSaid("104 change password"));
        g.Fill("新密码", "newpass1");
        g.Fill("再次输入密码", "newpass1");
        g.Press("确定更改");
        g.Until(() => g.Shows("恭喜您更改密码成功！"));
        Assert.True(g.ServerSaid("104 change password changer1 -> 0"));
        g.Press("确定");
        // A successful change stores the account under ACCOUNT_KEY.
        Assert.Equal("changer1", PlayerPrefs.GetString(Config.ACCOUNT_KEY, ""));
    }

    [Fact]
    public void BindPhoneAndEmail_ChecksSendAndFieldTurnsIntoLabel()
    {
        using Game g = new Game();
        g.Ask(100, "binder01", "pass1234", "0");
        g.LogIn("binder01");
        g.Press("绑定账号");
        g.Fill("绑定手机", "123");
        // Beside finds the button to the right of the phone field, on the same row.
        g.Click(g.Beside("绑定手机", "button"));
        g.Until(() => g.Shows("手机号码格式不正确！"));
        g.Press("确定");
        g.Fill("绑定手机", "13800138000");
        g.Click(g.Beside("绑定手机", "button"));
        g.Until(() => g.Shows("手机绑定成功！"));
        Assert.True(g.ServerSaid("105 binding phone '13800138000' email '' -> 0"));
        // Once the phone is bound, the field is replaced by a label holding the number.
        Assert.Equal("13800138000", g.Beside("绑定手机", "label").text);
        Assert.Null(g.Beside("绑定手机", "field"));
        g.Fill("绑定邮箱", "bad");
        g.Click(g.Beside("绑定邮箱", "button"));
        g.Until(() => g.Shows("邮箱格式不正确！"));
        g.Fill("绑定邮箱", "me@example.cn");
        g.Click(g.Beside("绑定邮箱", "button"));
        g.Until(() => g.Shows("邮箱绑定成功！"));
        Assert.Equal("me@example.cn", g.Beside("绑定邮箱", "label").text);
        // After the email is bound, its send button is gone as well as its field.
        Assert.Null(g.Beside("绑定邮箱", "button"));
    }

    [Fact]
    public void NameTheQuickAccount_ChecksSendAndSavesIt()
    {
        using Game g = new Game();
        // Type 106 is a quick login made directly; the reply reads as a short result code followed
        // by the guest account and its password.
        Message quick = g.Ask(106, "", "", "0");
        Assert.Equal(0, quick.GetShort());
        string guest = quick.GetString();
        Config.SaveQuickLoginAccountInfo(guest, quick.GetString()); // as an earlier quick login saved it
        g.Restart();
        Assert.Equal(guest, g.Beside("账号", "field").text);
        g.Press("登录");
        g.Press("更改账号密码");
        // Confirming with the fields empty gives the invalid-info dialog.
        g.Press("确定");
        g.Until(() => g.Shows("亲，新账号信息填写有误哦！"));
        g.Press("确定");
        // These labels contain ideographic spaces (U+3000), exactly as the rename form draws them.
        g.Fill("账\u3000\u3000号：", "named001");
        g.Fill("密\u3000\u3000码：", "named999");
        g.Fill("确认密码：", "named999");
        g.Press("确定");
        g.Until(() => g.Shows("恭喜更改账号密码成功！"));
        Assert.True(g.ServerSaid("107 change quick account to named001 -> 0"));
        g.Press("确定");
        Assert.Equal("named001", PlayerPrefs.GetString(Config.QUICK_ACCOUNT_KEY, ""));
        Assert.Equal("named999", PlayerPrefs.GetString(Config.QUICK_PWD_KEY, ""));
    }

    [Fact]
    public void EnterServer_TimeSyncThenSelectServerThenInGame()
    {
        using Game g = new Game();
        g.EnterGame("entrant1");
        string said = g.ServerText;
        // The range check needs both texts in the output and time sync before select server: if
        // time sync is missing, IndexOf gives -1, below 0; if select server is missing, the upper
        // bound becomes -1.
        Assert.InRange(said.IndexOf("501 time sync"), 0, said.IndexOf("500 select server 1 ("));
        Assert.True(g.Shows("MainCity"));
        Assert.NotNull(g.Find("button", "更名公告"));
        Assert.Null(g.Find("button", Game.ServerButton));
        Assert.Equal(Control.STATUS_GAME, Control.gameStatus);
        Assert.Equal((10f, 0f, 10f), (PlayerManager.vectPos.x, PlayerManager.vectPos.y, PlayerManager.vectPos.z));
    }

    [Fact]
    public void ConnectionLost_IndicatorInputOff_ReconnectOrGiveUp()
    {
        using Game g = new Game();
        g.EnterGame("lostconn1");
        // "drop" cuts the client's connection; while the client reconnects, input is disabled, so
        // pressing the auto-fight button opens nothing.
        g.Server.Command("drop");
        g.Until(() => g.Shows("网络连接中..."));
        Assert.False(Control.inputManager.GetState());
        g.Press("自动战斗");
        Assert.False(g.Shows("自动战斗设置"));
        // Reconnection may take longer than the default 5 seconds, so 6 are allowed.
        g.Until(() => g.Shows("网络重连成功！"), 6);
        Assert.True(Control.inputManager.GetState());
        Assert.False(g.Shows("网络连接中..."));

        g.Server.Command("drop");
        // The server is stopped right after the drop so that reconnecting fails; the failure
        // dialog is given up to 12 seconds.
        g.Server.Stop();
        g.Until(() => g.Shows("网络连接中..."));
        g.Until(() => g.Shows("网络重连失败！"), 12);
        Assert.True(Control.inputManager.GetState());
        g.Press("确定");
        g.Until(() => g.Shows("用户登录"));
    }

    [Fact]
    public void LoginServerClosed_ConnectionRefused_GameServerClosed_Dialogs()
    {
        using Game g = new Game(false);
        g.LogIn("nobody01");
        g.Until(() => g.Shows("登录服务器处于关闭状态！"));
        g.Press("确定");
        Assert.True(Engine.quitRequested);

        g.StartServer();
        g.Ask(100, "refused1", "pass1234", "0");
        g.Restart();
        g.LogIn("refused1");
        g.Until(() => g.Find("button", Game.ServerButton) != null);
        // The server is stopped after the server list is shown, so the game connection is refused.
        g.Server.Stop();
        g.Press(Game.ServerButton);
        g.Until(() => g.Shows("连接服务器失败！"));
        g.Press("确定");

        // StartServer reuses the same ports, so the client reaches the new server without being
        // reconfigured.
        g.StartServer();
        g.Press(Game.ServerButton);
        g.Until(() => g.Find("button", "自动战斗") != null);
        g.Server.Stop();
        g.Until(() => g.Shows("游戏服务器处于关闭状态！"));
        // When the game server goes away, the quit request comes only after the dialog is
        // confirmed.
        Assert.False(Engine.quitRequested);
        g.Press("确定");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void LoggedOutAndLoggedInElsewhere_Dialogs()
    {
        using Game g = new Game();
        g.EnterGame("kicked01");
        // Kick code 2 removes the in-game screen and frees the account data once; code 1 shows the
        // logged-in-elsewhere dialog.
        g.Server.Command("kick 2");
        g.Until(() => g.Find("button", "自动战斗") == null);
        Assert.Equal(1, g.Logged("ActorManager.QuitAccountFreeData"));
        g.Server.Command("kick 1");
        g.Until(() => g.Shows("您的账号已在别处登录！"));
        g.Press("确定");
        g.Until(() => g.Shows("用户登录"));
        // After returning to login, the client closes its side of the connection, and the server
        // logs that.
        g.Until(() => g.ServerSaid("closed by the client"));
    }

    [Fact]
    public void PacketsSplitOrJoinedOnTheWire_ReadWhole()
    {
        using Game g = new Game(false);
        TcpListener listener = new TcpListener(IPAddress.Loopback, g.Tcp);
        listener.Start();
        try
        {
            Control.netManager.ConnectServer("127.0.0.1", g.Tcp);
            using Socket s = listener.AcceptSocket();
            s.NoDelay = true;
            // Each frame is a message with a single int body, built the same way the client builds
            // messages.
            byte[] a = Game.Wire(MessageType.SPIRITINIT_SYN, 7), b = Game.Wire(MessageType.SCENE_SETSCENEDATA_SYN, 8);
            // Only the first 7 bytes are sent; 20 frames with no Init logged show that the partial
            // message is kept in the buffer and not dispatched.
            s.Send(a, 0, 7, SocketFlags.None);
            g.Step(20);
            Assert.Equal(0, g.Logged("SpiritManager.Init"));
            s.Send(a, 7, a.Length - 7, SocketFlags.None);
            g.Until(() => g.Logged("SpiritManager.Init") == 1);
            // Two messages in one send must both be read and dispatched in order.
            s.Send(b.Concat(a).ToArray());
            g.Until(() => g.Logged("SpiritManager.Init") == 2);
            Assert.Equal(1, g.Logged("SceneManager.SetSceneData"));
        }
        finally
        {
            // The listener is stopped in finally so that the port is freed even when an assertion
            // fails.
            listener.Stop();
        }
    }

    [Fact]
    public void EachGameMessageReachesItsSystem_GuideSeesEveryType()
    {
        using Game g = new Game();
        g.EnterGame("router01");
        (int, string)[] routes =
        {
            (MessageType.PLAYERLOGIN_SYN, "PlayerManager.InitGame"),
            (MessageType.SCENE_SETSCENEDATA_SYN, "SceneManager.SetSceneData"),
            (MessageType.BROADCASTOTHERCS_SYN, "ChatSystemManager.HandleChatMessage"),
            (MessageType.SPIRITINIT_SYN, "SpiritManager.Init"),
            (MessageType.MONEYTREE_INIT, "PlayerManager.HandleInitMoneyTree"),
            (MessageType.WINGINITWINGINFO_SYN, "WingManager.HandleInitWingInfo"),
            (MessageType.PLAYERSYNATTRSCOST_SYN, "PlayerManager.HandleSynAttrsCost"),
            (17500, null),
        };
        foreach ((int type, string line) in routes)
        {
            // The log count before the push lets Skip compare exactly the lines this one message
            // added.
            int before = g.Log.Count;
            g.Server.Command("push " + type);
            g.Until(() => g.Logged("GuideManager.HandlerGuiderMessage " + type) == 1);
            // The guide handler must see every type first; a type with a system adds exactly one
            // more line, and 17500 adds none.
            Assert.Equal(line == null ? new[] { "GuideManager.HandlerGuiderMessage " + type } : new[] { "GuideManager.HandlerGuiderMessage " + type, line },
                g.Log.Skip(before));
        }
    }

    [Fact]
    public void RequestInFlightShowsIndicator_UnansweredTimesOut()
    {
        using Game g = new Game(false);
        using UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, g.Udp)); // never answers
        // Lowered from the 20 that ResetStatics restores, so that the timeout dialog comes within
        // the 4-second wait below.
        NetworkConfig.MSG_DELAY_TIME = 1;
        g.LogIn("waiting1");
        g.Until(() => g.Shows("网络连接中..."));
        // Available > 0 proves the login request really reached the silent port.
        Assert.True(silent.Available > 0);
        g.Until(() => g.Shows("网络请求超时，请稍后再试！"), 4);
        Assert.False(g.Shows("网络连接中..."));
    }

    [Fact]
    public void PayOrderPerChannel_PayNotice_ReceiptCheckUnpaid()
    {
        using Game g = new Game();
        g.EnterGame("payer001");
        MessageEvents events = new MessageEvents(g.Control);
        // With CHANNEL_PAY left at 0, the order is sent as type 4106 and the device pay screen
        // opens; the QQ channel below uses 4110 instead.
        events.PayOrder(true, 7, 60, 6f, null);
        g.Until(() => g.Logged("DeviceInterface.ShowPayActivity") == 1);
        Assert.True(g.ServerSaid("4106 pay order cp 0 amount 6 platform 13 channel 7 -> 0"));
        Config.CHANNEL_PAY = Config.CHANNEL_QQ;
        events.PayOrder(true, 3, 60, 6f, null);
        g.Until(() => g.Logged("DeviceInterface.ShowPayActivity") == 2);
        Assert.True(g.ServerSaid("4110 pay order cp 0 amount 6 platform 13 channel 3 -> 0"));
        Config.CHANNEL_PAY = Config.CHANNEL_APPSTORE;
        // The App Store channel and the ANZHUOYI channel each go to their own pay call, counted by
        // its log line.
        events.PayOrder(true, 5, 60, 6f, null);
        g.Until(() => g.Logged("DeviceInterface.AppStorePay") == 1);
        Config.CHANNEL_PAY = Config.CHANNEL_ANZHUOYI;
        events.PayOrder(true, 4, 60, 6f, null);
        g.Until(() => g.Logged("PayManager.HandlerPay") == 1);
        Config.CHANNEL_PAY = 0;

        // The server reports this receipt as unpaid (-1), which brings the failure dialog.
        events.CheckReceipt("receipt", "order9");
        g.Until(() => g.Shows("充值失败！请重试一次！"));
        Assert.True(g.ServerSaid("4109 receipt check order9 -> -1 (unpaid)"));
        g.Press("确定");

        // Written in this order, the fields yield the success dialog and an ingot count of 300 on
        // the player.
        Message paid = new Message(MessageType.PLAYERNOTIFYPAY_SYN);
        paid.PutShort(0);
        paid.PutShort(1);
        paid.PutInt(300);
        paid.PutShort(1);
        g.Go.GetComponent<MessageQueue>().PutToReceiveQueue(paid.GetBytes()); // as the socket thread does
        g.Until(() => g.Shows("充值成功！获得金元宝 X 300"));
        Assert.Equal(300, PlayerManager.player.iIngot);
    }

    [Fact]
    public void ChannelServerLookup_HandedToTheDeviceBridge()
    {
        using Game g = new Game();
        g.EnterGame("channel1");
        // EnterGame already triggered one SetServer, so the count is taken before the direct call.
        int before = g.Logged("DeviceInterface.SetServer");
        Control.messageHandler.GetChannelServer();
        g.Until(() => g.Logged("DeviceInterface.SetServer") == before + 1);
        // Split yields one more piece than there are matches: for example "x A y A z" gives 3
        // pieces, so 2 means that entering the game and this call each asked once.
        Assert.Equal(2, g.ServerText.Split("508 channel server -> 1").Length - 1);
    }

    [Fact]
    public void AutoFightSettings_NumberPad_Refine_StartStop()
    {
        using Game g = new Game();
        g.EnterGame("fighter1");
        g.Press("自动战斗");
        // 50 is the value ResetStatics sets for both HP and MP.
        Assert.Equal("50", g.Beside("生命值低于：", "label").text);
        g.Click(g.Beside("生命值低于：", "button"));
        g.Until(() => g.Shows("请输入主角血量百分比"));
        foreach (string key in new[] { "3", "5", "7" }) g.Press(key);
        // After the keys 3, 5 and 7 the pad shows "35", so it keeps two digits; delete then
        // removes the 5, and 0 makes it 30.
        Assert.True(g.Shows("35"));
        g.Press("删除");
        g.Press("0");
        g.Press("确定");
        g.Until(() => g.Beside("生命值低于：", "label").text == "30");
        Assert.Equal(30, Config.AUTOFIGHT_PLAYER_HP);
        g.Click(g.Beside("魔法值低于：", "button"));
        g.Until(() => g.Shows("请输入主角魔法百分比"));
        g.Press("9");
        // Closing the pad with its close control throws the typed 9 away, so MP stays at 50.
        g.Click(Engine.Shown.Last(d => d.style == "close"));
        Assert.False(g.Shows("请输入主角魔法百分比"));
        Assert.Equal(50, Config.AUTOFIGHT_PLAYER_MP);

        // The unchecked box is a texture; clicking it swaps in the checked texture and turns on
        // auto-selling.
        g.Click(g.Find("texture", "check_off"));
        Assert.NotNull(g.Find("texture", "check_on"));
        Assert.True(PackageManager.isAutoSellPackageEquip);
        g.Press("开始战斗");
        Assert.False(g.Shows("自动战斗设置"));
        Assert.True(PlayerManager.playerState.AutoAttack);
        g.Press("自动战斗");
        g.Press("停止战斗");
        Assert.False(g.Shows("自动战斗设置"));
        Assert.False(PlayerManager.playerState.AutoAttack);
    }

    [Fact]
    public void RenameBoard_ListRefreshRenameWithChecksAndScroll()
    {
        using Game g = new Game();
        g.EnterGame("renamer1");
        g.Press("更名公告");
        // The refresh button has the normal style before a rename and turns gray after one.
        Assert.Equal("button", g.Find("button", "刷新").style);
        g.Press("刷新");
        g.Until(() => g.ServerSaid("2052 rename list -> 0 record(s)"));
        // Filling both names at once is refused, since only one kind of name may change at a time.
        g.Fill("角色：", "新名字");
        g.Fill("战队：", "新战队");
        g.Press("确定改名");
        g.Until(() => g.Shows("每次只能修改一种名称，且要保证您的输入是正确的！"));
        g.Fill("战队：", "");
        g.Fill("角色：", "a");
        g.Press("确定改名");
        g.Until(() => g.Shows("角色名称长度不符或存在非法字符！"));
        g.Fill("角色：", "新名字");
        g.Press("确定改名");
        g.Until(() => g.Shows("改名是一件大事，确定将角色名称修改为：\n新名字？"));
        // The confirmation dialog comes before any request; the rename is only sent after it is
        // confirmed.
        Assert.False(g.ServerSaid("2050 rename"));
        g.Press("确定");
        g.Until(() => g.Find("label", "角色:玩家1") != null);
        Assert.True(g.ServerSaid("2050 rename to '新名字' -> 0"));
        Assert.NotNull(g.Find("label", "新名字"));
        Assert.Equal("button_gray", g.Find("button", "刷新").style);

        // Fourteen more records make 15, more than the board shows, so Name14 starts hidden.
        for (int i = 1; i <= 14; i++) Control.playerManager.ModifyRoleName(true, "Name" + i, null);
        g.Until(() => PlayerManager.lModifyNameRecord.Count == 15);
        g.Step(2);
        Assert.Null(g.Find("label", "Name14"));
        Drawn first = g.Find("label", "角色:玩家1");
        // The pointer goes down 200 below the first record, drags up 100 and is released; the list
        // scrolls, showing Name14 and hiding the first record.
        float x = first.rect.x + 10, y = first.rect.y + 200;
        Engine.Pointer(x, y, true);
        g.Step();
        Engine.Pointer(x, y - 100, true);
        g.Step();
        Engine.Pointer(x, y - 100, false);
        g.Step();
        Assert.NotNull(g.Find("label", "Name14"));
        Assert.Null(g.Find("label", "角色:玩家1"));
    }

    [Fact]
    public void BornAndActorCreation_SetTheLoadStatus()
    {
        using Game g = new Game(false);
        MessageEvents events = new MessageEvents(g.Control);
        // Creating an actor starts an actor load; one frame loads the scene and returns to the
        // game status without drawing the player's UI.
        events.OnCreateActor(SyncState.CREATE);
        Assert.Equal(Control.STATUS_START_LOAD, Control.gameStatus);
        Assert.Equal(Control.LOADTYPE_ACTOR, g.Control.loadType);
        g.Step();
        Assert.Equal(1, g.Logged("SceneManager.LoadScene"));
        Assert.Equal(Control.STATUS_GAME, Control.gameStatus);
        Assert.Null(g.Find("button", "自动战斗"));
        // Born switches to a player load, and its scene load is what brings up the auto-fight
        // button.
        events.OnBorn();
        Assert.Equal(Control.LOADTYPE_PLAYER, g.Control.loadType);
        g.Step();
        Assert.Equal(2, g.Logged("SceneManager.LoadScene"));
        Assert.NotNull(g.Find("button", "自动战斗"));
    }
}
