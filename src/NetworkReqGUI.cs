using UnityEngine;

/// <summary>
/// 网络请求提示：断线时（isShow）或请求未回包时显示；请求超时时隐藏并提示
/// </summary>
public class NetworkReqGUI : IGUI
{
    public static bool isShow = false;

    private GUIResource guiRes;
    private GuiData gdata;

    public void Init()
    {
        gdata = new GuiData();
        gdata.id = GUIMainID.NETWORKREQ_GUI;
        guiRes = new GUIResource("NetworkReqGUI", true, 0, 0);
        gdata.x = (int)guiRes.ox;
        gdata.y = (int)guiRes.oy;
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
        isShow = false;
    }

    public void Open()
    {
    }

    public void Close()
    {
        guiRes.Free();
        guiRes = null;
        gdata = null;
    }

    public void Action()
    {
        int req = MessageHandler.isHaveReq();
        if (req == -1)
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "网络请求超时，请稍后再试！", CommonText.textColors[9]));
        }
        gdata.isShow = isShow || req == 1;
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
        GUI.Label(guiRes.rects[2], "网络连接中...", CommonText.str18middleStyles[2]);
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
