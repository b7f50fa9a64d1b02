/*
 * Shows a message in white on success and red otherwise, with a single button. Pressing it closes
 * the window and then runs the optional IShowInfoGUIEvent, which can be given in the constructor
 * or set later through SetGUIEvent.
 */
using UnityEngine;

/// <summary>
/// 信息对话框：确定按钮关闭对话框，再执行它的事件
/// </summary>
public class ShowInfoGUI : GUIWindow
{

    //成功的信息用白字，失败的用红字
    private bool isSuccess;
    private string text;
    private string buttonText;
    private IShowInfoGUIEvent guiEvent;

    public ShowInfoGUI(bool isSuccess, string text) : this(isSuccess, text, string.Empty, null)
    {
    }

    public ShowInfoGUI(bool isSuccess, string text, string buttonText, IShowInfoGUIEvent guiEvent)
        : base((int)GUIType.SHOWINFO, "ShowInfoGUI", true, true)
    {
        this.isSuccess = isSuccess;
        this.text = text;
        // A null or empty buttonText falls back to 确定, which is always what the two-argument
        // constructor gets, since it passes string.Empty.
        this.buttonText = string.IsNullOrEmpty(buttonText) ? "确定" : buttonText;
        this.guiEvent = guiEvent;
    }

    public void SetGUIEvent(IShowInfoGUIEvent guiEvent)
    {
        this.guiEvent = guiEvent;
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], text, isSuccess ? CommonText.str18middleStyles[0] : CommonText.str18middleStyles[9]);
        if (GUI.Button(guiRes.rects[3], buttonText, CommonStyle.buttonStyle2))
        {
            // The only button sends CLOSE, and GUIEvent does the same thing whatever code arrives
            // once IsClickTaken accepts it.
            GUIEvent((int)GuiEventType.CLOSE);
        }
    }

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        Control.guiManager.CloseGUI(this);
        // guiEvent is null when the two-argument constructor was used and SetGUIEvent was never
        // called; the button then only closes the window.
        if (guiEvent != null)
        {
            guiEvent.DoEvent();
        }
    }
}
