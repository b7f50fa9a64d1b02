using UnityEngine;

/// <summary>
/// 进入游戏后的界面：打开自动战斗设置和更名公告板
/// </summary>
public class GameMainGUI : IGUI
{
    private GUIResource guiRes;
    private GuiData gdata;

    public void Init()
    {
        gdata = new GuiData();
        gdata.id = (int)GUIType.GAMEMAIN;
        guiRes = new GUIResource("GameMainGUI");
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
        }
    }

    private void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], Control.sceneManager.selectRoleSceneName, CommonText.str18middleStyles[2]);
        if (GUI.Button(guiRes.rects[3], "自动战斗", CommonStyle.buttonStyle2))
        {
            GUIEvent(1);
        }
        if (GUI.Button(guiRes.rects[4], "更名公告", CommonStyle.buttonStyle2))
        {
            GUIEvent(2);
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
        if (eventType == 1)
        {
            Control.guiManager.OpenGUI(new AutoFightSetGUI());
        }
        else if (eventType == 2)
        {
            Control.guiManager.OpenGUI(new ModifyNamePostGUI());
        }
    }

    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }
}
