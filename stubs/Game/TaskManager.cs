// Stand-in for the game's task system: each call the router makes is logged, nothing more.
using UnityEngine;

public class TaskManager
{
    public void InitTask(bool isreq, Message msg)
    {
        Debug.Log("TaskManager.InitTask");
    }

    public void RegisterTask(bool isreq, int a, Message msg)
    {
        Debug.Log("TaskManager.RegisterTask");
    }

    public void SubmitTask(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("TaskManager.SubmitTask");
    }

    public void CancelTask(bool isreq, int a, Message msg)
    {
        Debug.Log("TaskManager.CancelTask");
    }

    public void UpdateSubTask(Message msg)
    {
        Debug.Log("TaskManager.UpdateSubTask");
    }

    public void TansuoZone(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("TaskManager.TansuoZone");
    }

    public void CompleteFixedProp(bool isreq, Message msg)
    {
        Debug.Log("TaskManager.CompleteFixedProp");
    }
}
