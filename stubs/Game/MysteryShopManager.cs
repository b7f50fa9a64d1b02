// Stand-in for the game's mystery shop: each call the router makes is logged, nothing more.
using UnityEngine;

public class MysteryShopManager
{
    public void Init(bool isreq, Message msg)
    {
        Debug.Log("MysteryShopManager.Init");
    }

    public void Refresh(bool isreq, int a, Message msg)
    {
        Debug.Log("MysteryShopManager.Refresh");
    }

    public void BuyItem(bool isreq, int a, Message msg)
    {
        Debug.Log("MysteryShopManager.BuyItem");
    }
}
