/*
 * Shows the loaded scene name and two buttons that open dialogs over the main view; the window
 * opened last becomes current, so this one loses focus and ignores clicks until they close.
 */
using UnityEngine;

/// <summary>
/// 进入游戏后的界面：打开自动战斗设置和更名公告板
/// </summary>
public class GameMainGUI : GUIWindow
{
    /// <summary>
    /// Uses the layout origin rather than centring, and is not forced to the front, so dialogs stay
    /// above it.
    /// </summary>
    public GameMainGUI() : base((int)GUIType.GAMEMAIN, "GameMainGUI", false, false)
    {
    }

    protected override void ShowWindow(int windowID)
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

    public override void GUIEvent(int eventType)
    {
        if (!IsClickTaken(eventType)) return;
        if (eventType == 1)
        {
            Control.guiManager.OpenGUI(new AutoFightSetGUI());
        }
        else if (eventType == 2)
        {
            Control.guiManager.OpenGUI(new ModifyNamePostGUI());
        }
    }
}
