// Stand-in for the game's player system: each call the router makes is logged, nothing more.
// Stand-in part only: the player's state and its rename and value members are real and live in src/.
using UnityEngine;

public partial class PlayerManager
{
    public void InitGame(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.InitGame");
    }

    public void InitRoleList(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.InitRoleList");
    }

    public void CreateRole(bool isreq, string name, int a, Message msg)
    {
        Debug.Log("PlayerManager.CreateRole");
    }

    public void DeleteRole(bool isreq, int id, Message msg)
    {
        Debug.Log("PlayerManager.DeleteRole");
    }

    public void RandomNickname(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.RandomNickname");
    }

    public void UpdatePlayerAttribute(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.UpdatePlayerAttribute");
    }

    public void PlayerLevelUp(Message msg)
    {
        Debug.Log("PlayerManager.PlayerLevelUp");
    }

    public void RequestOtherPlayerData(bool isreq, int id, Message msg)
    {
        Debug.Log("PlayerManager.RequestOtherPlayerData");
    }

    public void GetLoadingTips(Message msg)
    {
        Debug.Log("PlayerManager.GetLoadingTips");
    }

    public void UpdatePlayerLevelExp(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.UpdatePlayerLevelExp");
    }

    public void HandleLevelUpSkill(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleLevelUpSkill");
    }

    public void HandleEquipSkill(bool isreq, int a, int b, int c, int d, Message msg)
    {
        Debug.Log("PlayerManager.HandleEquipSkill");
    }

    public void HandleLearnSkill(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleLearnSkill");
    }

    public void HandleGetPassiveSkill(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleGetPassiveSkill");
    }

    public void HandleMonsterDrop(Message msg)
    {
        Debug.Log("PlayerManager.HandleMonsterDrop");
    }

    public void HandleMechanicDrop(Message msg)
    {
        Debug.Log("PlayerManager.HandleMechanicDrop");
    }

    public void HandleTaskDrop(Message msg)
    {
        Debug.Log("PlayerManager.HandleTaskDrop");
    }

    public void HandleUseTiliYaoshui(Message msg)
    {
        Debug.Log("PlayerManager.HandleUseTiliYaoshui");
    }

    public void HandleBuyEliteFubenCount(bool isreq, int count, Message msg)
    {
        Debug.Log("PlayerManager.HandleBuyEliteFubenCount");
    }

    public void HandleBuyTrialsTowerCount(bool isreq, int count, Message msg)
    {
        Debug.Log("PlayerManager.HandleBuyTrialsTowerCount");
    }

    public void HandleRefreshEliteFubenCount(bool isreq, int count, Message msg)
    {
        Debug.Log("PlayerManager.HandleRefreshEliteFubenCount");
    }

    public void HandleRefreshTrialsTowerCount(bool isreq, int count, Message msg)
    {
        Debug.Log("PlayerManager.HandleRefreshTrialsTowerCount");
    }

    public void HandleRefreshTili(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleRefreshTili");
    }

    public void HandleAttack(bool isreq, int a, int b, Vector3 pos, Message msg)
    {
        Debug.Log("PlayerManager.HandleAttack");
    }

    public void HandleMove(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleMove");
    }

    public void HandleRevival(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleRevival");
    }

    public void HandleCompleteFuben(Message msg)
    {
        Debug.Log("PlayerManager.HandleCompleteFuben");
    }

    public void HandleOpenStroe(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleOpenStroe");
    }

    public void HandleDivorceStuck(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleDivorceStuck");
    }

    public void HandleGetAllFubenInfo(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleGetAllFubenInfo");
    }

    public void HandleCreateTeam(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleCreateTeam");
    }

    public void HandleExitTeam(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleExitTeam");
    }

    public void HandleTeamAIInvite(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("PlayerManager.HandleTeamAIInvite");
    }

    public void HandleTeamInvite(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleTeamInvite");
    }

    public void HandleReplyTeamInvite(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("PlayerManager.HandleReplyTeamInvite");
    }

    public void HandleJoinTeam(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleJoinTeam");
    }

    public void HandleEnforceExitTeam(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleEnforceExitTeam");
    }

    public void HandleQucikJoinTeam(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleQucikJoinTeam");
    }

    public void HandleSyncTeam(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncTeam");
    }

    public void HandleInitTeamData(Message msg)
    {
        Debug.Log("PlayerManager.HandleInitTeamData");
    }

    public void HandleFightInvite(bool isreq, int a, string name, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleFightInvite");
    }

    public void HandleReplyFightInvite(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleReplyFightInvite");
    }

    public void HandleSyncFightBegin(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncFightBegin");
    }

    public void HandleSyncFightEnd(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncFightEnd");
    }

    public void HandleCreateClan(bool isreq, string clanName, Message msg)
    {
        Debug.Log("PlayerManager.HandleCreateClan");
    }

    public void InitGuideScenePlayerData(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.InitGuideScenePlayerData");
    }

    public void HandleExitClan(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleExitClan");
    }

    public void HandleClanInvite(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleClanInvite");
    }

    public void HandleReplyClanInvite(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PlayerManager.HandleReplyClanInvite");
    }

    public void HandleEnforceExitClan(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleEnforceExitClan");
    }

    public void HandleSyncClan(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncClan");
    }

    public void HandleGetClanInfo(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleGetClanInfo");
    }

    public void HandleApplyAthletics(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleApplyAthletics");
    }

    public void HandleLoginBattlefield(bool isreq, Message msg, bool flag)
    {
        Debug.Log("PlayerManager.HandleLoginBattlefield");
    }

    public void HandleSyncStartAthletics(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncStartAthletics");
    }

    public void HandleSyncAthleticsResult(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncAthleticsResult");
    }

    public void HandleSyncReadyAthletics(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncReadyAthletics");
    }

    public void HandleSyncResetAthletics(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncResetAthletics");
    }

    public void HandleSyncAthleticsStatistics(Message msg)
    {
        Debug.Log("PlayerManager.HandleSyncAthleticsStatistics");
    }

    public void HandleRefreshFubenState(Message msg)
    {
        Debug.Log("PlayerManager.HandleRefreshFubenState");
    }

    public void HandleInformAthleticsReady(Message msg)
    {
        Debug.Log("PlayerManager.HandleInformAthleticsReady");
    }

    public void RoleExitGame(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.RoleExitGame");
    }

    public void HandleGetAllTrialsInfo(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleGetAllTrialsInfo");
    }

    public void HandleGetAllTowerInfo(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleGetAllTowerInfo");
    }

    public void HandleGetLimitTowerInfo(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleGetLimitTowerInfo");
    }

    public void HandleOnHookInit(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleOnHookInit");
    }

    public void HandleOnHookStart(bool isreq, int a, int b, int c, int d, Message msg)
    {
        Debug.Log("PlayerManager.HandleOnHookStart");
    }

    public void HandleOnHookAward(bool isreq, int a, Message msg)
    {
        Debug.Log("PlayerManager.HandleOnHookAward");
    }

    public void HandleInitMoneyTree(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleInitMoneyTree");
    }

    public void HandleShakeMoneyTree(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleShakeMoneyTree");
    }

    public void HandleSynAttrsCost(Message msg)
    {
        Debug.Log("PlayerManager.HandleSynAttrsCost");
    }

    public void HandleCheckNetwrok(bool isreq, Message msg)
    {
        Debug.Log("PlayerManager.HandleCheckNetwrok");
    }
}
