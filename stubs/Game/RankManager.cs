// Stand-in for the game's rank boards: each call the router makes is logged, nothing more.
using UnityEngine;

public static class RankManager
{
    public static void GetRankBoard(bool isreq, int a, Message msg)
    {
        Debug.Log("RankManager.GetRankBoard");
    }

    public static void GetRankList(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("RankManager.GetRankList");
    }

    public static void InitRankRewards(bool isreq, int a, Message msg)
    {
        Debug.Log("RankManager.InitRankRewards");
    }

    public static void GetRankRewards(bool isreq, int a, Message msg)
    {
        Debug.Log("RankManager.GetRankRewards");
    }
}
