// Stand-in for the game's festival events system: each call the router makes is logged, nothing more.
using UnityEngine;

public class FestEventsManger
{
    public void Init(bool isreq, Message msg)
    {
        Debug.Log("FestEventsManger.Init");
    }
}
