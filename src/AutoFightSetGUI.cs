/*
 * Shows a centered window for auto-fight settings: the HP and MP percentages below which potions
 * are used, an automatic equipment-refining toggle, and starting or stopping auto attack. Init
 * must run before Open, Draw or GUIEvent, since it creates the GuiData and GUIResource they read,
 * and Close releases both. Each frame Draw hands Window to GUI.Window, and Window draws from
 * indexed rects and images while reading shared state in Config, PackageManager and
 * PlayerManager.playerState. Clicks go to GUIEvent, which changes those shared flags, opens a
 * number pad or closes the window through Control.guiManager.
 */
using System;
using UnityEngine;

/// <summary>
/// 自动战斗设置界面
/// </summary>
public class AutoFightSetGUI : IGUI
{
    //
    // 私有字段
    //
    private GuiData gdata;
    /// <summary>
    /// Layout loaded from the "AutoFightSetGUI" resource; Window addresses its rects and images by
    /// fixed index, and Free releases it.
    /// </summary>
    private GUIResource guiRes;
    //
    // 构造函数
    //
    public AutoFightSetGUI()
    {
    }

    //
    // 公共方法
    //
    /// <summary>
    /// 初始化UI
    /// </summary>
    public void Init()
    {
        // The window starts hidden and stays so until Open is called.
        gdata = new GuiData();
        gdata.id = (int) G_ID.PLAYER_AUTOFIGHT_SET;
        gdata.isShow = false;   
        guiRes = new GUIResource("AutoFightSetGUI", true, -1, -1);
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
        // Centers the window, e.g. a 1280-wide screen and a 600-wide layout give x = (1280 - 600)
        // / 2 = 340.
        gdata.x = (Screen.width - gdata.width) / 2;
        gdata.y = (Screen.height - gdata.height) / 2;        
    }

    /// <summary>
    /// 释放UI内存
    /// </summary>
    void Free()
    {
        // Drops the window data and releases the texture resource; the null check makes a second
        // call skip freeing guiRes again.
        gdata = null;
        if (guiRes != null)
        {
            guiRes.Free();
            guiRes = null;
        }
    }

    /// <summary>
    /// 显示UI
    /// </summary>
    public void Open()
    {
        gdata.isShow = true;
        Control.tipsGuildManager.CheckAutoFightGuide();
    }

    /// <summary>
    /// 关闭UI
    /// </summary>
    public void Close()
    {
        Free();
    }

    /// <summary>
    /// UI逻辑处理
    /// </summary>
    public void Action()
    {

    }

    /// <summary>
    /// 绘制UI
    /// </summary>
    public void Draw()
    {
        if (gdata.isShow == true)
        {
            // Drawn as an untitled, unstyled window whose id is gdata.id, the same id GUIEvent
            // passes to CloseGUI; it is brought to front every frame.
            GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height), new GUI.WindowFunction(Window), string.Empty, GUIStyle.none);
            GUI.BringWindowToFront(gdata.id);
        }
    }

    /// <summary>
    /// 绘画逻辑处理
    /// </summary>
    void Window(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[31], guiRes.images[31]);
        GUI.DrawTexture(guiRes.rects[32], guiRes.images[32]);
        GUI.DrawTexture(guiRes.rects[33], guiRes.images[33]);
        GUI.DrawTexture(guiRes.rects[34], guiRes.images[34]);
        GUI.DrawTexture(guiRes.rects[35], guiRes.images[35]);
        GUI.DrawTexture(guiRes.rects[36], guiRes.images[36]);
        GUI.DrawTexture(guiRes.rects[37], guiRes.images[37]);
        GUI.DrawTexture(guiRes.rects[38], guiRes.images[38]);
        GUI.DrawTexture(guiRes.rects[39], guiRes.images[39]);

        GUI.DrawTexture(guiRes.rects[14], guiRes.images[14]);

        GUI.Label(guiRes.rects[17], "自动战斗设置", CommonText.str22middleStyles[0]);
        GUI.Label(guiRes.rects[13], "主角：", CommonText.str18leftStyles[0]);

        GUI.Label(guiRes.rects[16], "生命值低于：", CommonText.str18leftStyles[2]);
        // The HP value box stacks a texture, the current Config value and an invisible button on
        // the same rect, so clicking anywhere on the number opens the editor.
        GUI.DrawTexture(guiRes.rects[26], guiRes.images[26]);
        GUI.Label(guiRes.rects[26], Config.AUTOFIGHT_PLAYER_HP + "", CommonText.str18middleStyles[10]);
        if (GUI.Button(guiRes.rects[26], string.Empty, CommonStyle.rectEmptyButtonStyle))
        {
            GUIEvent((int)GuiEventType.SET_HP_VALUE);
            // Returning after an event skips the rest of the window for this frame, since the
            // event may have closed this window or opened a number pad.
            return;
        }
        GUI.Label(guiRes.rects[3], "%时使用血药。", CommonText.str18leftStyles[2]);

        GUI.Label(guiRes.rects[19], "魔法值低于：", CommonText.str18leftStyles[2]);
        GUI.DrawTexture(guiRes.rects[8], guiRes.images[26]);
        GUI.Label(guiRes.rects[8], Config.AUTOFIGHT_PLAYER_MP + "", CommonText.str18middleStyles[10]);
        if (GUI.Button(guiRes.rects[8], string.Empty, CommonStyle.rectEmptyButtonStyle))
        {
            GUIEvent((int)GuiEventType.SET_MP_VALUE);
            return;
        }
        GUI.Label(guiRes.rects[10], "%时使用蓝药。", CommonText.str18leftStyles[2]);

        GUI.Label(guiRes.rects[1], "提炼：", CommonText.str18leftStyles[0]);
        GUI.Label(guiRes.rects[2], "背包满时，按配置自动提炼装备。", CommonText.str18leftStyles[2]);
        GUI.Label(guiRes.rects[18], "（角色重新登录时自动关闭该设置）", CommonText.str14leftStyles[9]);
        // Refining checkbox: image 7 when auto-refining is on, image 4 when off, read from the
        // shared PackageManager flag.
        if (PackageManager.isAutoSellPackageEquip == true)
        {
            GUI.DrawTexture(guiRes.rects[11], guiRes.images[7]);
        }
        else
        {
            GUI.DrawTexture(guiRes.rects[11], guiRes.images[4]);
        }
        // No return follows this button, so the rest of the window still draws this frame with the
        // flag already toggled.
        if (GUI.Button(guiRes.rects[11],string.Empty, CommonStyle.rectEmptyButtonStyle))
        {
            GUIEvent((int)GuiEventType.AutoSell);
        }
        GUI.DrawTexture(guiRes.rects[12], guiRes.images[12]);

        // One rect serves both states: it offers stop while auto attack is running and start
        // otherwise, so a click can raise only one of the two events.
        if (PlayerManager.playerState.AutoAttack == true)
        {
            if (GUI.Button(guiRes.rects[5], "停止战斗", CommonStyle.buttonStyle2))
            {
                GUIEvent((int)GuiEventType.STOP_FIGHT);
                return;
            }
        }
        else
        {
            if (GUI.Button(guiRes.rects[5], "开始战斗", CommonStyle.buttonGreenStyle2))
            {
                GUIEvent((int)GuiEventType.START_FIGHT);
                return;
            }
        }
        if (GUI.Button(guiRes.rects[9], string.Empty, CommonStyle.closeButtonStyle2))
        {
            GUIEvent((int)GuiEventType.CLOSE);
            return;
        }
    }

    /// <summary>
    /// 当前点击按钮
    /// </summary>
    public int CurrentClickButton()
    {
        return 1;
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
        // The status type is recorded before the guard, so it changes even when the click is then
        // ignored.
        Control.guiManager.currentGUIStatusType = eventType;
        // Clicks act only while this window has focus and the input manager reports true;
        // otherwise nothing below runs.
        if (gdata.isFocus == true && Control.inputManager.GetState() == true)
        {
            Control.audioManager.PlayUISound("ui/sg_yx_dianji", false);
            if (eventType == (int)GuiEventType.CLOSE)
            {
                Control.guiManager.CloseGUI(gdata.id);
            }
            else if(eventType == (int)GuiEventType.START_FIGHT)
            {
                // Starting or stopping auto attack closes the settings window first, then sets the
                // shared player flag.
                Control.guiManager.CloseGUI(gdata.id);
                PlayerManager.playerState.AutoAttack = true;
            }
            else if (eventType == (int)GuiEventType.STOP_FIGHT)
            {
                Control.guiManager.CloseGUI(gdata.id);
                PlayerManager.playerState.AutoAttack = false;
            }
            else if (eventType ==(int)GuiEventType.SET_HP_VALUE)
            {
                InputAutoUseDrug inputAutoUseDrug = new InputAutoUseDrug();
                // The pad gets an InputAutoUseDrug set to type 1 with the HP prompt; the MP branch
                // below uses type 2 with the MP prompt.
                inputAutoUseDrug.SetType(1);
                NumberPadGUI numberPadGUI = new NumberPadGUI(inputAutoUseDrug, "请输入主角血量百分比");
                Control.guiManager.OpenGUI(numberPadGUI);
            }
            else if (eventType == (int)GuiEventType.SET_MP_VALUE)
            {
                InputAutoUseDrug inputAutoUseDrug = new InputAutoUseDrug();
                inputAutoUseDrug.SetType(2);
                NumberPadGUI numberPadGUI = new NumberPadGUI(inputAutoUseDrug, "请输入主角魔法百分比");
                Control.guiManager.OpenGUI(numberPadGUI);
            }
            else if (eventType == (int)GuiEventType.AutoSell)
            {
                // Flips the shared auto-refine flag; Window reads it on its next draw to pick the
                // checkbox image.
                if (PackageManager.isAutoSellPackageEquip == true)
                {
                    PackageManager.isAutoSellPackageEquip = false;
                }
                else
                {
                    PackageManager.isAutoSellPackageEquip = true;
                }
            }
        }
    }

    /// <summary>
    /// 设置UI焦点
    /// </summary>
    public void SetFoucs(bool ok)
    {
        // Focus is set from outside and gates every click in GUIEvent.
        gdata.isFocus = ok;
    }
}
