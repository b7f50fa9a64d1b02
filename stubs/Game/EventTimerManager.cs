// Stand-in for the game's event timers: each call the router makes is logged, nothing more.
using UnityEngine;

public class EventTimerManager
{
    public void EnableTimer(bool enable)
    {
        Debug.Log("EventTimerManager.EnableTimer");
    }
}
