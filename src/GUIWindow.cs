/*
 * Gives windows a shared lifecycle: Init builds GuiData from the layout, Open shows it, Close
 * releases both, and Draw hands ShowWindow to GUI.Window each frame while the window is shown.
 * Subclasses place controls by layout index and route clicks through GUIEvent, guarded by
 * IsClickTaken.
 */
using UnityEngine;

/// <summary>
/// 本项目新增界面的公共部分：按布局文件摆放的窗口，显示、关闭、焦点和点击的处理
/// </summary>
public abstract class GUIWindow : IGUI
{
    protected GUIResource guiRes;
    protected GuiData gdata;

    private int id;
    private string layout;
    //居中显示，否则用布局文件的原点
    private bool isCenter;
    //对话框放到最前，主界面和计时提示不放
    private bool isFront;

    protected GUIWindow(int id, string layout, bool isCenter, bool isFront)
    {
        this.id = id;
        this.layout = layout;
        this.isCenter = isCenter;
        this.isFront = isFront;
    }

    public virtual void Init()
    {
        gdata = new GuiData();
        gdata.id = id;
        guiRes = isCenter ? new GUIResource(layout, true, 0, 0) : new GUIResource(layout);
        // Position is truncated to int because GuiData stores integers.
        gdata.x = (int)guiRes.ox;
        gdata.y = (int)guiRes.oy;
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
    }

    public virtual void Open()
    {
        gdata.isShow = true;
    }

    public void Close()
    {
        guiRes.Free();
        guiRes = null;
        gdata = null;
    }

    public virtual void Action()
    {
    }

    public void Draw()
    {
        if (gdata != null && gdata.isShow)
        {
            // The GuiData id doubles as the Unity window id, so two windows drawn in the same
            // frame need different ids.
            GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height), ShowWindow, string.Empty, GUIStyle.none);
            if (isFront)
            {
                GUI.BringWindowToFront(gdata.id);
            }
        }
    }

    protected abstract void ShowWindow(int windowID);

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

    public virtual void GUIEvent(int eventType)
    {
    }

    //记录点击；没有焦点或输入关闭时不处理，否则播放点击音效
    protected bool IsClickTaken(int eventType)
    {
        // Recorded even when the click is rejected.
        Control.guiManager.currentGUIStatusType = eventType;
        // Needs gdata, so this must only run while the window is open.
        if (!gdata.isFocus || !Control.inputManager.GetState()) return false;
        Control.audioManager.PlayUISound("ui/sg_yx_dianji", false);
        return true;
    }

    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
    }
}
