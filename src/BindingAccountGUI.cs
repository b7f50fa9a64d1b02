/*
 * Shows a centered window for binding a phone number and an email to the account. Init copies any
 * existing bindings from PlayerManager and locks each row that already has one; Action revalidates
 * the still-editable inputs every frame into isPhonenumTrue and isEmailTrue, which ShowWindow uses
 * for its check or cross marks and GUIEvent uses to decide whether to send the request. Valid
 * input goes to Control.messageHandler.BindingAccount with the other field left empty, and
 * UpdateToShow locks the row and writes the value back to PlayerManager. Init must run before the
 * other methods, and Close frees the resource and window data.
 */
using System;
using UnityEngine;

/// <summary>
/// 绑定账号界面
/// </summary>
public class BindingAccountGUI : IGUI
{
    //
    // 私有字段
    //
    private GUIResource guiRes;
    private GuiData gdata;

    /// <summary>
    /// 是否已经绑定手机号
    /// </summary>
    private bool isAlreadyBindingPhone = false;

    /// <summary>
    /// 是否已经绑定邮箱
    /// </summary>
    private bool isAlreadyBindingEmail = false;

    /// <summary>
    /// 输入的手机号码是否正确
    /// </summary>  
    private bool isPhonenumTrue = false;

    /// <summary>
    /// 输入的邮箱是否正确
    /// </summary>
    private bool isEmailTrue = false;

    /// <summary>
    /// 输入的手机号码
    /// </summary>
    private string bindingphonenum = string.Empty;

    /// <summary>
    /// 输入的邮箱
    /// </summary>
    private string bindingemail = string.Empty;

    /// <summary>
    /// 手机号码不正确时的提示文字
    /// </summary>
    private string phonenumTips = "手机号码为11位纯数字组成.";       

    /// <summary>
    /// 邮箱不正确时的提示文字
    /// </summary>
    private string emailTips = "邮箱格式必须为****@****.";
    //
    // 构造函数
    //
    public BindingAccountGUI()
    {
    }

    //
    // 公共方法
    //
    /// <summary>
    /// 显示UI
    /// </summary>
    public void Open()
    {
        gdata.isShow = true;
    }

    /// <summary>
    /// 关闭UI
    /// </summary>
    public void Close()
    {
        Free();
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    public void Init()
    {
        gdata = new GuiData();
        gdata.isShow = false;
        gdata.id = (int)G_ID.USERPASSPORT_BINDING;
        guiRes = new GUIResource("BindingAccountGUI", true, 0, 0);
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
        gdata.x = (Screen.width - gdata.width) / 2;
        gdata.y = (Screen.height - gdata.height) / 2;

        // Existing bindings come from PlayerManager; a non-empty value marks that row as bound,
        // and null or empty is normalized to string.Empty so the Length checks in ShowWindow never
        // see null.
        bindingphonenum = PlayerManager.strBindingPhone;

        bindingemail = PlayerManager.strBindingEmail;

        if (bindingphonenum != null && bindingphonenum.Length > 0)
        {
            this.isAlreadyBindingPhone = true;
        }
        else
        {
            bindingphonenum = string.Empty;
        }

        if (bindingemail != null && bindingemail.Length > 0)
        {
            this.isAlreadyBindingEmail = true;
        }
        else
        {
            bindingemail = string.Empty;
        }
    }

    /// <summary>
    /// 释放UI内存
    /// </summary>
    private void Free()
    {
        // Frees the resource before clearing gdata; the null check makes a repeated call skip the
        // second Free.
        if (guiRes != null)
        {
            guiRes.Free();
            guiRes = null;
        }
        gdata = null;
    }

    /// <summary>
    /// UI逻辑处理
    /// </summary>
    public void Action()
    {
        // Validation runs only while the window is shown and focused, and only for rows not yet
        // bound, so a bound row's flag is left unchanged.
        if (gdata != null && gdata.isShow == true && gdata.isFocus == true)
        {
            if (isAlreadyBindingPhone == false)
            {
                // Results are cached in the flags that ShowWindow and GUIEvent read; neither of
                // them validates the text itself.
                isPhonenumTrue = Utils.CheckPhonenum(bindingphonenum);
            }

            if (isAlreadyBindingEmail == false)
            {
                isEmailTrue = Utils.CheckEamil(bindingemail);
            }
        }
    }

    /// <summary>
    /// 绘制UI
    /// </summary>
    public void Draw()
    {
        if (gdata.isShow == true)
        {
            GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height), new GUI.WindowFunction(ShowWindow), string.Empty, GUIStyle.none);
            GUI.BringWindowToFront(gdata.id);
        }
    }

    /// <summary>
    /// 绘画逻辑处理
    /// </summary>
    private void ShowWindow(int windowID)        
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);

        GUI.DrawTexture(guiRes.rects[32], guiRes.images[32]);
        GUI.DrawTexture(guiRes.rects[33], guiRes.images[33]);

        GUI.DrawTexture(guiRes.rects[10], guiRes.images[10]);
        GUI.DrawTexture(guiRes.rects[28], guiRes.images[28]);

        GUI.DrawTexture(guiRes.rects[36], guiRes.images[36]);
        GUI.DrawTexture(guiRes.rects[37], guiRes.images[37]);
        GUI.DrawTexture(guiRes.rects[38], guiRes.images[38]);
        GUI.DrawTexture(guiRes.rects[39], guiRes.images[39]);

        GUI.DrawTexture(guiRes.rects[35], guiRes.images[35]);

        GUI.Label(guiRes.rects[11], "绑定账号", CommonText.str22middleStyles[0]);

        // Close is handled before the rows and returns at once, so nothing else is drawn this
        // frame after the window closes.
        if (GUI.Button(guiRes.rects[7], string.Empty, CommonStyle.closeButtonStyle2))
        {
            GUIEvent((int)GuiEventType.CLOSE);
            return;
        }

        GUI.Label(guiRes.rects[4], "绑定手机", CommonText.str18middleStyles[2]);      
        GUI.DrawTexture(guiRes.rects[21], guiRes.images[21]);

        // A bound phone is shown read-only; an unbound one gets an editable text area, a hint or
        // validity mark and a bind button.
        if (isAlreadyBindingPhone == true)
        {
            GUI.Label(guiRes.rects[16], bindingphonenum, CommonText.str18leftStyles[0]);
        }
        else
        {
            if (gdata != null && gdata.isFocus == true)
            {
                // The text area is drawn only while focused and caps input at 12 characters; the
                // format itself is judged by Utils.CheckPhonenum in Action.
                bindingphonenum = GUI.TextArea(guiRes.rects[16], bindingphonenum, 12, CommonText.str18leftStyles[0]);
            }

            // Empty input shows a placeholder instead of a mark, so the cross and tip appear only
            // after something has been typed.
            if (bindingphonenum.Length == 0)
            {
                GUI.Label(guiRes.rects[16], "请输入手机号.", CommonText.str18leftStyles[12]);
            }
            else
            {
                // Image 22 marks valid input and image 20 invalid input, with the format tip
                // beside it; the email row below uses the same two images.
                if (isPhonenumTrue == true)
                {
                    GUI.DrawTexture(guiRes.rects[22], guiRes.images[22]);
            
                }
                else
                {
                    GUI.DrawTexture(guiRes.rects[20], guiRes.images[20]);
                    GUI.Label(guiRes.rects[27], phonenumTips, CommonText.str18leftStyles[9]);
                }
            }

            if (GUI.Button(guiRes.rects[13], "绑定", CommonStyle.buttonStyle2))
            {
                GUIEvent((int)GuiEventType.BIND_PHONE);
            }
        }                
        GUI.Label(guiRes.rects[2], "绑定邮箱", CommonText.str18middleStyles[2]);       
        GUI.DrawTexture(guiRes.rects[6], guiRes.images[21]);
        if (isAlreadyBindingEmail == true)
        {
            GUI.Label(guiRes.rects[8], bindingemail, CommonText.str18leftStyles[0]);
        }
        else
        {
            if (gdata != null && gdata.isFocus == true)
            {
               // Email input is capped at 50 characters and validated by Utils.CheckEamil in
               // Action.
               bindingemail = GUI.TextArea(guiRes.rects[8], bindingemail, 50, CommonText.str18leftStyles[0]);
            }

            if (bindingemail.Length == 0)
            {
                GUI.Label(guiRes.rects[8], "请输入邮箱名.", CommonText.str18leftStyles[12]);
            }
            else
            {
                if (isEmailTrue == true)
                {
                    GUI.DrawTexture(guiRes.rects[5], guiRes.images[22]);
                }
                else
                {
                    GUI.DrawTexture(guiRes.rects[3], guiRes.images[20]);
                    GUI.Label(guiRes.rects[19], emailTips, CommonText.str18leftStyles[9]);
                }
            }

            if (GUI.Button(guiRes.rects[9], "绑定", CommonStyle.buttonStyle2))
            {
                GUIEvent((int)GuiEventType.BIND_EMAIL);
            }
        }
    }

    /// <summary>
    /// 当前点击按钮
    /// </summary>
    public int CurrentClickButton()
    {
        return 0;
    }

    /// <summary>
    /// 绘画提示框
    /// </summary>        
    public void DrawHintBox(Rect targetposition, bool showme, HintType type)        
    {        
    }

    /// <summary>
    /// 获取UI数据
    /// </summary>
    public GuiData GetGUIData()
    {
        return this.gdata;
    }

    /// <summary>
    /// UI事件处理
    /// </summary>
    public void GUIEvent(int eventType)
    {
        // The status type is stored before the focus and input check, so it changes even when the
        // click is ignored.
        Control.guiManager.currentGUIStatusType = eventType;
        // Clicks act only while this window has focus and the input manager reports true.
        if (gdata.isFocus == true && Control.inputManager.GetState() == true)
        {
            Control.audioManager.PlayUISound("ui/sg_yx_dianji", false);

            if (eventType == (int)GuiEventType.CLOSE)
            {
                Control.guiManager.CloseGUI(gdata.id);
            }
            else if (eventType == (int)GuiEventType.BIND_PHONE)
            {
                if (this.isPhonenumTrue == true)
                {
                    // Sends the phone alone with an empty email; the email branch sends the
                    // reverse, so each request carries one value.
                    Control.messageHandler.BindingAccount(this.bindingphonenum, string.Empty);
                }
                else
                {
                    // Invalid phone input opens a ShowInfoGUI message, while invalid email opens a
                    // TipsInfoGUI error below.
                    ShowInfoGUI showInfoGUI = new ShowInfoGUI(false, "手机号码格式不正确！", string.Empty, null);
                    Control.guiManager.OpenGUI(showInfoGUI);
                }
            }
            else if (eventType == (int)GuiEventType.BIND_EMAIL)
            {
                if (this.isEmailTrue == true)
                {
                    Control.messageHandler.BindingAccount(string.Empty, this.bindingemail);                    
                }
                else
                {
                    Control.guiManager.OpenGUI(new TipsInfoGUI((int)NoticeType.MESSAGE, (int)WarningInfoType.ERROR, "邮箱格式不正确！", false));
                }
            }
        }
    }

    /// <summary>
    /// 设置UI焦点
    /// </summary>
    public void SetFoucs(bool ok)
    {
        // Focus gates editing in ShowWindow, validation in Action and clicks in GUIEvent.
        gdata.isFocus = ok;
    }

    /// <summary>
    /// 更新界面显示
    /// </summary>
    /// <param name="type">1、手机绑定，2、邮箱绑定</param>
    public void UpdateToShow(int type)
    {        
        // Locks the given row: ShowWindow then shows a read-only label, Action stops validating
        // it, and the value is stored in PlayerManager so a later Init starts with the row bound;
        // other type values change nothing.
        if (type == (int)BindingInfoType.PHONE_BIND)
        {
            isAlreadyBindingPhone = true;
            PlayerManager.strBindingPhone = bindingphonenum;            
        }
        else if (type == (int)BindingInfoType.EMAIL_BIND)
        {
            isAlreadyBindingEmail = true;
            PlayerManager.strBindingEmail = bindingemail;
        }
    }
}
