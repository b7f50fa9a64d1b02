// Stand-in for the game's recharge awards system: each call the router makes is logged, nothing more.
using UnityEngine;

public class RechargeAwardsManager
{
    public void Init(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("RechargeAwardsManager.Init");
    }

    public void GetAwards(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("RechargeAwardsManager.GetAwards");
    }

    public void Notify(bool isreq, Message msg)
    {
        Debug.Log("RechargeAwardsManager.Notify");
    }

    public void Ranking(bool isreq, int a, Message msg)
    {
        Debug.Log("RechargeAwardsManager.Ranking");
    }

    public void Consume(bool isreq, Message msg)
    {
        Debug.Log("RechargeAwardsManager.Consume");
    }
}
