// Stand-in for the game's GM system: each call the router makes is logged, nothing more.
using UnityEngine;

public class GmSystemManager
{
    public void ProcessMessage(int type, Message msg)
    {
        Debug.Log("GmSystemManager.ProcessMessage " + type);
    }
}
