/*
 * Keeps open windows in a list ordered by opening time, with the last one on top. Opening and
 * closing recompute focus, and the per-frame Action and Draw walk a copy of the list, so windows
 * may open or close others mid-pass. Timed tip windows are left out of focus handling and of
 * CloseAllGUI.
 */
using System.Collections.Generic;

/// <summary>
/// 管理打开的界面：后打开的在上层，最上层的界面（计时提示除外）拥有焦点
/// </summary>
public class GUIManager
{
    private List<IGUI> guis = new List<IGUI>();

    public int currentGUIStatusType;

    public void OpenGUI(IGUI gui)
    {
        // Init must run before SetFoucs, since focus is stored in the GuiData that Init creates.
        gui.Init();
        gui.Open();
        lock (guis)
        {
            guis.Add(gui);
        }
        if (gui is TipsInfoGUI)
        {
            //计时提示不抢焦点
            gui.SetFoucs(false);
        }
        UpdateFocus();
    }

    public void CloseGUI(int id)
    {
        IGUI gui = FindGUI(id);
        if (gui != null)
        {
            CloseGUI(gui);
        }
    }

    public void CloseGUI(IGUI gui)
    {
        lock (guis)
        {
            // Removing first means a second close of the same window is ignored, so Close never
            // runs twice.
            if (!guis.Remove(gui))
            {
                return;
            }
        }
        gui.Close();
        UpdateFocus();
    }

    //关闭当前界面
    public void CloseCurrentGUI()
    {
        IGUI gui = GetCurrentGUI();
        if (gui != null)
        {
            CloseGUI(gui);
        }
    }

    public IGUI FindGUI(int id)
    {
        lock (guis)
        {
            // Searches from the top, so with duplicate ids the newest window wins.
            for (int i = guis.Count - 1; i >= 0; i--)
            {
                if (guis[i].GetGUIData().id == id)
                {
                    return guis[i];
                }
            }
        }
        return null;
    }

    //当前界面：最上层的非计时提示界面
    public IGUI GetCurrentGUI()
    {
        lock (guis)
        {
            for (int i = guis.Count - 1; i >= 0; i--)
            {
                if (!(guis[i] is TipsInfoGUI))
                {
                    return guis[i];
                }
            }
        }
        return null;
    }

    //关闭所有界面，计时提示到时自行关闭
    public void CloseAllGUI()
    {
        foreach (IGUI gui in Snapshot())
        {
            if (!(gui is TipsInfoGUI))
            {
                CloseGUI(gui);
            }
        }
    }

    public void Action()
    {
        foreach (IGUI gui in Snapshot())
        {
            // Skips windows closed earlier in the same pass, whose GuiData is already gone.
            if (IsOpen(gui))
            {
                gui.Action();
            }
        }
    }

    public void Draw()
    {
        foreach (IGUI gui in Snapshot())
        {
            if (IsOpen(gui))
            {
                gui.Draw();
            }
        }
    }

    private void UpdateFocus()
    {
        IGUI current = GetCurrentGUI();
        foreach (IGUI gui in Snapshot())
        {
            if (!(gui is TipsInfoGUI))
            {
                // Exactly one non-tip window, the topmost, ends up with focus; all others lose it.
                gui.SetFoucs(gui == current);
            }
        }
    }

    private IGUI[] Snapshot()
    {
        lock (guis)
        {
            return guis.ToArray();
        }
    }

    private bool IsOpen(IGUI gui)
    {
        lock (guis)
        {
            return guis.Contains(gui);
        }
    }
}
