// Stand-in for the game's challenge system: each call the router makes is logged, nothing more.
using UnityEngine;

public static class ChallengeManager
{
    public static void GetChallengeData(bool isreq, Message msg)
    {
        Debug.Log("ChallengeManager.GetChallengeData");
    }

    public static void StartChallenge(bool isreq, int a, Message msg)
    {
        Debug.Log("ChallengeManager.StartChallenge");
    }

    public static void ChallengeReadySyn(Message msg)
    {
        Debug.Log("ChallengeManager.ChallengeReadySyn");
    }

    public static void ChallengeResultReport(Message msg)
    {
        Debug.Log("ChallengeManager.ChallengeResultReport");
    }

    public static void BuyChallengeNum(bool isreq, int count, Message msg)
    {
        Debug.Log("ChallengeManager.BuyChallengeNum");
    }

    public static void InitChallengeAwards(bool isreq, Message msg)
    {
        Debug.Log("ChallengeManager.InitChallengeAwards");
    }

    public static void GetChallengeAwards(bool isreq, Message msg)
    {
        Debug.Log("ChallengeManager.GetChallengeAwards");
    }
}
