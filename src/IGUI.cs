/*
 * Defines what GUIManager calls on every window; GetGUIData supplies the id used by FindGUI and
 * must be non-null while the window is open.
 */
using UnityEngine;

/// <summary>
/// 界面接口：GUIManager打开时先Init再Open，每帧调用Action和Draw，关闭时调用Close
/// </summary>
public interface IGUI
{
    void Init();
    void Open();
    void Close();
    void Action();
    void Draw();
    int CurrentClickButton();
    void DrawHintBox(Rect targetposition, bool showme, HintType type);
    GuiData GetGUIData();
    void GUIEvent(int eventType);
    void SetFoucs(bool ok);
}
