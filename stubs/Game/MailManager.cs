// Stand-in for the game's mail system: each call the router makes is logged, nothing more.
using UnityEngine;

public class MailManager
{
    public void PostMail(bool isreq, object mail, Message msg)
    {
        Debug.Log("MailManager.PostMail");
    }

    public void GetMailCount(bool isreq, Message msg)
    {
        Debug.Log("MailManager.GetMailCount");
    }

    public void GetMailList(bool isreq, int a, Message msg)
    {
        Debug.Log("MailManager.GetMailList");
    }

    public void GetMailContent(bool isreq, int a, Message msg)
    {
        Debug.Log("MailManager.GetMailContent");
    }

    public void PickAttachMent(bool isreq, int a, Message msg)
    {
        Debug.Log("MailManager.PickAttachMent");
    }

    public void DelMail(bool isreq, int[] mailIds, Message msg)
    {
        Debug.Log("MailManager.DelMail");
    }

    public void SendFeedback(bool isreq, int a, string content, Message msg)
    {
        Debug.Log("MailManager.SendFeedback");
    }
}
