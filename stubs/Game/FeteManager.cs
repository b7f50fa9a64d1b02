// Stand-in for the game's fete (fortune) system: each call the router makes is logged, nothing more.
using UnityEngine;

public class FeteManager
{
    public void Init(bool isreq, Message msg)
    {
        Debug.Log("FeteManager.Init");
    }

    public void GetActiviteInfo(bool isreq, Message msg)
    {
        Debug.Log("FeteManager.GetActiviteInfo");
    }

    public void JieTask(bool isreq, Message msg)
    {
        Debug.Log("FeteManager.JieTask");
    }

    public void JiaoTask(bool isreq, int a, Message msg)
    {
        Debug.Log("FeteManager.JiaoTask");
    }

    public void CheckShengtanInfo(bool isreq, Message msg)
    {
        Debug.Log("FeteManager.CheckShengtanInfo");
    }

    public void GetLibaoInfo(bool isreq, Message msg)
    {
        Debug.Log("FeteManager.GetLibaoInfo");
    }

    public void GrabLibao(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("FeteManager.GrabLibao");
    }
}
