// Stand-in for the game's mentorship system: each call the router makes is logged, nothing more.
using UnityEngine;

public class MentorshipManager
{
    public void HandleInitData(bool isreq, Message msg)
    {
        Debug.Log("MentorshipManager.HandleInitData");
    }

    public void HandleGetSelfData(bool isreq, Message msg)
    {
        Debug.Log("MentorshipManager.HandleGetSelfData");
    }

    public void HandleInherit(bool isreq, int a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleInherit");
    }

    public void HandleExercise(bool isreq, Message msg)
    {
        Debug.Log("MentorshipManager.HandleExercise");
    }

    public void HandleInitiativeExit(bool isreq, Message msg)
    {
        Debug.Log("MentorshipManager.HandleInitiativeExit");
    }

    public void HandleEnforceExit(bool isreq, int a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleEnforceExit");
    }

    public void HandleGraduate(bool isreq, int a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleGraduate");
    }

    public void HandleGetRoundupData(bool isreq, Message msg)
    {
        Debug.Log("MentorshipManager.HandleGetRoundupData");
    }

    public void HandleRegisterMaster(bool isreq, string a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleRegisterMaster");
    }

    public void HandleRegisterPrentice(bool isreq, string a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleRegisterPrentice");
    }

    public void HandleCancelRegisterPrentice(bool isreq, int a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleCancelRegisterPrentice");
    }

    public void HandleApprentice(bool isreq, int a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleApprentice");
    }

    public void HandleReplyApprentice(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("MentorshipManager.HandleReplyApprentice");
    }

    public void HandleRecruit(bool isreq, int a, Message msg)
    {
        Debug.Log("MentorshipManager.HandleRecruit");
    }

    public void HandleReplyRecruit(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("MentorshipManager.HandleReplyRecruit");
    }
}
