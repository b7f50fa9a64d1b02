// Stand-in for the game's schedule helper: each call the router makes is logged, nothing more.
using UnityEngine;

public class ScheduleHelperManager
{
    public void Init(bool isreq, Message msg)
    {
        Debug.Log("ScheduleHelperManager.Init");
    }

    public void ActivityNotify(bool isreq, Message msg)
    {
        Debug.Log("ScheduleHelperManager.ActivityNotify");
    }
}
