// Stand-in for the game's guide: each call the router makes is logged, nothing more.
using UnityEngine;

public class GuideManager
{
    public void HandlerGuiderMessage(int type)
    {
        Debug.Log("GuideManager.HandlerGuiderMessage " + type);
    }

    public void Disable()
    {
        Debug.Log("GuideManager.Disable");
    }
}
