// Stand-in for the game's relic digging system: each call the router makes is logged, nothing more.
using UnityEngine;

public class RelicDiggerManager
{
    public void HandleGetSelfData(bool isreq, bool a, Message msg)
    {
        Debug.Log("RelicDiggerManager.HandleGetSelfData");
    }

    public void HandleExitDigUI(bool isreq, Message msg)
    {
        Debug.Log("RelicDiggerManager.HandleExitDigUI");
    }

    public void HandleDig(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("RelicDiggerManager.HandleDig");
    }
}
