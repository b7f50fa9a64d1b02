// Stand-in for the game's seven star system: each call the router makes is logged, nothing more.
using UnityEngine;

public class SevenStarManager
{
    public void HandleInitSevenStar(bool isreq, Message msg)
    {
        Debug.Log("SevenStarManager.HandleInitSevenStar");
    }

    public void HandleCheckStart(bool isreq, Message msg)
    {
        Debug.Log("SevenStarManager.HandleCheckStart");
    }
}
