// Stand-in for the game's wing system: each call the router makes is logged, nothing more.
using UnityEngine;

public class WingManager
{
    public void HandleSummon(bool isreq, int a, Message msg)
    {
        Debug.Log("WingManager.HandleSummon");
    }

    public void HandleFlopCard(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("WingManager.HandleFlopCard");
    }

    public void HandleInitWingInfo(bool isreq, Message msg)
    {
        Debug.Log("WingManager.HandleInitWingInfo");
    }

    public void HandleInlayCrystal(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("WingManager.HandleInlayCrystal");
    }

    public void HandleUnwieldCrystal(bool isreq, int a, Message msg)
    {
        Debug.Log("WingManager.HandleUnwieldCrystal");
    }

    public void HandleAttrSync(Message msg)
    {
        Debug.Log("WingManager.HandleAttrSync");
    }

    public void HandleUseCard(Message msg)
    {
        Debug.Log("WingManager.HandleUseCard");
    }

    public void HandleChangeCurrWing(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("WingManager.HandleChangeCurrWing");
    }

    public void HandleOpenCrystalHole(Message msg)
    {
        Debug.Log("WingManager.HandleOpenCrystalHole");
    }

    public void HandleEntitySyn(Message msg)
    {
        Debug.Log("WingManager.HandleEntitySyn");
    }

    public void HandleCompleteFuben(Message msg)
    {
        Debug.Log("WingManager.HandleCompleteFuben");
    }

    public void HandleDiscardWing(bool isreq, int a, Message msg)
    {
        Debug.Log("WingManager.HandleDiscardWing");
    }

    public void HandleViewWingAttrs(bool isreq, int a, Message msg)
    {
        Debug.Log("WingManager.HandleViewWingAttrs");
    }
}
