// Stand-in for the game's daily quiz system: each call the router makes is logged, nothing more.
using UnityEngine;

public class DailyAnswerManager
{
    public void InitPlayerAnswer(bool isreq, Message msg)
    {
        Debug.Log("DailyAnswerManager.InitPlayerAnswer");
    }

    public void GetQuestion(bool isreq, Message msg)
    {
        Debug.Log("DailyAnswerManager.GetQuestion");
    }

    public void AnswerQuestion(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("DailyAnswerManager.AnswerQuestion");
    }
}
