/*
 * Shows a form for setting a new account name and password, and sends them through
 * Control.messageHandler.ModifyQuickAccount. While the window is shown and focused, Action re-runs
 * the Utils checks on the three fields every frame. ShowMainWindow draws a DUIGOU or CUOWU icon
 * and a tip from those flags. GUIEvent(2) sends only when all three flags are set and otherwise
 * opens a ShowInfoGUI message. The close button and the cancel button both close just this window.
 * GetUsername and ClearEditContent let other code read the typed account and reset the form.
 */
using System;
using UnityEngine;
using Utility;

public class ModifyQuickAccountGUI : IGUI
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
    /// Written by Action each frame, read for the icons and to allow sending in GUIEvent.
    /// </summary>
    private bool isUsernameTrue = false;
    private bool isFirstPWDTrue = false;
    private bool isSecondPWDTrue = false;

    /// <summary>
    /// Typed text. Free sets these to null, and ClearEditContent resets them to empty.
    /// </summary>
    private string username = string.Empty;
    private string firstpassword  = string.Empty;
    private string secondpassword = string.Empty;

    /// <summary>
    /// Tips shown under a field whose check failed.
    /// </summary>
    private string usernameTips= "账号只允许6-12位英文和数字.";
    private string firstPWDTips = "密码只允许6-12位英文和数字.";
    private string secondPWDTips = "再次输入密码要和密码一致.";

    public ModifyQuickAccountGUI()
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
        gdata.id = (int)GUIType.MODIFYQUICKACCOUNT;

        // Centred from the layout size. For example, a 1024x768 screen and a 500x300 layout give x
        // = 262 and y = 234.
        guiRes = new GUIResource("ModifyQuickAccountGUI", true, 0, 0);
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
        gdata.x = (Screen.width - gdata.width) / 2;
        gdata.y = (Screen.height - gdata.height) / 2;
    }

    /// <summary>
    /// Also sets the typed text to null, so after Close, GetUsername returns null rather than an
    /// empty string.
    /// </summary>
    private void Free()
    {
        if (guiRes != null)
        {
            guiRes.Free();
            guiRes = null;
        }

        gdata = null;
        username = null;
        firstpassword = null;
        secondpassword = null;
        usernameTips = null;
        firstPWDTips = null;
        secondPWDTips = null;
    }

    public void Action()
    {
        // CheckSecondPassword takes both the password and the repeat.
        if (gdata != null && gdata.isShow && gdata.isFocus)
        {
            isUsernameTrue = Utils.CheckUserName(username);
            isFirstPWDTrue = Utils.CheckPassword(firstpassword);
            isSecondPWDTrue = Utils.CheckSecondPassword(firstpassword, secondpassword);
        }
    }

    public void Draw()
    {
        if (gdata != null && gdata.isShow)
        {
            GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height), ShowMainWindow,string.Empty, GUIStyle.none);
            GUI.BringWindowToFront(gdata.id);
        }
    }

    private void ShowMainWindow(int windowID)
    {
        
        GUI.DrawTexture(guiRes.rects[(int)Rects.BIKONGBG], guiRes.images[(int)Images.BIKONGBG]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TITLE], guiRes.images[(int)Images.TITLE]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TIAOLUCHI1], guiRes.images[(int)Images.TIAOLUCHI1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_1], guiRes.images[(int)Images.TEXTURE_1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_2], guiRes.images[(int)Images.TEXTURE_2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TUSHANG1], guiRes.images[(int)Images.TUSHANG1]);
        GUI.DrawTexture(guiRes.rects[(int) Rects.TUSHANG2], guiRes.images[(int) Images.TUSHANG2]);
        GUI.DrawTexture(guiRes.rects[(int) Rects.TUSHANG3], guiRes.images[(int) Images.TUSHANG3]);
        GUI.DrawTexture(guiRes.rects[(int) Rects.TUSHANG4], guiRes.images[(int) Images.TUSHANG4]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TIAOLUCHI2] , guiRes.images[(int)Images.TIAOLUCHI2]);
        GUI.Label(guiRes.rects[(int)Rects.CAPTION], "更改账号密码", CommonText.str22middleStyles[0]);
        // Close sits before the fields, so returning here skips the rest of the form for that
        // frame.
        if( GUI.Button(guiRes.rects[(int)Rects.CLOSEBUTTON], string.Empty, CommonStyle.closeButtonStyle2) ) {
			GUIEvent(1);
			return;
		}
        GUI.Label(guiRes.rects[(int)Rects.USERNAME], "账\u3000\u3000号：",CommonText.str18leftStyles[2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.USERINPUT1], guiRes.images[(int)Images.DIKUANG]);
        // Input is taken only while focused, capped at 12 characters.
        if (gdata.isFocus)
        {
            username = GUI.TextArea(guiRes.rects[(int)Rects.USERNAMEINPUT], username, 12, CommonText.str18leftStyles[0]);
        }
        // An empty field shows a placeholder. Otherwise the DUIGOU icon is drawn, or the CUOWU
        // icon and the tip.
        if (username.Length == 0)
        {
            GUI.Label(guiRes.rects[(int)Rects.USERNAMEINPUT], "请输入6-12位英文和数字.", CommonText.str18leftStyles[12]);
        }
        else
        {
            if (isUsernameTrue)
                GUI.DrawTexture(guiRes.rects[(int)Rects.UERNAMEVATRIFY2], guiRes.images[(int)Images.DUIGOU]);
            else
            {
                GUI.DrawTexture(guiRes.rects[(int)Rects.UERNAMEVATRIFY1], guiRes.images[(int)Images.CUOWU]);
                GUI.Label(guiRes.rects[(int)Rects.USERNAMETIPS], usernameTips, CommonText.str18leftStyles[9]);
            }
        }
        GUI.Label(guiRes.rects[(int)Rects.PASSWORD], "密\u3000\u3000码：",CommonText.str18leftStyles[2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.PASSWORDINPUT1], guiRes.images[(int)Images.DIKUANG]);
        if (gdata.isFocus)
        {
            // Masked with code point 42, '*', and capped at 12 characters.
            firstpassword = Utils.GUIPasswordField(guiRes.rects[(int)Rects.PASSWORDINPUUT], firstpassword,char.ConvertFromUtf32(42)[0], 12, CommonText.str18leftStyles[0]);
        }
        if (firstpassword.Length == 0)
        {
            GUI.Label(guiRes.rects[(int)Rects.PASSWORDINPUUT], "请输入6-12位英文和数字.", CommonText.str18leftStyles[12]);
        }
        else
        {
            if (isFirstPWDTrue)
                GUI.DrawTexture(guiRes.rects[(int)Rects.PASSWORDVERTRIFY2], guiRes.images[(int)Images.DUIGOU]);
            else
            {
                GUI.DrawTexture(guiRes.rects[(int)Rects.PASSWORDVERTRIFY1], guiRes.images[(int)Images.CUOWU]);
                GUI.Label(guiRes.rects[(int)Rects.PASSWORDTIPS], firstPWDTips, CommonText.str18leftStyles[9]);
            }
        }
        GUI.Label(guiRes.rects[(int)Rects.CONFIRMPASSWORD], "确认密码：",CommonText.str18leftStyles[2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.CONFIRMPASSWORDINPUT1], guiRes.images[(int)Images.DIKUANG]);
        if (gdata.isFocus)
        {
            secondpassword = Utils.GUIPasswordField(guiRes.rects[(int)Rects.CONFIRMPASSWORDINPUT], secondpassword, char.ConvertFromUtf32(42)[0], 12, CommonText.str18leftStyles[0]);
        }
        if (secondpassword.Length == 0)
        {
            GUI.Label(guiRes.rects[(int)Rects.CONFIRMPASSWORDINPUT], "请再次输入密码.", CommonText.str18leftStyles[12]);
        }
        else
        {
            if (isSecondPWDTrue)
                GUI.DrawTexture(guiRes.rects[(int)Rects.CONFIRMPASSWORDVERTRIFY2], guiRes.images[(int)Images.DUIGOU]);
            else
            {
                GUI.DrawTexture(guiRes.rects[(int)Rects.CONFIRMPASSWORDVERTRIFY1], guiRes.images[(int)Images.CUOWU]);
                GUI.Label(guiRes.rects[(int)Rects.CONFIRMPASSWORDTIPS], secondPWDTips, CommonText.str18leftStyles[9]);
            }
        }

        // Cancel sends the same event 1 as the close button.
        if( GUI.Button(guiRes.rects[(int)Rects.CANCELBUTTON], "取消", CommonStyle.buttonStyle2) ) {
			GUIEvent(1);
			return;
		}
		if( GUI.Button(guiRes.rects[(int)Rects.CONFIRMBUTTON], "确定", CommonStyle.buttonStyle2) ) {
			GUIEvent(2);
			return;
		}
    }

    public void DrawHintBox(Rect targetposition, bool showme, HintType type)
    {

    }

    public GuiData GetGUIData()
    {
        return gdata;
    }

    public int CurrentClickButton()
    {
        return 0;
    }

    /// <summary>
    /// Only focus gates this handler. currentGUIStatusType is recorded before the focus check, so
    /// it changes even for a dropped click.
    /// </summary>
    public void GUIEvent(int eventType)
    {
        Control.guiManager.currentGUIStatusType = eventType;
        if (!gdata.isFocus) return;
        Control.audioManager.PlayUISound("ui/sg_yx_dianji", false);
        if (eventType == 1)
        {
            Control.guiManager.CloseGUI((int)GUIType.MODIFYQUICKACCOUNT);
        }
        else if (eventType == 2)
        {
            // Sends only the account and password. The repeat takes part only through
            // isSecondPWDTrue.
            if (isUsernameTrue && isFirstPWDTrue && isSecondPWDTrue)
            {
                Control.messageHandler.ModifyQuickAccount(username, firstpassword);
            }
            else
            {
                // A failed check opens a ShowInfoGUI message instead of sending.
                ShowInfoGUI showInfoGUI = new ShowInfoGUI(false, "亲，新账号信息填写有误哦！", string.Empty,null);
                Control.guiManager.OpenGUI(showInfoGUI);
            }
        }
    }


    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }

    /// <summary>
    /// Returns the text as typed, which is null after Close because Free sets it to null.
    /// </summary>
    public string GetUsername()
    {
        return username;
    }

    /// <summary>
    /// 清除账号密码缓冲
    /// </summary>
    public void ClearEditContent()
    {
        // Resets to empty strings, so every field shows its placeholder again.
        username = string.Empty;
        firstpassword = string.Empty;
        secondpassword = string.Empty;
    }

    /// <summary>
    /// Indices into guiRes.images.
    /// </summary>
    private enum Images
    {
        BIKONGBG = 1,
        TEXTURE_1 = 10,
        CUOWU = 20,
        DIKUANG = 21,
        DUIGOU = 22,
        TEXTURE_2 = 30,
        TITLE = 32,
        TIAOLUCHI1 = 33,
        TIAOLUCHI2 = 35,
        TUSHANG1 = 36,
        TUSHANG2 = 37,
        TUSHANG3 = 38,
        TUSHANG4 = 39
    }

    /// <summary>
    /// Indices into guiRes.rects. Each VATRIFY1 or VERTRIFY1 rect shows CUOWU and each matching 2
    /// rect shows DUIGOU.
    /// </summary>
    private enum Rects
    {
		USERINPUT1 = 21,
		BIKONGBG = 1,
        USERNAME = 4,
		PASSWORD = 2,
        CONFIRMPASSWORD = 13,
        USERNAMEINPUT = 16,
		PASSWORDINPUT1 = 5,
        PASSWORDINPUUT = 3,
        CONFIRMPASSWORDINPUT1 = 14,
        CONFIRMPASSWORDINPUT = 29,
        TITLE = 32,
        CLOSEBUTTON = 7,
        CAPTION = 11,
        TEXTURE_1 = 10,
        TEXTURE_2 = 30,
        TIAOLUCHI1 = 33,
        TIAOLUCHI2 = 35,
        TUSHANG1 = 36,
        TUSHANG2 = 37,
        TUSHANG3 = 38,
        TUSHANG4 = 39,
        UERNAMEVATRIFY1 = 20,
        UERNAMEVATRIFY2 = 22,
        PASSWORDVERTRIFY1 = 15,
        PASSWORDVERTRIFY2 = 17,
        CONFIRMPASSWORDVERTRIFY1 = 18,
		CONFIRMPASSWORDVERTRIFY2 = 23,
        USERNAMETIPS = 27,
        PASSWORDTIPS = 19,
        CONFIRMPASSWORDTIPS = 28,
        CANCELBUTTON = 8,
        CONFIRMBUTTON = 9
    }
}
