// Stand-in for the game's daily login, trials, invite and CD-key rewards system: each call the router makes is logged, nothing more.
using UnityEngine;

public class DailyLoginManager
{
    public void InitPostData(bool isreq, Message msg)
    {
        Debug.Log("DailyLoginManager.InitPostData");
    }

    public void InitTrials(bool isreq, Message msg)
    {
        Debug.Log("DailyLoginManager.InitTrials");
    }

    public void StartTrials(bool isreq, int a, Message msg)
    {
        Debug.Log("DailyLoginManager.StartTrials");
    }

    public void WorshipTheSupperMan(bool isreq, int a, Message msg)
    {
        Debug.Log("DailyLoginManager.WorshipTheSupperMan");
    }

    public void SendCDKeyGetRewards(bool isreq, string cdKey, Message msg)
    {
        Debug.Log("DailyLoginManager.SendCDKeyGetRewards");
    }

    public void InitDailyLoginData(bool isreq, Message msg)
    {
        Debug.Log("DailyLoginManager.InitDailyLoginData");
    }

    public void HandleSign(bool isreq, Message msg)
    {
        Debug.Log("DailyLoginManager.HandleSign");
    }

    public void GetMonthLoginReward(bool isreq, int a, Message msg)
    {
        Debug.Log("DailyLoginManager.GetMonthLoginReward");
    }

    public void GetDailyLoginReward(bool isreq, int a, Message msg)
    {
        Debug.Log("DailyLoginManager.GetDailyLoginReward");
    }

    public void GetSevenDayReward(bool isreq, int a, Message msg)
    {
        Debug.Log("DailyLoginManager.GetSevenDayReward");
    }

    public void InitInviteReward(bool isreq, Message msg)
    {
        Debug.Log("DailyLoginManager.InitInviteReward");
    }

    public void GetInviteReward(bool isreq, int a, Message msg)
    {
        Debug.Log("DailyLoginManager.GetInviteReward");
    }

    public void InputInviteCode(bool isreq, string code, Message msg)
    {
        Debug.Log("DailyLoginManager.InputInviteCode");
    }
}
