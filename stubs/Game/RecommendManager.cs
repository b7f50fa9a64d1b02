// Stand-in for the game's recommendation system: each call the router makes is logged, nothing more.
using UnityEngine;

public class RecommendManager
{
    public void InitRecommendData(bool isreq, Message msg)
    {
        Debug.Log("RecommendManager.InitRecommendData");
    }

    public void RequestRecommend(bool isreq, int a, Message msg)
    {
        Debug.Log("RecommendManager.RequestRecommend");
    }

    public void CallRecommendNPC(bool isreq, int a, Message msg)
    {
        Debug.Log("RecommendManager.CallRecommendNPC");
    }

    public void GetRecommendProps(bool isreq, int a, Message msg)
    {
        Debug.Log("RecommendManager.GetRecommendProps");
    }

    public void ExtendRecommendFence(bool isreq, int a, Message msg)
    {
        Debug.Log("RecommendManager.ExtendRecommendFence");
    }

    public void SellRecommendPropsOnekey(bool isreq, Message msg)
    {
        Debug.Log("RecommendManager.SellRecommendPropsOnekey");
    }

    public void GetRecommendPropsOnekey(bool isreq, Message msg)
    {
        Debug.Log("RecommendManager.GetRecommendPropsOnekey");
    }
}
