// Stand-in for the game's field boss ranking: each call the router makes is logged, nothing more.
using UnityEngine;

public static class FieldBossRank
{
    public static void HandleFieldBossRank(bool isreq, Message msg)
    {
        Debug.Log("FieldBossRank.HandleFieldBossRank");
    }
}
