// Stand-in for the game's analytics: each call the router makes is logged, nothing more.
using UnityEngine;

public static class Statistics
{
    public static void SetAccount(string userId, string serverName, string account)
    {
        Debug.Log("Statistics.SetAccount");
    }

    public static void UseCoins(string reason, int count, string coinName, int amount)
    {
        Debug.Log("Statistics.UseCoins");
    }
}
