// Stand-in for the game's mount system: each call the router makes is logged, nothing more.
using UnityEngine;

public class MountManager
{
    public void HandleSummon(bool isreq, int a, Message msg)
    {
        Debug.Log("MountManager.HandleSummon");
    }

    public void HandleInitMountInfo(bool isreq, Message msg)
    {
        Debug.Log("MountManager.HandleInitMountInfo");
    }

    public void HandleMountTraining(bool isreq, Message msg)
    {
        Debug.Log("MountManager.HandleMountTraining");
    }

    public void HandleIncreaseSpeed(bool isreq, Message msg)
    {
        Debug.Log("MountManager.HandleIncreaseSpeed");
    }

    public void HandleSetState(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("MountManager.HandleSetState");
    }

    public void HandleRidingAttrSync(Message msg)
    {
        Debug.Log("MountManager.HandleRidingAttrSync");
    }

    public void HandleTrainingRiding(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("MountManager.HandleTrainingRiding");
    }

    public void HandleAppearanceSync(Message msg)
    {
        Debug.Log("MountManager.HandleAppearanceSync");
    }

    public void HandleUseCard(Message msg)
    {
        Debug.Log("MountManager.HandleUseCard");
    }

    public void HandleMountIllusion(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("MountManager.HandleMountIllusion");
    }

    public void HandleDiscardMount(bool isreq, int a, Message msg)
    {
        Debug.Log("MountManager.HandleDiscardMount");
    }
}
