// Stand-in for the game's guild system: each call the router makes is logged, nothing more.
// Stand-in part only: ModifyGuildName is real and lives in src/.
using UnityEngine;

public partial class GuildManager
{
    public static void GetBattleReport(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GetBattleReport");
    }

    public static void HandleFightReadySYN(Message msg)
    {
        Debug.Log("GuildManager.HandleFightReadySYN");
    }

    public static void HandleFightStartSYN(Message msg)
    {
        Debug.Log("GuildManager.HandleFightStartSYN");
    }

    public static void GetGuildBaseParam(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetGuildBaseParam");
    }

    public static void CreateGuild(bool isreq, string name, Message msg)
    {
        Debug.Log("GuildManager.CreateGuild");
    }

    public static void GetGuildInfo(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GetGuildInfo");
    }

    public static void JoinGuild(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.JoinGuild");
    }

    public static void QuitGuild(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.QuitGuild");
    }

    public static void ChangeGuildInfo(bool isreq, string info, Message msg)
    {
        Debug.Log("GuildManager.ChangeGuildInfo");
    }

    public static void ManageMember(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.ManageMember");
    }

    public static void ApproveNotify(Message msg)
    {
        Debug.Log("GuildManager.ApproveNotify");
    }

    public static void InvitePlayer(bool isreq, int id, string name, Message msg)
    {
        Debug.Log("GuildManager.InvitePlayer");
    }

    public static void InvitedNotify(Message msg)
    {
        Debug.Log("GuildManager.InvitedNotify");
    }

    public static void AnswerInvite(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("GuildManager.AnswerInvite");
    }

    public static void AnswerInviteNotify(Message msg)
    {
        Debug.Log("GuildManager.AnswerInviteNotify");
    }

    public static void GetGuildMembers(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GetGuildMembers");
    }

    public static void GetGuildApprovers(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetGuildApprovers");
    }

    public static void GetGuildRank(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetGuildRank");
    }

    public static void InitGuildSalary(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.InitGuildSalary");
    }

    public static void PickGuildSalary(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.PickGuildSalary");
    }

    public static void UpgradeGuild(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.UpgradeGuild");
    }

    public static void RoutineGuild(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("GuildManager.RoutineGuild");
    }

    public static void GetGuildFlags(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetGuildFlags");
    }

    public static void GrabGuildFlag(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GrabGuildFlag");
    }

    public static void ChangeGuildFlag(Message msg)
    {
        Debug.Log("GuildManager.ChangeGuildFlag");
    }

    public static void UsurpLeader(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.UsurpLeader");
    }

    public static void GetActivityStates(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetActivityStates");
    }

    public static void LaunchActivity(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.LaunchActivity");
    }

    public static void AnswerActivity(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.AnswerActivity");
    }

    public static void GetBattleFieldInfo(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GetBattleFieldInfo");
    }

    public static void StopBattleInfo(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.StopBattleInfo");
    }

    public static void HandleBattlaDispose(Message msg)
    {
        Debug.Log("GuildManager.HandleBattlaDispose");
    }

    public static void JoinGuildTeam(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.JoinGuildTeam");
    }

    public static void LeaveGuildTeam(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.LeaveGuildTeam");
    }

    public static void KickGuildTeam(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.KickGuildTeam");
    }

    public static void EnterBattle(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.EnterBattle");
    }

    public static void HandleBattleTeamNotify(Message msg)
    {
        Debug.Log("GuildManager.HandleBattleTeamNotify");
    }

    public static void HandleFightResult(Message msg)
    {
        Debug.Log("GuildManager.HandleFightResult");
    }

    public static void HandleSceneSyn(Message msg)
    {
        Debug.Log("GuildManager.HandleSceneSyn");
    }

    public static void GetGuildMatchInfo(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetGuildMatchInfo");
    }

    public static void GetGuildWeekContributionRank(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetGuildWeekContributionRank");
    }

    public static void BetGuildMatch(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.BetGuildMatch");
    }

    public static void GetBetReward(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetBetReward");
    }

    public static void BuyActivityCount(bool isreq, int count, Message msg)
    {
        Debug.Log("GuildManager.BuyActivityCount");
    }

    public static void SetMemberDuty(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.SetMemberDuty");
    }

    public static void GetDemesneData(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetDemesneData");
    }

    public static void GetDemesneBidingData(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GetDemesneBidingData");
    }

    public static void BidGuildDemesne(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GuildManager.BidGuildDemesne");
    }

    public static void GiveUpDemesne(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GiveUpDemesne");
    }

    public static void GetDemesnesFightData(bool isreq, Message msg)
    {
        Debug.Log("GuildManager.GetDemesnesFightData");
    }

    public static void LaunchGuildDemesneWar(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.LaunchGuildDemesneWar");
    }

    public static void EnterGuildDemesne(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.EnterGuildDemesne");
    }

    public static void GetDemesneRewards(bool isreq, int a, Message msg)
    {
        Debug.Log("GuildManager.GetDemesneRewards");
    }

    public static void HandleDemesneWarResult(Message msg)
    {
        Debug.Log("GuildManager.HandleDemesneWarResult");
    }
}
