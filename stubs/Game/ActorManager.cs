// Stand-in for the game's actor system (other players, monsters, towers and their sync): each call the router makes is logged, nothing more.
using UnityEngine;

public class ActorManager
{
    public void HandleEnhancedLevelSync(Message msg)
    {
        Debug.Log("ActorManager.HandleEnhancedLevelSync");
    }

    public void HandleGoldenGeneralCountSync(Message msg)
    {
        Debug.Log("ActorManager.HandleGoldenGeneralCountSync");
    }

    public void HandleSpiritLevelSync(Message msg)
    {
        Debug.Log("ActorManager.HandleSpiritLevelSync");
    }

    public void HandleGuildSync(Message msg)
    {
        Debug.Log("ActorManager.HandleGuildSync");
    }

    public void HandleUseLihua(Message msg)
    {
        Debug.Log("ActorManager.HandleUseLihua");
    }

    public void HandleEnterSceneBack(Message msg)
    {
        Debug.Log("ActorManager.HandleEnterSceneBack");
    }

    public void HandleRoleFubenMoveSync(Message msg)
    {
        Debug.Log("ActorManager.HandleRoleFubenMoveSync");
    }

    public void HandleRoleSceneMoveSync(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("ActorManager.HandleRoleSceneMoveSync");
    }

    public void HandleRoleExitSceneSync(Message msg)
    {
        Debug.Log("ActorManager.HandleRoleExitSceneSync");
    }

    public void HandleAttackSync(Message msg)
    {
        Debug.Log("ActorManager.HandleAttackSync");
    }

    public void HandleHitSync(Message msg)
    {
        Debug.Log("ActorManager.HandleHitSync");
    }

    public void HandleSkillInterruptSync(Message msg)
    {
        Debug.Log("ActorManager.HandleSkillInterruptSync");
    }

    public void HandleSkillMoveSync(Message msg)
    {
        Debug.Log("ActorManager.HandleSkillMoveSync");
    }

    public void HandleRoleDataSync(bool isreq, int a, Message msg)
    {
        Debug.Log("ActorManager.HandleRoleDataSync");
    }

    public void HandleRoleDeathSync(Message msg)
    {
        Debug.Log("ActorManager.HandleRoleDeathSync");
    }

    public void HandleRoleFubenMoveSync(bool isreq, int a, Message msg)
    {
        Debug.Log("ActorManager.HandleRoleFubenMoveSync");
    }

    public void HandleRoleRevivalSync(Message msg)
    {
        Debug.Log("ActorManager.HandleRoleRevivalSync");
    }

    public void HandleMonsterBorn(Message msg)
    {
        Debug.Log("ActorManager.HandleMonsterBorn");
    }

    public void HandleReqSceneRoleData(bool isreq, int a, Message msg)
    {
        Debug.Log("ActorManager.HandleReqSceneRoleData");
    }

    public void HandleFubenEffectPlay(Message msg)
    {
        Debug.Log("ActorManager.HandleFubenEffectPlay");
    }

    public void HandleFubenChat(Message msg)
    {
        Debug.Log("ActorManager.HandleFubenChat");
    }

    public void HandleBasicAttrSync(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("ActorManager.HandleBasicAttrSync");
    }

    public void HandleRealAttrSync(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("ActorManager.HandleRealAttrSync");
    }

    public void HandleEntitySync(bool isreq, int a, Message msg)
    {
        Debug.Log("ActorManager.HandleEntitySync");
    }

    public void HandleGetEntityAround(bool isreq, Message msg)
    {
        Debug.Log("ActorManager.HandleGetEntityAround");
    }

    public void HandleInitTower(Message msg)
    {
        Debug.Log("ActorManager.HandleInitTower");
    }

    public void HandleGateInternalProtal(Message msg)
    {
        Debug.Log("ActorManager.HandleGateInternalProtal");
    }

    public void HandleMonsterStatusSync(Message msg)
    {
        Debug.Log("ActorManager.HandleMonsterStatusSync");
    }

    public void HandleSyncTowerStatus(Message msg)
    {
        Debug.Log("ActorManager.HandleSyncTowerStatus");
    }

    public void HandleTowerAward(Message msg)
    {
        Debug.Log("ActorManager.HandleTowerAward");
    }

    public void HandleSyncCamp(Message msg)
    {
        Debug.Log("ActorManager.HandleSyncCamp");
    }

    public void HandleWildEntitySync(Message msg)
    {
        Debug.Log("ActorManager.HandleWildEntitySync");
    }

    public void QuitAccountFreeData()
    {
        Debug.Log("ActorManager.QuitAccountFreeData");
    }
}
