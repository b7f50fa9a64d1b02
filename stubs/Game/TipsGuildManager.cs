// Stand-in for the game's tips guide: each call the screens make is logged, nothing more.
using UnityEngine;

public class TipsGuildManager
{
    public void CheckAutoFightGuide()
    {
        Debug.Log("TipsGuildManager.CheckAutoFightGuide");
    }
}
