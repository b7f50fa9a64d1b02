/*
 * Shows a change-password form with an account field, an old-password field, a new-password field
 * and a repeat field, and sends the change through Control.messageHandler.ModifyPassword. While
 * the window is shown and focused, Action re-runs the Utils checks every frame and stores four
 * flags. ShowWindow reads those flags to draw a DUIGOU or CUOWU icon, with a tip on failure,
 * beside each non-empty field. GUIEvent(2) needs all four flags set before it sends anything. The
 * return button closes every GUI and opens UserLoginGUI. GetUserAndPwd hands back the account and
 * new password once, then clears every field.
 */
using System;
using UnityEngine;
using Utility;

public class ModifyPasswordGUI : IGUI
{
    /// <summary>
    /// Layout loaded in Init. Its arrays are indexed by the Images and Rects enums.
    /// </summary>
    GUIResource guiRes;
    /// <summary>
    /// Window state shared through GetGUIData. Draw and Action skip while it is null or hidden.
    /// </summary>
    GuiData gdata;

    /// <summary>
    /// Written by Action, read by ShowWindow to choose icons and by GUIEvent to allow sending.
    /// </summary>
    private bool isUsernameTrue = false;
    private bool isOldPWDTrue = false;
    private bool isFirstPWDTrue = false;
    private bool isSecondPWDTrue = false;

    private string username = string.Empty;
    private string oldpassword = string.Empty;
    private string firstpassword = string.Empty;
    private string secondpassword = string.Empty;

    /// <summary>
    /// Shown under a field whose check failed. Free sets them to null.
    /// </summary>
    private string usernameTips = "账号只允许6-12位英文和数字.";
    private string oldPWDTips = "密码只允许6-12位英文和数字.";
    private string firstPWDTips = "密码只允许6-12位英文和数字.";
    private string secondPWDTips = "再次输入密码要和密码一致.";

    public ModifyPasswordGUI()
    {

    }

    public void Open()
    {
        gdata.isShow = true;
    }

    public void Close()
    {
        Free();
    }

    public void Init()
    {
        gdata = new GuiData();
        gdata.isShow = false;
        gdata.id = (int) GUIType.MODIFYPASSWORD;

        guiRes = new GUIResource("ModifyPasswordGUI");
        // Placed at the layout's own ox/oy origin, not centred on the screen.
        gdata.x = (int) guiRes.ox;
        gdata.y = (int) guiRes.oy;
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
    }

    /// <summary>
    /// Drops the window data, layout and tip texts. Typed text stays until GetUserAndPwd clears it.
    /// </summary>
    private void Free()
    {
		gdata = null;

        if (guiRes != null)
        {
            guiRes.Free();
            guiRes = null;
        }

        usernameTips = null;
        oldPWDTips = null;
        firstPWDTips = null;
        secondPWDTips = null;
    }

    public void Action()
    {
        if (gdata != null && gdata.isShow && gdata.isFocus)
        {
            // CheckSecondPassword takes both the new password and the repeat. Editing the new
            // password can therefore change the repeat field's result.
            isUsernameTrue = Utils.CheckUserName(username);
            isOldPWDTrue = Utils.CheckPassword(oldpassword);
            isFirstPWDTrue = Utils.CheckPassword(firstpassword);
            isSecondPWDTrue = Utils.CheckSecondPassword(firstpassword, secondpassword);
        }
    }

    public void Draw()
    {
        if (gdata != null && gdata.isShow)
        {
            GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height),ShowWindow, string.Empty, GUIStyle.none);
            GUI.BringWindowToFront(gdata.id);
        }
    }

    private void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[(int)Rects.BIKONGBG], guiRes.images[(int)Images.BIKONGBG]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_1], guiRes.images[(int)Images.TEXTURE_1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_2], guiRes.images[(int)Images.TEXTURE_2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TUSHANG1], guiRes.images[(int)Images.TUSHANG1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TUSHANG2], guiRes.images[(int)Images.TUSHANG2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TIAOLUCHI1] , guiRes.images[(int)Images.TIAOLUCHI1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TIAOLUCHI2], guiRes.images[(int)Images.TIAOLUCHI2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TUSHANG3], guiRes.images[(int)Images.TUSHANG3]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_3], guiRes.images[(int)Images.TEXTURE_3]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TIAOLUCHI3], guiRes.images[(int)Images.TIAOLUCHI3]);
        GUI.Label(guiRes.rects[(int)Rects.CAPTION], "更改密码", CommonText.str22middleStyles[0]);
        GUI.Label(guiRes.rects[(int)Rects.USER], "账号", CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.USERINPUT], guiRes.images[(int)Images.DIKUANG]);
        // Typing is possible only while focused. The account field is capped at 12 characters.
        if( gdata.isFocus ) {
			username = GUI.TextArea(guiRes.rects[(int)Rects.USERINPUT1], username, 12, CommonText.str18leftStyles[0]);
		}
		// An empty field shows a placeholder. Otherwise Action's flag chooses the DUIGOU icon, or
		// the CUOWU icon plus the tip.
		if (username.Length == 0)
			GUI.Label(guiRes.rects[(int)Rects.USERINPUT1], "请输入账号.", CommonText.str18leftStyles[12]);
		else
		{
			if (isUsernameTrue)
				GUI.DrawTexture(guiRes.rects[(int) Rects.USERICON2], guiRes.images[(int) Images.DUIGOU]);
			else
			{
				GUI.DrawTexture(guiRes.rects[(int) Rects.USERICON1], guiRes.images[(int) Images.CUOWU]);
				GUI.Label(guiRes.rects[(int)Rects.USERNAMETIPS], usernameTips, CommonText.str18leftStyles[9]);
			}
		}
        GUI.Label(guiRes.rects[(int)Rects.OLDPWD], "原密码", CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.OLDPWDINPUT], guiRes.images[(int)Images.DIKUANG]);
        if( gdata.isFocus ) {
			// Password fields go through Utils.GUIPasswordField with code point 42, '*', as the
			// display character and a 12-character cap.
			oldpassword = Utils.GUIPasswordField(guiRes.rects[(int)Rects.OLDPWDINPUT1], oldpassword, char.ConvertFromUtf32(42)[0], 12, CommonText.str18leftStyles[0]);
		}
		if (oldpassword.Length == 0)
			GUI.Label(guiRes.rects[(int)Rects.OLDPWDINPUT1], "请输入原密码.", CommonText.str18leftStyles[12]);
		else
		{
			if (isOldPWDTrue)
				GUI.DrawTexture(guiRes.rects[(int)Rects.OLDPWDICON2], guiRes.images[(int)Images.DUIGOU]);
			else
			{
				GUI.DrawTexture(guiRes.rects[(int)Rects.OLDPWDICON1], guiRes.images[(int)Images.CUOWU]);
				GUI.Label(guiRes.rects[(int)Rects.OLDPWDTIPS], oldPWDTips, CommonText.str18leftStyles[9]);
			}
		}
        GUI.Label(guiRes.rects[(int)Rects.FIRSTPWD], "新密码", CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.FIRSTPWDINPUT], guiRes.images[(int)Images.DIKUANG]);
        if( gdata.isFocus ) {
			firstpassword = Utils.GUIPasswordField(guiRes.rects[(int)Rects.FIRSTPWDINPUT1], firstpassword, char.ConvertFromUtf32(42)[0], 12, CommonText.str18leftStyles[0]);
		}
		if (firstpassword.Length == 0)
			GUI.Label(guiRes.rects[(int)Rects.FIRSTPWDINPUT1], "请输入6-12位英文和数字.", CommonText.str18leftStyles[12]);
		else
		{
			if (isFirstPWDTrue)
				GUI.DrawTexture(guiRes.rects[(int)Rects.FIRSTPWDICON2], guiRes.images[(int)Images.DUIGOU]);
			else
			{
				GUI.DrawTexture(guiRes.rects[(int)Rects.FIRSTPWDICON1], guiRes.images[(int)Images.CUOWU]);
				GUI.Label(guiRes.rects[(int)Rects.FIRSTPWDTIPS], firstPWDTips, CommonText.str18leftStyles[9]);
			}
		}
        GUI.Label(guiRes.rects[(int)Rects.SECONDPWD], "再次输入密码", CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.SECONDPWDINPUT], guiRes.images[(int)Images.DIKUANG]);
        if( gdata.isFocus ) {
			secondpassword = Utils.GUIPasswordField(guiRes.rects[(int)Rects.SECONDPWDINPUT1], secondpassword, char.ConvertFromUtf32(42)[0], 12, CommonText.str18leftStyles[0]);
		}
		if (secondpassword.Length == 0)
			GUI.Label(guiRes.rects[(int)Rects.SECONDPWDINPUT1], "请再次输入新密码.", CommonText.str18leftStyles[12]);
		else
		{
			if (isSecondPWDTrue)
				GUI.DrawTexture(guiRes.rects[(int)Rects.SECONDPWDICON2], guiRes.images[(int)Images.DUIGOU]);
			else
			{
				GUI.DrawTexture(guiRes.rects[(int)Rects.SECONDPWDICON1], guiRes.images[(int)Images.CUOWU]);
				GUI.Label(guiRes.rects[(int)Rects.SECONDPWDTIPS], secondPWDTips, CommonText.str18leftStyles[9]);
			}
		}
		// Both buttons go through GUIEvent, which ignores the click unless the window is focused
		// and inputManager.GetState returns true.
		if (GUI.Button(guiRes.rects[(int)Rects.OKBUTTON], "确定更改", CommonStyle.buttonStyle2))
            GUIEvent(2);
		// Return is the last thing drawn, so the early exit after it only ends the frame.
		if (GUI.Button(guiRes.rects[(int)Rects.RETURNBUTTON], string.Empty, CommonStyle.returnButtonStyle2))
		{
			GUIEvent(1);
			return;
		}
    }

    public int CurrentClickButton()
    {
        return 0;
    }

    public void DrawHintBox(Rect targetposition, bool showme, HintType type)
    {

    }


    public GuiData GetGUIData()
    {
        return gdata;
    }

    /// <summary>
    /// Event 1 goes back to login and event 2 submits. currentGUIStatusType is set even when the
    /// click is then ignored.
    /// </summary>
    public void GUIEvent(int eventType)
    {
        Control.guiManager.currentGUIStatusType = eventType;
        if (!gdata.isFocus || !Control.inputManager.GetState()) return;
        Control.audioManager.PlayUISound("ui/sg_yx_dianji", false);
        if (eventType == 1)
        {
            // Every open GUI is closed, this window included, before the login window opens.
            Control.guiManager.CloseAllGUI();
            UserLoginGUI loginGUI = new UserLoginGUI();
            Control.guiManager.OpenGUI(loginGUI);            
        }
        else if (eventType == 2)
        {
            // All four flags must be set, and even then a new password equal to the old one is
            // refused. For example, old and new both "abc123" open the error tip instead of
            // sending.
            if (isUsernameTrue && isOldPWDTrue && isFirstPWDTrue && isSecondPWDTrue)
            {
                if (oldpassword == firstpassword)
                {
                    Control.guiManager.OpenGUI(new TipsInfoGUI((int)TipsInfoGUI.TipsType.THREE, (int)WarningInfoType.ERROR, "新密码和原密码相同，请重新设定！",false));
                }
                else
                {
                    // The repeat is sent along with the account, old password and new password.
                    Control.messageHandler.ModifyPassword(username, oldpassword, firstpassword, secondpassword);
                }
            }
            else
            {
                Control.guiManager.OpenGUI(new TipsInfoGUI((int)TipsInfoGUI.TipsType.THREE, (int)WarningInfoType.ERROR, "信息填写不正确！", false));
            }


        }

    }


    /// <summary>
    /// Only the window data takes the focus flag.
    /// </summary>
    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }

    /// <summary>
    /// Returns the account and new password, then empties all four fields, so a second call gets
    /// empty strings.
    /// </summary>
    public string[] GetUserAndPwd()
    {
        string[] result = new string[] { this.username, this.firstpassword };

        username = string.Empty;
        oldpassword = string.Empty;
        firstpassword = string.Empty;
        secondpassword = string.Empty;
        return result;
    }

    /// <summary>
    /// Indices into guiRes.images.
    /// </summary>
    private enum Images
    {
        BIKONGBG = 1,
        CUOWU = 8,
        DUIGOU = 13,
        DIKUANG = 21,
        TEXTURE_1 = 34,
        TEXTURE_2 = 35,
        TUSHANG1 = 36,
        TUSHANG2 = 37,
        TIAOLUCHI1 = 38,
        TIAOLUCHI2 = 39,
        TUSHANG3 = 40,
        TEXTURE_3 = 41,
        TIAOLUCHI3 = 42
    }

    /// <summary>
    /// Indices into guiRes.rects. Each ICON1 rect shows CUOWU on a failed check and each ICON2 rect
    /// shows DUIGOU on a passed one.
    /// </summary>
    private enum Rects
    {
        BIKONGBG = 1,
        USER = 3,
        OLDPWD = 4,
        FIRSTPWD = 6,
        SECONDPWD = 22,
        USERINPUT = 21,
        OLDPWDINPUT = 5,
        FIRSTPWDINPUT = 7,
        SECONDPWDINPUT = 23,
        TEXTURE_1 = 34,
        TEXTURE_2 = 35,
        TUSHANG1 = 36,
        TUSHANG2 = 37,
        TUSHANG3 = 40,
        TEXTURE_3 = 41,
        TIAOLUCHI1 = 38,
        TIAOLUCHI2 = 39,
        TIAOLUCHI3 = 42,
        USERICON1 = 8,
        USERICON2 = 13,
        OLDPWDICON1 = 2,
        OLDPWDICON2 = 11,
        FIRSTPWDICON1 = 14,
        FIRSTPWDICON2 = 20,
        SECONDPWDICON1 = 25,
        SECONDPWDICON2 = 26,
        USERNAMETIPS = 27,
        OLDPWDTIPS = 29,
        FIRSTPWDTIPS = 31,
        SECONDPWDTIPS = 33,
		USERINPUT1 = 16,
        OLDPWDINPUT1 = 18,
        FIRSTPWDINPUT1 = 19,
        SECONDPWDINPUT1 = 24,
        OKBUTTON = 9,
		RETURNBUTTON = 15,
		CAPTION = 17
    }
}
