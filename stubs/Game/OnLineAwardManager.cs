// Stand-in for the game's online award system: each call the router makes is logged, nothing more.
using UnityEngine;

public class OnLineAwardManager
{
    public void InitAward(Message msg)
    {
        Debug.Log("OnLineAwardManager.InitAward");
    }

    public void GetOnLineAward(bool isreq, int a, Message msg)
    {
        Debug.Log("OnLineAwardManager.GetOnLineAward");
    }
}
