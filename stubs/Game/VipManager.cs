// Stand-in for the game's VIP system: each call the router makes is logged, nothing more.
using UnityEngine;

public class VipManager
{
    public void InitVipPermission(bool isreq, Message msg)
    {
        Debug.Log("VipManager.InitVipPermission");
    }

    public void InitVipRewardData(bool isreq, Message msg)
    {
        Debug.Log("VipManager.InitVipRewardData");
    }

    public void GetVipReward(bool isreq, int a, Message msg)
    {
        Debug.Log("VipManager.GetVipReward");
    }
}
