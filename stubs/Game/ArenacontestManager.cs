// Stand-in for the game's arena contest system: each call the router makes is logged, nothing more.
using UnityEngine;

public class ArenacontestManager
{
    public void HandleGetArenacontestInfo(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleGetArenacontestInfo");
    }

    public void HandleApplyArenacontest(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleApplyArenacontest");
    }

    public void HandleExitArenacontestGUI(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleExitArenacontestGUI");
    }

    public void HandleExitWaitQueue(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleExitWaitQueue");
    }

    public void HandleRefreshQueue(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleRefreshQueue");
    }

    public void HandleTopSync(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleTopSync");
    }

    public void HandleChallengeChampion(bool isreq, int a, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleChallengeChampion");
    }

    public void HandleBattleLogSync(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleBattleLogSync");
    }

    public void HandleArenatestSync(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleArenatestSync");
    }

    public void HandleResultSync(bool isreq, Message msg)
    {
        Debug.Log("ArenacontestManager.HandleResultSync");
    }
}
