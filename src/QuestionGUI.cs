/*
 * Shows a question with confirm and cancel buttons: confirm closes the window and then runs the
 * IShowInfoGUIEvent given to the constructor, cancel only closes it, and both go through GUIEvent,
 * which returns early unless IsClickTaken accepts the event.
 */
using UnityEngine;

/// <summary>
/// 询问对话框：确定关闭对话框并执行事件，取消只关闭
/// </summary>
public class QuestionGUI : GUIWindow
{
    private string question;
    private IShowInfoGUIEvent guiEvent;

    public QuestionGUI(string question, IShowInfoGUIEvent guiEvent) : base((int)GUIType.QUESTION, "QuestionGUI", true, true)
    {
        this.question = question;
        this.guiEvent = guiEvent;
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], question, CommonText.str18middleStyles[0]);
        if (GUI.Button(guiRes.rects[3], "确定", CommonStyle.buttonGreenStyle2))
        {
            // Event 1 is the confirm code GUIEvent checks for; returning keeps the cancel button
            // from being drawn after the window has been closed.
            GUIEvent(1);
            return;
        }
        if (GUI.Button(guiRes.rects[4], "取消", CommonStyle.buttonStyle2))
        {
            GUIEvent((int)GuiEventType.CLOSE);
        }
    }

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        Control.guiManager.CloseGUI(this);
        if (eventType == 1)
        {
            // The window is closed before DoEvent runs, so the event can open another window;
            // there is no null check here, so the constructor needs a non-null event.
            guiEvent.DoEvent();
        }
    }
}
