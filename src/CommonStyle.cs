/*
 * Builds shared GUIStyle objects once, when the class is first used; each field holds its own
 * instance with an 18-point centered font and a name, so editing one style leaves the others
 * unchanged.
 */
using UnityEngine;

/// <summary>
/// 按钮样式
/// </summary>
public class CommonStyle
{
    public static GUIStyle buttonStyle2 = Style("button");
    public static GUIStyle buttonGreenStyle2 = Style("button_green");
    public static GUIStyle buttonGrayStyle2 = Style("button_gray");
    public static GUIStyle closeButtonStyle2 = Style("close");
    public static GUIStyle returnButtonStyle2 = Style("return");
    public static GUIStyle rectEmptyButtonStyle = Style("empty");

    private static GUIStyle Style(string name)
    {
        GUIStyle style = new GUIStyle();
        style.name = name;
        style.fontSize = 18;
        style.alignment = TextAnchor.MiddleCenter;
        return style;
    }
}
