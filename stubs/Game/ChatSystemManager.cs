// Stand-in for the game's chat system: each call the router makes is logged, nothing more.
using UnityEngine;

public static class ChatSystemManager
{
    public static void HandleChatMessage(Message msg)
    {
        Debug.Log("ChatSystemManager.HandleChatMessage");
    }

    public static void HandleSystemMessage(Message msg)
    {
        Debug.Log("ChatSystemManager.HandleSystemMessage");
    }

    public static void SendChatMessage(bool isreq, string text, ChatMessageChannel channel, int targetId, string targetName, Message msg, bool flag)
    {
        Debug.Log("ChatSystemManager.SendChatMessage");
    }

    public static void SendCSMessage(bool isreq, string text, Message msg)
    {
        Debug.Log("ChatSystemManager.SendCSMessage");
    }

    public static void HandleCSMessage(Message msg)
    {
        Debug.Log("ChatSystemManager.HandleCSMessage");
    }

    public static void GetPhrases(bool isreq, Message msg)
    {
        Debug.Log("ChatSystemManager.GetPhrases");
    }

    public static void EditPhrases(bool isreq, int a, string phrase, Message msg)
    {
        Debug.Log("ChatSystemManager.EditPhrases");
    }

    public static void GetChatBaseParam(bool isreq, Message msg)
    {
        Debug.Log("ChatSystemManager.GetChatBaseParam");
    }

    public static void HandleActivityNotify(Message msg)
    {
        Debug.Log("ChatSystemManager.HandleActivityNotify");
    }

    public static void SendActivityMsg(bool isreq, int a, Message msg)
    {
        Debug.Log("ChatSystemManager.SendActivityMsg");
    }

    public static void HandleActivityMessage(Message msg)
    {
        Debug.Log("ChatSystemManager.HandleActivityMessage");
    }
}
