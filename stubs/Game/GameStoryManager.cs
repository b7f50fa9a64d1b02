// Stand-in for the game's story system: each call the router makes is logged, nothing more.
using UnityEngine;

public class GameStoryManager
{
    public void InitStoryInfo(bool flag)
    {
        Debug.Log("GameStoryManager.InitStoryInfo");
    }
}
