// Stand-in for the game's scene mechanism system: each call the router makes is logged, nothing more.
using UnityEngine;

public class MechanismManager
{
    public void HandleInitMessage(Message msg)
    {
        Debug.Log("MechanismManager.HandleInitMessage");
    }

    public void UseMechanism(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("MechanismManager.UseMechanism");
    }

    public void CheckFinishMission(bool isreq, Message msg)
    {
        Debug.Log("MechanismManager.CheckFinishMission");
    }
}
