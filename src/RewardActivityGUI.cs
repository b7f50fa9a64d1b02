/*
 * Lets the player type an activation code of up to 20 characters; confirm closes the window and
 * sends the code through Control.messageHandler.LoginActive, while the close button only closes
 * it.
 */
using UnityEngine;

/// <summary>
/// 激活码界面：确定后关闭界面并发送激活码
/// </summary>
public class RewardActivityGUI : GUIWindow
{
    private string code = string.Empty;

    public RewardActivityGUI(bool isLogin) : base((int)GUIType.REWARDACTIVITY, "RewardActivityGUI", true, true)
    {
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], "请输入激活码", CommonText.str22middleStyles[0]);
        GUI.DrawTexture(guiRes.rects[3], guiRes.images[3]);
        // While gdata.isFocus is not set the field is not drawn at all, but code keeps whatever
        // was already typed.
        if (gdata.isFocus)
        {
            code = GUI.TextArea(guiRes.rects[4], code, 20, CommonText.str18leftStyles[0]);
        }
        if (GUI.Button(guiRes.rects[5], "确定", CommonStyle.buttonGreenStyle2))
        {
            GUIEvent(1);
            return;
        }
        if (GUI.Button(guiRes.rects[6], string.Empty, CommonStyle.closeButtonStyle2))
        {
            GUIEvent((int)GuiEventType.CLOSE);
        }
    }

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        // The code is copied into a local before CloseGUI, so the value sent does not depend on
        // anything closing does to this window.
        string activeCode = code;
        Control.guiManager.CloseGUI(this);
        if (eventType == 1)
        {
            Control.messageHandler.LoginActive(activeCode);
        }
    }
}
