/*
 * Lists every server from MessageHandler.serverList as a column of buttons and marks the last one
 * logged into. It also offers a button to bind the account and, for quick-login accounts only, a
 * button to change that account's name and password. Init decides once whether the current login
 * is a quick account. ShowWindow turns clicks into event codes, and GUIEvent either opens the
 * binding or modify window or connects to the chosen server through Control.netManager.
 */
using UnityEngine;

/// <summary>
/// 选择服务器界面：每个服务器一个按钮，上次登录的有标记；绑定账号；快速登录的账号可以改为自己的账号
/// </summary>
public class ServerFirstChoiceGUI : GUIWindow
{
    /// <summary>
    /// Codes below SERVER belong to the fixed buttons, and GUIEvent tests them before its eventType
    /// &gt;= SERVER branch.
    /// </summary>
    private const int BINDING = 1;
    private const int MODIFY_QUICK_ACCOUNT = 2;
    //服务器按钮的事件是SERVER加上服务器序号
    private const int SERVER = 10;

    private bool isQuickAccount;

    public ServerFirstChoiceGUI(bool isFirst) : base(GUIMainID.SERVERSTART_GUI, "ServerFirstChoiceGUI", true, true)
    {
    }

    public override void Init()
    {
        base.Init();
        string quickAccount = PlayerPrefs.GetString(Config.QUICK_ACCOUNT_KEY, string.Empty);
        // True for a quick login, or when the saved quick account is non-empty and equals the
        // account being logged in; the Length check stops an empty saved value from matching an
        // empty login account.
        isQuickAccount = PlayerManager.isQuickLogin || (quickAccount.Length > 0 && quickAccount == PlayerManager.strLoginAccount);
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], "选择服务器", CommonText.str22middleStyles[0]);
        GUI.Label(guiRes.rects[3], MessageHandler.serverList.ServerAnnouncement, CommonText.str14leftStyles[2]);

        ServerInfo[] servers = MessageHandler.serverList.GetAllServer();
        // The null check means a missing list draws no server buttons.
        for (int i = 0; servers != null && i < servers.Length; i++)
        {
            //服务器按钮依次向下排列
            Rect rect = guiRes.rects[4];
            // Each button moves down by its own height plus 10, so with a height of 40, button 2
            // sits 100 below button 0.
            rect.y += i * (rect.height + 10);
            string name = servers[i].name;
            if (servers[i].id == MessageHandler.serverList.LastServerID())
            {
                name += "（上次登录）";
            }
            if (GUI.Button(rect, name, CommonStyle.buttonStyle2))
            {
                // Returning stops the loop and the rest of this pass once a server has been
                // chosen.
                GUIEvent(SERVER + i);
                return;
            }
        }

        if (GUI.Button(guiRes.rects[5], "绑定账号", CommonStyle.buttonStyle2))
        {
            GUIEvent(BINDING);
            return;
        }
        // && short-circuits, so for other accounts this button is neither drawn nor clickable.
        if (isQuickAccount && GUI.Button(guiRes.rects[6], "更改账号密码", CommonStyle.buttonStyle2))
        {
            GUIEvent(MODIFY_QUICK_ACCOUNT);
        }
    }

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        if (eventType == BINDING)
        {
            Control.guiManager.OpenGUI(new BindingAccountGUI());
        }
        else if (eventType == MODIFY_QUICK_ACCOUNT)
        {
            Control.guiManager.OpenGUI(new ModifyQuickAccountGUI());
        }
        else if (eventType >= SERVER)
        {
            // eventType - SERVER recovers the loop index, so event 12 passes index 2, which is the
            // button's position in the list and not its server id.
            ServerInfo server = MessageHandler.serverList.GetServer(eventType - SERVER);
            Control.netManager.ConnectServer(server.ip, server.port);
        }
    }
}
