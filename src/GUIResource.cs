/*
 * Loads a JSON layout into an origin, a size, and number-keyed rect and image arrays that windows
 * index directly, optionally recentred on the screen.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 界面布局：从Resources/GUI/界面名读取原点、大小、按序号的区域和图片
/// </summary>
public class GUIResource
{
    public float ox;
    public float oy;
    public int width;
    public int height;
    public Rect[] rects;
    public Texture2D[] images;

    public GUIResource(string name)
    {
        JsonData layout = JsonMapper.ToObject(((TextAsset)Resources.Load("GUI/" + name)).text);
        ox = (int)layout["ox"];
        oy = (int)layout["oy"];
        width = (int)layout["width"];
        height = (int)layout["height"];

        // Array length is the largest key plus one, so keys 1, 2 and 4 give five slots with 0 and
        // 3 left as empty rects; an empty table still gives one slot.
        rects = new Rect[MaxIndex(layout["rects"]) + 1];
        foreach (KeyValuePair<string, JsonData> r in layout["rects"])
        {
            JsonData v = r.Value;
            rects[int.Parse(r.Key)] = new Rect((int)v[0], (int)v[1], (int)v[2], (int)v[3]);
        }

        //图片是空白的占位图，只带名字
        images = new Texture2D[MaxIndex(layout["images"]) + 1];
        foreach (KeyValuePair<string, JsonData> i in layout["images"])
        {
            images[int.Parse(i.Key)] = new Texture2D(1, 1);
            images[int.Parse(i.Key)].name = (string)i.Value;
        }
    }

    //居中显示，再加上偏移
    public GUIResource(string name, bool isCenter, int offsetX, int offsetY) : this(name)
    {
        if (isCenter)
        {
            // Integer division: a 1281-wide screen and a 400-wide layout give 881 / 2 = 440, then
            // offsetX is added.
            ox = (Screen.width - width) / 2 + offsetX;
            oy = (Screen.height - height) / 2 + offsetY;
        }
    }

    private static int MaxIndex(JsonData table)
    {
        int max = 0;
        foreach (string key in table.Keys)
        {
            max = System.Math.Max(max, int.Parse(key));
        }
        return max;
    }

    public void Free()
    {
        // Drops the arrays so a closed window holds no layout data; any later index access throws.
        rects = null;
        images = null;
    }
}
