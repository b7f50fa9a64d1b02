/*
 * Shows a short text in a centred 18-point label of the given colour and closes itself after a set
 * time. Open records the start in real seconds, and Action closes the window once showTime has
 * passed. The EnumTipsType constructors use GUIType.TIPSINFO and take the duration from the close
 * type, while the int constructors use TIPSINFO1 and always last 3 seconds.
 */
using UnityEngine;

/// <summary>
/// 计时提示：显示一段时间后自行关闭，不抢焦点
/// </summary>
public class TipsInfoGUI : GUIWindow
{
    public enum TipsType
    {
        ONE = 1,
        TWO = 2,
        THREE = 3
    }

    private string text;
    /// <summary>
    /// Each instance has its own GUIStyle, so SetColor does not affect other tips.
    /// </summary>
    private GUIStyle style = new GUIStyle();
    private float showTime;
    private float startTime;

    public TipsInfoGUI(EnumTipsType type, EnumTipsCloseType closeType, string text) : this(type, closeType, text, CommonText.textColors[2])
    {
    }

    public TipsInfoGUI(EnumTipsType type, EnumTipsCloseType closeType, string text, Color color)
        : base((int)GUIType.TIPSINFO, "TipsInfoGUI", false, false)
    {
        this.text = text;
        SetColor(color);
        // TIME_SHORT gives 1.5 s, TIME_LONG gives 5 s, and any other close type gives 3 s.
        this.showTime = closeType == EnumTipsCloseType.TIME_SHORT ? 1.5f : (closeType == EnumTipsCloseType.TIME_LONG ? 5f : 3f);
    }

    //warningType为错误时用红字
    public TipsInfoGUI(int type, int warningType, string text, bool isStay)
        : this(type, warningType, text, warningType == (int)WarningInfoType.ERROR ? CommonText.textColors[9] : CommonText.textColors[2], isStay)
    {
    }

    public TipsInfoGUI(int type, int warningType, string text, Color color, bool isStay)
        : base((int)GUIType.TIPSINFO1, "TipsInfoGUI", false, false)
    {
        this.text = text;
        SetColor(color);
        // Tips built through the int constructors always last 3 seconds.
        this.showTime = 3f;
    }

    private void SetColor(Color color)
    {
        style.fontSize = 18;
        style.alignment = TextAnchor.MiddleCenter;
        style.normal.textColor = color;
    }

    public override void Open()
    {
        base.Open();
        // realtimeSinceStartup ignores Time.timeScale, so a tip still closes on time while the
        // game is paused.
        startTime = Time.realtimeSinceStartup;
    }

    public override void Action()
    {
        // A tip opened at 10.0 with a showTime of 3 closes on the first Action at or after 13.0.
        if (Time.realtimeSinceStartup - startTime >= showTime)
        {
            Control.guiManager.CloseGUI(this);
        }
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], text, style);
    }
}
