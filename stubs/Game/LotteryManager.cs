// Stand-in for the game's lottery system: each call the router makes is logged, nothing more.
using UnityEngine;

public class LotteryManager
{
    public void GetLotteriesData(bool isreq, Message msg)
    {
        Debug.Log("LotteryManager.GetLotteriesData");
    }

    public void OperateLottery(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("LotteryManager.OperateLottery");
    }

    public void SpeedUPLottery(bool isreq, int a, Message msg)
    {
        Debug.Log("LotteryManager.SpeedUPLottery");
    }
}
