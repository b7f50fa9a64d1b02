/*
 * Provides a palette and, for each font size and alignment, a style array parallel to it, so
 * callers pick a look as styleSet[colorIndex], for example str18middleStyles[9] for centered
 * 18-point red error text.
 */
using UnityEngine;

/// <summary>
/// 文字颜色和字体样式：strXXleftStyles[i]、strXXmiddleStyles[i]是XX号字、颜色textColors[i]
/// </summary>
public class CommonText
{
    /// <summary>
    /// Indices are used directly elsewhere: 9 for error tips, 10 for success tips, 2 for titles.
    /// </summary>
    public static Color[] textColors =
    {
        new Color(1f, 1f, 1f),          // 0 白
        new Color(0.6f, 0.6f, 0.6f),    // 1 灰
        new Color(1f, 0.9f, 0.6f),      // 2 浅黄
        new Color(1f, 0.8f, 0f),        // 3 金
        new Color(0.4f, 0.8f, 1f),      // 4 蓝
        new Color(0.8f, 0.4f, 1f),      // 5 紫
        new Color(1f, 0.6f, 0.2f),      // 6 橙
        new Color(0.5f, 1f, 0.5f),      // 7 浅绿
        new Color(1f, 0.5f, 0.5f),      // 8 浅红
        new Color(1f, 0f, 0f),          // 9 红：错误
        new Color(0f, 1f, 0f),          // 10 绿
        new Color(0f, 0f, 0f),          // 11 黑
        new Color(0.5f, 0.5f, 0.5f),    // 12 暗灰：输入提示
        new Color(0.9f, 0.9f, 0.9f),    // 13 亮灰
        new Color(1f, 0.7f, 0.3f)       // 14 橙黄
    };

    public static GUIStyle[] str14leftStyles = Styles(14, TextAnchor.MiddleLeft);
    public static GUIStyle[] str18leftStyles = Styles(18, TextAnchor.MiddleLeft);
    public static GUIStyle[] str18middleStyles = Styles(18, TextAnchor.MiddleCenter);
    public static GUIStyle[] str22middleStyles = Styles(22, TextAnchor.MiddleCenter);

    private static GUIStyle[] Styles(int fontSize, TextAnchor alignment)
    {
        // Sized from textColors, which must be declared above these arrays because static
        // initializers run in textual order; adding a color therefore adds a style to every set.
        GUIStyle[] styles = new GUIStyle[textColors.Length];
        for (int i = 0; i < styles.Length; i++)
        {
            styles[i] = new GUIStyle();
            styles[i].fontSize = fontSize;
            styles[i].alignment = alignment;
            styles[i].normal.textColor = textColors[i];
        }
        return styles;
    }
}
