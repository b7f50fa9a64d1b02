// Stand-in for the game's NPC system: each call the router makes is logged, nothing more.
using UnityEngine;

public class NpcManager
{
    public void AcceptNPCTalk(Message msg)
    {
        Debug.Log("NpcManager.AcceptNPCTalk");
    }
}
