// Stand-in for the game's friends and blessings system: each call the router makes is logged, nothing more.
using UnityEngine;

public static class FriendsManager
{
    public static void HandleGetAiTeamInfo(bool isreq, Message msg)
    {
        Debug.Log("FriendsManager.HandleGetAiTeamInfo");
    }

    public static void AddSociality(bool isreq, string name, int a, int b, Message msg)
    {
        Debug.Log("FriendsManager.AddSociality");
    }

    public static void DeleteSociality(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("FriendsManager.DeleteSociality");
    }

    public static void GetSociality(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("FriendsManager.GetSociality");
    }

    public static void GetSocialityCount(bool isreq, Message msg)
    {
        Debug.Log("FriendsManager.GetSocialityCount");
    }

    public static void HandleLoginNotify(Message msg)
    {
        Debug.Log("FriendsManager.HandleLoginNotify");
    }

    public static void HandleAddByOthers(Message msg)
    {
        Debug.Log("FriendsManager.HandleAddByOthers");
    }

    public static void SendBless(bool isreq, int a, Message msg)
    {
        Debug.Log("FriendsManager.SendBless");
    }

    public static void GetBlessList(bool isreq, Message msg)
    {
        Debug.Log("FriendsManager.GetBlessList");
    }

    public static void ReceiveBless(bool isreq, Message msg)
    {
        Debug.Log("FriendsManager.ReceiveBless");
    }

    public static void FeedbackBless(bool isreq, int a, Message msg)
    {
        Debug.Log("FriendsManager.FeedbackBless");
    }

    public static void FeedBackNotify(Message msg)
    {
        Debug.Log("FriendsManager.FeedBackNotify");
    }

    public static void EnableBlessView(bool isreq, Message msg)
    {
        Debug.Log("FriendsManager.EnableBlessView");
    }
}
