// Stand-in for the game's cross-server battle system: each call the router makes is logged, nothing more.
using UnityEngine;

public static class CSBattleManager
{
    public static void InitActivitiesList(bool isreq, Message msg)
    {
        Debug.Log("CSBattleManager.InitActivitiesList");
    }

    public static void GetBattleReports(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetBattleReports");
    }

    public static void GetBattleInvitations(bool isreq, Message msg)
    {
        Debug.Log("CSBattleManager.GetBattleInvitations");
    }

    public static void GetBattleRanks(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetBattleRanks");
    }

    public static void CreateInvivationRoom(bool isreq, Message msg)
    {
        Debug.Log("CSBattleManager.CreateInvivationRoom");
    }

    public static void JoinInvitationRoom(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.JoinInvitationRoom");
    }

    public static void LeaveInvitationRoom(bool isreq, Message msg)
    {
        Debug.Log("CSBattleManager.LeaveInvitationRoom");
    }

    public static void CreateTeam(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.CreateTeam");
    }

    public static void InviteTeam(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.InviteTeam");
    }

    public static void JoinTeam(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.JoinTeam");
    }

    public static void LeaveTeam(bool isreq, Message msg)
    {
        Debug.Log("CSBattleManager.LeaveTeam");
    }

    public static void KickPlayer(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.KickPlayer");
    }

    public static void StartMatch(bool isreq, Message msg)
    {
        Debug.Log("CSBattleManager.StartMatch");
    }

    public static void LeaveMatchingList(bool isreq, Message msg)
    {
        Debug.Log("CSBattleManager.LeaveMatchingList");
    }

    public static void HandleBattleConfirm(Message msg)
    {
        Debug.Log("CSBattleManager.HandleBattleConfirm");
    }

    public static void HandleBattleReady(Message msg)
    {
        Debug.Log("CSBattleManager.HandleBattleReady");
    }

    public static void HandleBattleStart(Message msg)
    {
        Debug.Log("CSBattleManager.HandleBattleStart");
    }

    public static void HandleBattleResult(Message msg)
    {
        Debug.Log("CSBattleManager.HandleBattleResult");
    }

    public static void GetActivityRewards(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetActivityRewards");
    }

    public static void GetActivityRule(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetActivityRule");
    }

    public static void GetMatchBetData(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetMatchBetData");
    }

    public static void GetMatchState(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetMatchState");
    }

    public static void GetCSMatchTree(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetCSMatchTree");
    }

    public static void BetMatch(bool isreq, int a, int b, int c, int d, Message msg)
    {
        Debug.Log("CSBattleManager.BetMatch");
    }

    public static void GetBetAwards(bool isreq, int a, Message msg)
    {
        Debug.Log("CSBattleManager.GetBetAwards");
    }
}
