using UnityEngine;

/// <summary>
/// 询问对话框：确定关闭对话框并执行事件，取消只关闭
/// </summary>
public class QuestionGUI : IGUI
{
    private GUIResource guiRes;
    private GuiData gdata;
    private string question;
    private IShowInfoGUIEvent guiEvent;

    public QuestionGUI(string question, IShowInfoGUIEvent guiEvent)
    {
        this.question = question;
        this.guiEvent = guiEvent;
    }

    public void Init()
    {
        gdata = new GuiData();
        gdata.id = (int)GUIType.QUESTION;
        guiRes = new GUIResource("QuestionGUI", true, 0, 0);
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
        GUI.Label(guiRes.rects[2], question, CommonText.str18middleStyles[0]);
        if (GUI.Button(guiRes.rects[3], "确定", CommonStyle.buttonGreenStyle2))
        {
            GUIEvent(1);
            return;
        }
        if (GUI.Button(guiRes.rects[4], "取消", CommonStyle.buttonStyle2))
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
        if (eventType == 1)
        {
            guiEvent.DoEvent();
        }
    }

    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }
}
