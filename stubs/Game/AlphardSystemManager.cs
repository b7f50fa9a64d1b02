// Stand-in for the game's holy beast system: each call the router makes is logged, nothing more.
using UnityEngine;

public class AlphardSystemManager
{
    public void InitAlphardData(bool isreq, Message msg)
    {
        Debug.Log("AlphardSystemManager.InitAlphardData");
    }

    public void UpdateHolyBeastAttr(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.UpdateHolyBeastAttr");
    }

    public void UpdateAllSpiritData(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.UpdateAllSpiritData");
    }

    public void UpdateUnPickSpiritData(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.UpdateUnPickSpiritData");
    }

    public void CallSpirit(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.CallSpirit");
    }

    public void ClearCallCooling(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.ClearCallCooling");
    }

    public void SwallowSpiritOneByOne(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("AlphardSystemManager.SwallowSpiritOneByOne");
    }

    public void SwallowSpiritOnkey(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.SwallowSpiritOnkey");
    }

    public void ChangeEquipSpirit(bool isreq, int a, int b, int c, int d, Message msg)
    {
        Debug.Log("AlphardSystemManager.ChangeEquipSpirit");
    }

    public void MoveEquipSpirit(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("AlphardSystemManager.MoveEquipSpirit");
    }

    public void FeedSpirit(bool isreq, int a, int b, int c, int d, Message msg)
    {
        Debug.Log("AlphardSystemManager.FeedSpirit");
    }

    public void PickSpirit(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("AlphardSystemManager.PickSpirit");
    }

    public void FeedHolyBeast(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("AlphardSystemManager.FeedHolyBeast");
    }

    public void WuXingGrow(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.WuXingGrow");
    }

    public void SaveGrow(bool isreq, Message msg)
    {
        Debug.Log("AlphardSystemManager.SaveGrow");
    }

    public void SpiritLevelUp(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("AlphardSystemManager.SpiritLevelUp");
    }

    public void RequestOtherPlayerAlphardData(bool isreq, int a, Message msg)
    {
        Debug.Log("AlphardSystemManager.RequestOtherPlayerAlphardData");
    }
}
