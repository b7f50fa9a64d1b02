// Stand-in for the game's blessing (prayer) system: each call the router makes is logged, nothing more.
using UnityEngine;

public static class BlessManager
{
    public static void InitBless(bool isreq, Message msg)
    {
        Debug.Log("BlessManager.InitBless");
    }

    public static void Pray(bool isreq, int a, Message msg)
    {
        Debug.Log("BlessManager.Pray");
    }

    public static void GetBlessing(bool isreq, Message msg)
    {
        Debug.Log("BlessManager.GetBlessing");
    }

    public static void BuyPrayCount(bool isreq, Message msg)
    {
        Debug.Log("BlessManager.BuyPrayCount");
    }

    public static void OneKeyPray(bool isreq, int a, Message msg)
    {
        Debug.Log("BlessManager.OneKeyPray");
    }
}
