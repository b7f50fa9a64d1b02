// Stand-in for the game's grab-bag system: each call the router makes is logged, nothing more.
using UnityEngine;

public static class GrabBagManager
{
    public static void InitGrabBags(bool isreq, Message msg)
    {
        Debug.Log("GrabBagManager.InitGrabBags");
    }

    public static void GrabBag(bool isreq, int a, int b, bool c, Message msg)
    {
        Debug.Log("GrabBagManager.GrabBag");
    }
}
