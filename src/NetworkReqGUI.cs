/*
 * Shows a centered, front-most wait prompt, driven each frame by MessageHandler's request status
 * and the static isShow flag.
 */
using UnityEngine;

/// <summary>
/// 网络请求提示：断线时（isShow）或请求未回包时显示；请求超时时隐藏并提示
/// </summary>
public class NetworkReqGUI : GUIWindow
{
    public static bool isShow = false;

    public NetworkReqGUI() : base(GUIMainID.NETWORKREQ_GUI, "NetworkReqGUI", true, true)
    {
    }

    public override void Init()
    {
        base.Init();
        // Resets the static flag so the prompt starts hidden.
        isShow = false;
    }

    /// <summary>
    /// Left empty so the prompt stays hidden until Action decides.
    /// </summary>
    public override void Open()
    {
    }

    public override void Action()
    {
        // A result of -1 opens a timeout tip, 1 keeps the prompt visible, and any other value
        // hides it unless isShow is set.
        int req = MessageHandler.isHaveReq();
        if (req == -1)
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "网络请求超时，请稍后再试！", CommonText.textColors[9]));
        }
        gdata.isShow = isShow || req == 1;
    }

    protected override void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[1], guiRes.images[1]);
        GUI.Label(guiRes.rects[2], "网络连接中...", CommonText.str18middleStyles[2]);
    }
}
