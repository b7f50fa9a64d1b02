/*
 * Tests for the client's lower layers, each driven through a Game fixture that runs the engine
 * step by step and records named handler calls in a log. The tests cover byte framing in
 * MessageQueue, the Message codec, dispatch by type range, the request-wait flag, the account
 * input checks and the screen ids. Some tests call the server through the fixture and wait on the
 * screen with Until. Others call static handlers directly and assert on log counts right after one
 * or more Step calls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and error paths that the features rest on.</summary>
public class RuleTests
{
    [Fact]
    public void Rule_MessageQueue_ShortHeaderSplitJoinedAndBadLength()
    {
        using Game g = new Game(false);
        // Each step may hand received bytes on, and a dispatched message shows up as one more log
        // entry, so the counts below measure framing.
        MessageQueue queue = g.Go.GetComponent<MessageQueue>();
        byte[] scene = Game.Wire(MessageType.SCENE_SETSCENEDATA_SYN, 1), spirit = Game.Wire(MessageType.SPIRITINIT_SYN, 2);
        Func<int> scenes = () => g.Logged("SceneManager.SetSceneData"), spirits = () => g.Logged("SpiritManager.Init");

        // Three bytes are fewer than the four-byte length prefix, so nothing is dispatched until
        // the rest arrives.
        queue.PutToReceiveQueue(scene.Take(3).ToArray()); // not even the length yet
        g.Step();
        Assert.Equal(0, scenes());
        queue.PutToReceiveQueue(scene.Skip(3).ToArray());
        g.Step();
        Assert.Equal(1, scenes());

        // One chunk holds two whole messages and the first seven bytes of a third. The two
        // complete ones must be dispatched and the partial one kept for the next chunk.
        queue.PutToReceiveQueue(scene.Concat(spirit).Concat(spirit.Take(7)).ToArray()); // two and a part
        g.Step();
        Assert.Equal((2, 1), (scenes(), spirits()));
        queue.PutToReceiveQueue(spirit.Skip(7).ToArray());
        g.Step();
        Assert.Equal(2, spirits());

        // A declared length of 2 is below the six-byte header. The queue must drop it and still
        // frame the scene message that follows.
        queue.PutToReceiveQueue(new byte[] { 2, 0, 0, 0, 9, 9 }); // a length shorter than the header
        queue.PutToReceiveQueue(scene);
        g.Step();
        Assert.Equal(3, scenes());
        // A length of 5 covers the prefix but not the two-byte type; the spirit message after it
        // is given two steps to come through.
        queue.PutToReceiveQueue(new byte[] { 5, 0, 0, 0, 9 }); // a length that holds no type
        queue.PutToReceiveQueue(spirit);
        g.Step(2);
        Assert.Equal(3, spirits());

        // After Close, further receive and send calls and a step must not throw.
        queue.Close(); // the component stays active, and the socket may still hand on data
        g.Step();
        queue.PutToReceiveQueue(scene);
        MessageQueue.PutToSendQueue(scene);
        g.Step();
        Assert.Null(g.Thrown);
    }

    [Fact]
    public void Rule_DialogClosedByItsOwnButton_TheRestOfTheFrameIsStillDrawn()
    {
        using Game g = new Game(false);
        // A dialog and a tip are open together, so one draw pass covers both.
        Control.guiManager.OpenGUI(new ShowInfoGUI(true, "对话"));
        Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME_LONG, "提示"));
        g.Step();
        Drawn ok = g.Find("button", "确定");
        // Clicks the centre of the dialog's button rect.
        Engine.Click(ok.rect.x + ok.rect.width / 2, ok.rect.y + ok.rect.height / 2);
        Engine.Step(); // the pass in which the dialog closes itself
        // The tip must still be drawn in the same pass in which the dialog removed itself.
        Assert.True(g.Shows("提示"));
        Assert.Null(g.Thrown);
    }

    [Fact]
    public void Rule_Message_RoundTripOfEachType()
    {
        Message m = new Message(1234);
        m.PutByte(200);
        m.PutShort(-2);
        m.PutInt(int.MinValue);
        m.PutLong(long.MaxValue);
        m.PutFloat(1.5f);
        m.PutString("账号abc");
        m.PutString(null);
        byte[] bytes = m.GetBytes();
        // The header's first int is the total length of the buffer, and the short at offset 4 is
        // the type.
        Assert.Equal(bytes.Length, BitConverter.ToInt32(bytes, 0));
        Assert.Equal(1234, BitConverter.ToInt16(bytes, 4));
        // 6 header bytes + byte 1 + short 2 + int 4 + long 8 + float 4 = 25. The string there has
        // two CJK characters at 3 UTF-8 bytes each plus 3 ASCII bytes, giving 9.
        Assert.Equal(9, BitConverter.ToInt16(bytes, 25)); // UTF-8 byte count, after 6 + 1 + 2 + 4 + 8 + 4
        Message r = new Message(bytes);
        Assert.Equal(1234, r.GetTypes());
        Assert.Equal(200, r.GetByte());
        Assert.Equal(-2, r.GetShort());
        Assert.Equal(int.MinValue, r.GetInt());
        Assert.Equal(long.MaxValue, r.GetLong());
        Assert.Equal(1.5f, r.GetFloat());
        Assert.Equal("账号abc", r.GetString());
        // A null string was written, and it reads back as empty.
        Assert.Equal("", r.GetString());
        // Reading past the last field throws instead of returning a default.
        Assert.Throws<EndOfStreamException>(() => r.GetByte());
        // The clone reads from the first field again, even though r is exhausted.
        Assert.Equal(200, r.Clone().GetByte());

        Message bare = new Message();
        bare.PutString("x");
        // A message built without a type has no header: a little-endian short length, then the
        // bytes.
        Assert.Equal(new byte[] { 1, 0, (byte)'x' }, bare.GetBytes());
    }

    [Fact]
    public void Rule_LoginReply_BoundPhoneAndEmailInTheirPlaces_UdpAndHttp_HttpBanText()
    {
        using Game g = new Game();
        // The account and its bound phone and email are stored once, so both login types below
        // must show the same values.
        g.Ask(100, "bound001", "pass1234", "0");
        g.Ask(101, "bound001", "pass1234", "1", "0", "");
        g.Ask(105, "13700000000", "");
        g.Ask(105, "", "bound@mail.cn");
        foreach (string loginType in new[] { "udp", "http" })
        {
            // Restarts the client with each login type, and the bind screen must put each value
            // beside its own label.
            g.Restart(loginType);
            g.LogIn("bound001");
            g.Press("绑定账号");
            g.Until(() => g.Find("label", "绑定邮箱") != null);
            Assert.Equal("13700000000", g.Beside("绑定手机", "label")?.text);
            Assert.Equal("bound@mail.cn", g.Beside("绑定邮箱", "label")?.text);
        }
        // After a ban with -1, an HTTP login must show the permanent-ban text.
        g.Server.Command("ban bound001 -1");
        g.Restart("http");
        g.LogIn("bound001");
        g.Until(() => g.Shows("您的账号已被永久封停！"));
    }

    [Fact]
    public void Rule_ActivationCodes_CodeScreenAndEachTip()
    {
        using Game g = new Game(true, "CODE1", "CODE2");
        // Two accounts share one pool of codes given to the fixture, so a code used by one is seen
        // as used by the other.
        g.Ask(100, "activat1", "pass1234", "0");
        g.Ask(100, "activat2", "pass1234", "0");
        g.LogIn("activat1");
        g.Until(() => g.Shows("请输入激活码"));
        EnterCode(g, "WRONG");
        // A wrong code leaves the account on the code screen with an error tip.
        g.Until(() => g.Shows("激活码错误"));
        g.Press("登录");
        EnterCode(g, "CODE1");
        g.Until(() => g.Find("button", Game.ServerButton) != null);

        // The second account tries the code the first one already used.
        Control.messageHandler.Login("activat2", "pass1234", "1", "0", "");
        EnterCode(g, "CODE1");
        g.Until(() => g.Shows("激活码已被使用"));
        Control.messageHandler.Login("activat1", "pass1234", "1", "0", "");
        // A fresh login of the activated account must get result 0 from the server.
        g.Until(() => g.ServerSaid("101 login activat1 -> 0"));
        // Sends a second code for an account that is already active, then expects a tip and a
        // return to the login screen.
        Control.messageHandler.LoginActive("CODE2");
        g.Until(() => g.Shows("激活码已激活"));
        g.Until(() => g.Shows("用户登录"));
    }

    private static void EnterCode(Game g, string code)
    {
        // Waits for a field to be drawn, then clicks the last one, which is the code field on the
        // newest screen.
        g.Until(() => Engine.Shown.Any(d => d.kind == "field"));
        g.Click(Engine.Shown.Last(d => d.kind == "field"));
        Engine.Type(code);
        // Two steps let the typed text reach the field before the confirm button is pressed.
        g.Step(2);
        g.Press("确定");
    }

    [Fact]
    public void Rule_RequestWait_EndsOnItsOwnReplyOnly_OrTimesOutOnce()
    {
        using Game g = new Game(false);
        // The wait is armed for modify-password replies, so a find-password reply must leave it
        // set at 1.
        MessageHandler.EnableSendingStatus(MessageHandler.S2C_MODIFY_PASSWORD);
        Control.messageHandler.ProcessMessage(Reply(MessageHandler.S2C_FIND_PASSWORD, -3));
        Assert.Equal(1, MessageHandler.isHaveReq());
        // The matching reply clears the wait even though its result is -1.
        Control.messageHandler.ProcessMessage(Reply(MessageHandler.S2C_MODIFY_PASSWORD, -1));
        Assert.Equal(0, MessageHandler.isHaveReq());

        // HTTP replies are matched by their method name in the same way.
        MessageHandler.EnableSendingStatus("login");
        Control.messageHandler.RunHttpMessage("{\"method\":\"register\",\"result\":-3}");
        Assert.Equal(1, MessageHandler.isHaveReq());
        Control.messageHandler.RunHttpMessage("{\"method\":\"login\",\"result\":-3,\"user_id\":0,\"session\":0,\"last_server\":1,\"servers\":[],"
            + "\"gong_gao\":\"\",\"binding_email\":\"\",\"binding_phone\":\"\",\"dongjie_shijian\":0}");
        Assert.Equal(0, MessageHandler.isHaveReq());

        // A delay of zero makes the next check time out. It reports -1 once, and after that the
        // wait is clear.
        NetworkConfig.MSG_DELAY_TIME = 0;
        MessageHandler.EnableSendingStatus(MessageHandler.S2C_LOGIN);
        Assert.Equal(-1, MessageHandler.isHaveReq());
        Assert.Equal(0, MessageHandler.isHaveReq());
    }

    private static Message Reply(short type, short result)
    {
        // The type and result are written, then the message is re-parsed from its bytes so it
        // reads from the start like a received one.
        Message m = new Message(type);
        m.PutShort(result);
        return new Message(m.GetBytes());
    }

    [Fact]
    public void Rule_Router_RangeEdgesAndTheDefaultBranch()
    {
        using Game g = new Game(false);
        string[] Route(int type)
        {
            // Clears the log, routes one header-only message of the given type, and returns the
            // handlers it reached.
            g.Log.Clear();
            Control.messageHandler.ProcessMessage(new Message(new Message((short)type).GetBytes()));
            return g.Log.ToArray();
        }
        string guide(int type) => "GuideManager.HandlerGuiderMessage " + type;

        // Each pair checks the edge of a range: 10600, 12000, 14999 and 15000 reach their handler,
        // while 11999, 17999, 27999 and 29000 reach only the guide.
        Assert.Empty(Route(10599)); // below 10600: the login layer's own, unseen by the guide
        Assert.Equal(new[] { guide(10600), "PlayerManager.InitRoleList" }, Route(10600));
        Assert.Equal(new[] { guide(11999) }, Route(11999));
        Assert.Equal(new[] { guide(12000), "SceneManager.SetSceneData" }, Route(12000));
        Assert.Equal(new[] { guide(14999), "GmSystemManager.ProcessMessage 14999" }, Route(14999));
        Assert.Equal(new[] { guide(MessageType.PLAYERONHOOKINIT_SYN), "PlayerManager.HandleOnHookInit" }, Route(MessageType.PLAYERONHOOKINIT_SYN));
        Assert.Equal(new[] { guide(15000), "PlayerManager.HandleInitMoneyTree" }, Route(15000));
        Assert.Equal(new[] { guide(17999) }, Route(17999));
        Assert.Equal(new[] { guide(27999) }, Route(27999));
        Assert.Equal(new[] { guide(28000), "PlayerManager.HandleSynAttrsCost" }, Route(28000));
        Assert.Equal(new[] { guide(29000) }, Route(29000));
    }

    [Fact]
    public void Rule_AccountChecks_NamePasswordsPhoneEmailRoleName()
    {
        // Names pass at 6 and 12 ASCII letters and digits, and fail at 5, 13, with an underscore,
        // with CJK characters, or when null.
        Assert.True(Utils.CheckUserName("abc123") && Utils.CheckUserName("ABCdef123456"));
        Assert.False(Utils.CheckUserName("abc12") || Utils.CheckUserName("abcdef1234567") || Utils.CheckUserName("abc_123") || Utils.CheckUserName("账号账号账号") || Utils.CheckUserName(null));
        Assert.True(Utils.CheckPassword("pass12"));
        // A password of 6 characters passes. One of 5 fails, and so does one with a space.
        Assert.False(Utils.CheckPassword("pass1") || Utils.CheckPassword("pass 1234") || Utils.CheckPassword(null));
        Assert.True(Utils.CheckSecondPassword("pass1234", "pass1234"));
        // Two empty passwords fail even though they are equal.
        Assert.False(Utils.CheckSecondPassword("pass1234", "pass12345") || Utils.CheckSecondPassword("", ""));
        Assert.True(Utils.CheckPhonenum("13800138000"));
        // Only exactly 11 digits pass.
        Assert.False(Utils.CheckPhonenum("1380013800") || Utils.CheckPhonenum("138001380001") || Utils.CheckPhonenum("1380013800a") || Utils.CheckPhonenum(null));
        Assert.True(Utils.CheckEamil("me@example.cn") && Utils.CheckEamil("a.b@mail.example.com"));
        Assert.False(Utils.CheckEamil("me@example") || Utils.CheckEamil("me@@example.cn") || Utils.CheckEamil("m e@example.cn") || Utils.CheckEamil("@example.cn") || Utils.CheckEamil(null));
        Assert.True(Utils.CheckRoleName("新名字") && Utils.CheckRoleName("ab") && Utils.CheckRoleName("名字Name1234"));
        // A 13-character name fails while a 10-character mix of CJK, letters and digits passes;
        // punctuation and a single letter also fail.
        Assert.False(Utils.CheckRoleName("a") || Utils.CheckRoleName("名字!") || Utils.CheckRoleName("名字名字名字名字名字名字名") || Utils.CheckRoleName(null));
    }

    [Fact]
    public void Rule_ScreenIds_FindGUIFindsEachOpenScreenByItsMainId()
    {
        using Game g = new Game(false);
        // The main ids must equal the enum values that the screens use.
        Assert.Equal((int)GUIType.MODIFYPASSWORD, GUIMainID.MODIFYPASSWORD_GUI);
        Assert.Equal((int)G_ID.USERPASSPORT_BINDING, GUIMainID.BINDINGACCOUNT_GUI);
        (int, IGUI)[] screens =
        {
            (GUIMainID.USERLOGIN_GUI, new UserLoginGUI()),
            (GUIMainID.USERREGISTER_GUI, new UserRegisterGUI()),
            (GUIMainID.SERVERSTART_GUI, new ServerFirstChoiceGUI(true)),
            (GUIMainID.MODIFYPASSWORD_GUI, new ModifyPasswordGUI()),
            (GUIMainID.BINDINGACCOUNT_GUI, new BindingAccountGUI()),
        };
        // Closing everything first makes sure FindGUI can only return the instance just opened.
        Control.guiManager.CloseAllGUI();
        foreach ((int id, IGUI screen) in screens)
        {
            Control.guiManager.OpenGUI(screen);
            Assert.Same(screen, Control.guiManager.FindGUI(id));
        }
        IGUI[] others = { new ModifyQuickAccountGUI(), new ModifyNamePostGUI(), new AutoFightSetGUI(), new GameMainGUI(), new ShowInfoGUI(true, ""), new QuestionGUI("", null), new RewardActivityGUI(true) };
        foreach (IGUI screen in others) Control.guiManager.OpenGUI(screen);
        // Collects every opened screen's id plus the network-request id, and no two may be equal.
        int[] ids = screens.Select(s => s.Item2).Concat(others).Select(s => s.GetGUIData().id).Append(GUIMainID.NETWORKREQ_GUI).ToArray();
        Assert.Equal(ids.Length, ids.Distinct().Count());
    }
}
