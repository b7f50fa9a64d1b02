using UnityEngine;

/// <summary>
/// 信息对话框：确定按钮关闭对话框，再执行它的事件
/// </summary>
public class ShowInfoGUI : IGUI
{
    private GUIResource guiRes;
    private GuiData gdata;

    //成功的信息用白字，失败的用红字
    private bool isSuccess;
    private string text;
    private string buttonText;
    private IShowInfoGUIEvent guiEvent;

    public ShowInfoGUI(bool isSuccess, string text) : this(isSuccess, text, string.Empty, null)
    {
    }

    public ShowInfoGUI(bool isSuccess, string text, string buttonText, IShowInfoGUIEvent guiEvent)
    {
        this.isSuccess = isSuccess;
        this.text = text;
        this.buttonText = string.IsNullOrEmpty(buttonText) ? "确定" : buttonText;
        this.guiEvent = guiEvent;
    }

    public void SetGUIEvent(IShowInfoGUIEvent guiEvent)
    {
        this.guiEvent = guiEvent;
    }

    public void Init()
    {
        gdata = new GuiData();
        gdata.id = (int)GUIType.SHOWINFO;
        guiRes = new GUIResource("ShowInfoGUI", true, 0, 0);
        gdata.x = (int)guiRes.ox;
        gdata.y = (int)guiRes.oy;
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
    }

    public void Open()
    {
        gdata.isShow = true;
    }

    public void Close()
    {
        guiRes.Free();
        guiRes = null;
        gdata = null;
    }

    public void Action()
    {
    }

    public void Draw()
    {
        if (gdata != null && gdata.isShow)
        {
            GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height), ShowWindow, string.Empty, GUIStyle.none);
            GUI.BringWindowToFront(gdata.id);
        }
    }

    private void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], text, isSuccess ? CommonText.str18middleStyles[0] : CommonText.str18middleStyles[9]);
        if (GUI.Button(guiRes.rects[3], buttonText, CommonStyle.buttonStyle2))
        {
            GUIEvent((int)GuiEventType.CLOSE);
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

    public void GUIEvent(int eventType)
    {
        Control.guiManager.currentGUIStatusType = eventType;
        if (!gdata.isFocus || !Control.inputManager.GetState()) return;
        Control.audioManager.PlayUISound("ui/sg_yx_dianji", false);
        Control.guiManager.CloseGUI(this);
        if (guiEvent != null)
        {
            guiEvent.DoEvent();
        }
    }

    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }
}
