// Stand-in for the game's gathering system: each call the router makes is logged, nothing more.
using UnityEngine;

public class CollectionManager
{
    public void InitSceneCollectionData(Message msg)
    {
        Debug.Log("CollectionManager.InitSceneCollectionData");
    }

    public void StartCollection(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("CollectionManager.StartCollection");
    }

    public void StopCollection(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("CollectionManager.StopCollection");
    }

    public void CompleteCollection(Message msg)
    {
        Debug.Log("CollectionManager.CompleteCollection");
    }
}
