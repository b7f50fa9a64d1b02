// Stand-in for the game's officer rank system: each call the router makes is logged, nothing more.
using UnityEngine;

public class OfficerManager
{
    public void InitOfficerData(bool isreq, Message msg)
    {
        Debug.Log("OfficerManager.InitOfficerData");
    }

    public void GetOfficerReward(bool isreq, Message msg)
    {
        Debug.Log("OfficerManager.GetOfficerReward");
    }

    public void UpgradeOfficial(bool isreq, Message msg)
    {
        Debug.Log("OfficerManager.UpgradeOfficial");
    }
}
