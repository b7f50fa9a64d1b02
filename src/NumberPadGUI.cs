/*
 * Collects up to two digits, calling GUIEvent for each button press, and on confirm closes itself
 * and passes the parsed value to its InputAutoUseDrug.
 */
using UnityEngine;

/// <summary>
/// 数字键盘：0-9输入两位数，删除，确定后把数字交给事件，关闭
/// </summary>
public class NumberPadGUI : GUIWindow
{
    /// <summary>
    /// Control codes sit above the digit codes 0 to 9, so GUIEvent can route by value alone.
    /// </summary>
    private const int DELETE = 10;
    private const int CONFIRM = 11;
    private const int CLOSE = 12;

    private InputAutoUseDrug inputEvent;
    private string title;
    private string number = string.Empty;

    public NumberPadGUI(InputAutoUseDrug inputEvent, string title) : base((int)GUIType.NUMBERPAD, "NumberPadGUI", true, true)
    {
        this.inputEvent = inputEvent;
        this.title = title;
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], title, CommonText.str18middleStyles[2]);
        GUI.DrawTexture(guiRes.rects[3], guiRes.images[3]);
        GUI.Label(guiRes.rects[3], number, CommonText.str18middleStyles[0]);
        //数字键0-9的区域序号是10-19
        for (int i = 0; i <= 9; i++)
        {
            if (GUI.Button(guiRes.rects[10 + i], i.ToString(), CommonStyle.buttonStyle2))
            {
                GUIEvent(i);
            }
        }
        if (GUI.Button(guiRes.rects[20], "删除", CommonStyle.buttonStyle2))
        {
            GUIEvent(DELETE);
        }
        if (GUI.Button(guiRes.rects[21], "确定", CommonStyle.buttonGreenStyle2))
        {
            GUIEvent(CONFIRM);
            // Confirm closes the window and Close nulls guiRes, so drawing further buttons this
            // frame would fail.
            return;
        }
        if (GUI.Button(guiRes.rects[22], string.Empty, CommonStyle.closeButtonStyle2))
        {
            GUIEvent(CLOSE);
        }
    }

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        if (eventType <= 9)
        {
            // Caps entry at two digits: pressing 5, 0, 7 gives "50", and the third press is
            // ignored.
            if (number.Length < 2)
            {
                number += eventType;
            }
        }
        else if (eventType == DELETE)
        {
            if (number.Length > 0)
            {
                number = number.Substring(0, number.Length - 1);
            }
        }
        else
        {
            // Both confirm and close shut the pad; only confirm with digits passes a value, so
            // "07" becomes 7 and empty input changes nothing.
            Control.guiManager.CloseGUI(this);
            if (eventType == CONFIRM && number.Length > 0)
            {
                inputEvent.SetNumber(int.Parse(number));
            }
        }
    }
}
