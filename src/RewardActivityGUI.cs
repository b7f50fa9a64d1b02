using UnityEngine;

/// <summary>
/// 激活码界面：确定后关闭界面并发送激活码
/// </summary>
public class RewardActivityGUI : IGUI
{
    private GUIResource guiRes;
    private GuiData gdata;
    private string code = string.Empty;

    public RewardActivityGUI(bool isLogin)
    {
    }

    public void Init()
    {
        gdata = new GuiData();
        gdata.id = (int)GUIType.REWARDACTIVITY;
        guiRes = new GUIResource("RewardActivityGUI", true, 0, 0);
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
        GUI.Label(guiRes.rects[2], "请输入激活码", CommonText.str22middleStyles[0]);
        GUI.DrawTexture(guiRes.rects[3], guiRes.images[3]);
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
        string activeCode = code;
        Control.guiManager.CloseGUI(this);
        if (eventType == 1)
        {
            Control.messageHandler.LoginActive(activeCode);
        }
    }

    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }
}
