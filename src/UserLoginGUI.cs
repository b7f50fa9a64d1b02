/*
 * Login window with account and password fields, which Init pre-fills from PlayerPrefs, and four
 * buttons mapped to event codes 1 to 4. Login (1) records the account in
 * PlayerManager.strLoginAccount and sends it, together with the password, client version and
 * channel, through Control.messageHandler.Login. Quick login (3) sends the saved quick account and
 * password instead of the field contents. Register (2) and change password (4) close this window
 * and open their own.
 */
using UnityEngine;

/// <summary>
/// 登录界面：账号和密码，登录、注册、快速登录、更改密码
/// </summary>
public class UserLoginGUI : GUIWindow
{
    private string account = string.Empty;
    private string password = string.Empty;

    public UserLoginGUI() : base(GUIMainID.USERLOGIN_GUI, "UserLoginGUI", true, true)
    {
    }

    public override void Init()
    {
        base.Init();

        //填入保存的账号；没有时填入快速登录的账号和密码
        account = PlayerPrefs.GetString(Config.ACCOUNT_KEY, string.Empty);
        // A saved normal account wins, and then the password stays empty; only when no normal
        // account is saved are the quick account and its password filled in.
        if (account.Length == 0)
        {
            account = PlayerPrefs.GetString(Config.QUICK_ACCOUNT_KEY, string.Empty);
            password = PlayerPrefs.GetString(Config.QUICK_PWD_KEY, string.Empty);
        }
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], "用户登录", CommonText.str22middleStyles[0]);
        GUI.Label(guiRes.rects[3], "账号", CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[4], guiRes.images[4]);
        // The fields are drawn only while gdata.isFocus is set; otherwise they are hidden, but the
        // typed values are kept.
        if (gdata.isFocus)
        {
            // 12 is the maximum length the field accepts, and the same limit applies to the
            // password.
            account = GUI.TextArea(guiRes.rects[5], account, 12, CommonText.str18leftStyles[0]);
        }
        // The hint is drawn over the same rect after the field, so it shows inside an empty field,
        // and also when the field is hidden.
        if (account.Length == 0)
        {
            GUI.Label(guiRes.rects[5], "请输入账号.", CommonText.str18leftStyles[12]);
        }
        GUI.Label(guiRes.rects[6], "密码", CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[7], guiRes.images[4]);
        if (gdata.isFocus)
        {
            password = Utils.GUIPasswordField(guiRes.rects[8], password, '*', 12, CommonText.str18leftStyles[0]);
        }
        if (password.Length == 0)
        {
            GUI.Label(guiRes.rects[8], "请输入密码.", CommonText.str18leftStyles[12]);
        }
        if (GUI.Button(guiRes.rects[9], "登录", CommonStyle.buttonGreenStyle2))
        {
            // Returning stops the other buttons from being handled in the same pass.
            GUIEvent(1);
            return;
        }
        if (GUI.Button(guiRes.rects[10], "注册", CommonStyle.buttonStyle2))
        {
            GUIEvent(2);
            return;
        }
        if (GUI.Button(guiRes.rects[11], "快速登录", CommonStyle.buttonStyle2))
        {
            GUIEvent(3);
            return;
        }
        if (GUI.Button(guiRes.rects[12], "更改密码", CommonStyle.buttonStyle2))
        {
            GUIEvent(4);
        }
    }

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        if (eventType == 1)
        {
            // This is set before the request is sent; ServerFirstChoiceGUI.Init later compares it
            // with the saved quick account.
            PlayerManager.strLoginAccount = account;
            // This window stays open while the login request is pending.
            Control.messageHandler.Login(account, password, MessageHandler.CLIENT_VERSION.ToString(), Config.CHANNEL, string.Empty);
        }
        else if (eventType == 2)
        {
            // This window is closed before the register window opens.
            Control.guiManager.CloseGUI(this);
            Control.guiManager.OpenGUI(new UserRegisterGUI());
        }
        else if (eventType == 3)
        {
            // The quick credentials are read from PlayerPrefs at click time, so editing the fields
            // does not change what quick login sends.
            Control.messageHandler.QuickLogin(PlayerPrefs.GetString(Config.QUICK_ACCOUNT_KEY, string.Empty), PlayerPrefs.GetString(Config.QUICK_PWD_KEY, string.Empty));
        }
        else if (eventType == 4)
        {
            Control.guiManager.CloseGUI(this);
            Control.guiManager.OpenGUI(new ModifyPasswordGUI());
        }
    }

    /// <summary>
    /// Only the password changes; the account field is left as it is.
    /// </summary>
    public void SetPassWord(string password)
    {
        this.password = password;
    }
}
