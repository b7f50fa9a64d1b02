/*
 * Registration window with an account field and two password fields. Register (event 2) checks the
 * account and first password against the 6-to-12 letters-and-digits rule in Utils and checks that
 * the second password matches. If all pass it sends them through Control.messageHandler.Register;
 * otherwise it shows an error tip and keeps the window open. Return (event 1) closes every window
 * and opens a new UserLoginGUI. ClearEditContent empties all three fields.
 */
using UnityEngine;

/// <summary>
/// 注册界面：账号、密码和确认密码，检查同更改密码界面
/// </summary>
public class UserRegisterGUI : GUIWindow
{
    private string username = string.Empty;
    private string firstpassword = string.Empty;
    private string secondpassword = string.Empty;

    public UserRegisterGUI() : base(GUIMainID.USERREGISTER_GUI, "UserRegisterGUI", true, true)
    {
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], "注册账号", CommonText.str22middleStyles[0]);
        GUI.Label(guiRes.rects[3], "账号", CommonText.str18middleStyles[2]);
        GUI.Label(guiRes.rects[6], "密码", CommonText.str18middleStyles[2]);
        GUI.Label(guiRes.rects[9], "确认密码", CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[4], guiRes.images[4]);
        GUI.DrawTexture(guiRes.rects[7], guiRes.images[4]);
        GUI.DrawTexture(guiRes.rects[10], guiRes.images[4]);
        // The fields are drawn only while gdata.isFocus is set; otherwise the typed values are
        // kept.
        if (gdata.isFocus)
        {
            // Input is capped at 12, the upper limit of the Utils checks, so only the 6-character
            // minimum can fail on length.
            username = GUI.TextArea(guiRes.rects[5], username, 12, CommonText.str18leftStyles[0]);
            firstpassword = Utils.GUIPasswordField(guiRes.rects[8], firstpassword, '*', 12, CommonText.str18leftStyles[0]);
            secondpassword = Utils.GUIPasswordField(guiRes.rects[11], secondpassword, '*', 12, CommonText.str18leftStyles[0]);
        }
        GUI.Label(guiRes.rects[14], "账号和密码只允许6-12位英文和数字.", CommonText.str14leftStyles[12]);
        if (GUI.Button(guiRes.rects[12], "注册", CommonStyle.buttonGreenStyle2))
        {
            // Returning stops the return button from being handled in the same pass.
            GUIEvent(2);
            return;
        }
        if (GUI.Button(guiRes.rects[13], string.Empty, CommonStyle.returnButtonStyle2))
        {
            GUIEvent(1);
        }
    }

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        if (eventType == 1)
        {
            // CloseAllGUI also closes any tip or dialog still open from this window before the
            // login window opens again.
            Control.guiManager.CloseAllGUI();
            Control.guiManager.OpenGUI(new UserLoginGUI());
        }
        else if (eventType == 2)
        {
            // && stops at the first check that fails: a valid name with the password abc12 (5
            // characters) fails CheckPassword, and the match is never tested.
            if (Utils.CheckUserName(username) && Utils.CheckPassword(firstpassword) && Utils.CheckSecondPassword(firstpassword, secondpassword))
            {
                // The window stays open while the request is pending.
                Control.messageHandler.Register(username, firstpassword);
            }
            else
            {
                // This uses the int constructor with warningType 2 and isStay false, so the colour
                // depends on whether 2 equals WarningInfoType.ERROR, and the tip lasts 3 seconds.
                Control.guiManager.OpenGUI(new TipsInfoGUI((int)TipsInfoGUI.TipsType.THREE, 2, "信息填写不正确！", false));
            }
        }
    }

    //清除账号密码
    public void ClearEditContent()
    {
        username = string.Empty;
        firstpassword = string.Empty;
        secondpassword = string.Empty;
    }
}
