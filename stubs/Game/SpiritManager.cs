// Stand-in for the game's spirit system: each call the router makes is logged, nothing more.
using UnityEngine;

public class SpiritManager
{
    public void Init(bool isreq, Message msg)
    {
        Debug.Log("SpiritManager.Init");
    }

    public void Training(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("SpiritManager.Training");
    }

    public void LevelUp(bool isreq, int a, Message msg)
    {
        Debug.Log("SpiritManager.LevelUp");
    }

    public void Strengthen(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("SpiritManager.Strengthen");
    }

    public void CoolDown(bool isreq, Message msg)
    {
        Debug.Log("SpiritManager.CoolDown");
    }

    public void GetOtherSpirits(bool isreq, int a, Message msg)
    {
        Debug.Log("SpiritManager.GetOtherSpirits");
    }
}
