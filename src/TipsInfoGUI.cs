using UnityEngine;

/// <summary>
/// 计时提示：显示一段时间后自行关闭，不抢焦点
/// </summary>
public class TipsInfoGUI : IGUI
{
    public enum TipsType
    {
        ONE = 1,
        TWO = 2,
        THREE = 3
    }

    private GUIResource guiRes;
    private GuiData gdata;
    private int id;
    private string text;
    private GUIStyle style = new GUIStyle();
    private float showTime;
    private float startTime;

    public TipsInfoGUI(EnumTipsType type, EnumTipsCloseType closeType, string text) : this(type, closeType, text, CommonText.textColors[2])
    {
    }

    public TipsInfoGUI(EnumTipsType type, EnumTipsCloseType closeType, string text, Color color)
    {
        this.id = (int)GUIType.TIPSINFO;
        this.text = text;
        SetColor(color);
        this.showTime = closeType == EnumTipsCloseType.TIME_SHORT ? 1.5f : (closeType == EnumTipsCloseType.TIME_LONG ? 5f : 3f);
    }

    //warningType为错误时用红字
    public TipsInfoGUI(int type, int warningType, string text, bool isStay)
        : this(type, warningType, text, warningType == (int)WarningInfoType.ERROR ? CommonText.textColors[9] : CommonText.textColors[2], isStay)
    {
    }

    public TipsInfoGUI(int type, int warningType, string text, Color color, bool isStay)
    {
        this.id = (int)GUIType.TIPSINFO1;
        this.text = text;
        SetColor(color);
        this.showTime = 3f;
    }

    private void SetColor(Color color)
    {
        style.fontSize = 18;
        style.alignment = TextAnchor.MiddleCenter;
        style.normal.textColor = color;
    }

    public void Init()
    {
        gdata = new GuiData();
        gdata.id = id;
        guiRes = new GUIResource("TipsInfoGUI");
        gdata.x = (int)guiRes.ox;
        gdata.y = (int)guiRes.oy;
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
    }

    public void Open()
    {
        gdata.isShow = true;
        startTime = Time.realtimeSinceStartup;
    }

    public void Close()
    {
        guiRes.Free();
        guiRes = null;
        gdata = null;
    }

    public void Action()
    {
        if (Time.realtimeSinceStartup - startTime >= showTime)
        {
            Control.guiManager.CloseGUI(this);
        }
    }

    public void Draw()
    {
        if (gdata != null && gdata.isShow)
        {
            GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height), ShowWindow, string.Empty, GUIStyle.none);
        }
    }

    private void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], text, style);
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

    public void GUIEvent(int eventType)
    {
    }

    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }
}
