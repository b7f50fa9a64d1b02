// Stand-in for the game's trade, shop and auction system: each call the router makes is logged, nothing more.
using UnityEngine;

public class BusinessManager
{
    public void RequestNPCSellList(bool isreq, int a, Message msg)
    {
        Debug.Log("BusinessManager.RequestNPCSellList");
    }

    public void BuyFromNPC(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("BusinessManager.BuyFromNPC");
    }

    public void SoldToNPC(bool isreq, int a, EnumFromWhere from, Message msg)
    {
        Debug.Log("BusinessManager.SoldToNPC");
    }

    public void RequestBusinessToOther(bool isreq, int a, Message msg)
    {
        Debug.Log("BusinessManager.RequestBusinessToOther");
    }

    public void ReceiveBusinessFromOther(Message msg)
    {
        Debug.Log("BusinessManager.ReceiveBusinessFromOther");
    }

    public void AcceptOrRefuseBusiness(bool isreq, int a, Message msg)
    {
        Debug.Log("BusinessManager.AcceptOrRefuseBusiness");
    }

    public void BuildBusinessSuccessOrFailed(Message msg)
    {
        Debug.Log("BusinessManager.BuildBusinessSuccessOrFailed");
    }

    public void SendBusinessLocking(bool isreq, int a, object items, Message msg)
    {
        Debug.Log("BusinessManager.SendBusinessLocking");
    }

    public void ReceiveBusinessLocking(Message msg)
    {
        Debug.Log("BusinessManager.ReceiveBusinessLocking");
    }

    public void SendBusinessConfirm(bool isreq, Message msg)
    {
        Debug.Log("BusinessManager.SendBusinessConfirm");
    }

    public void ReceiveBusinessResult(Message msg)
    {
        Debug.Log("BusinessManager.ReceiveBusinessResult");
    }

    public void GiveUpBusiness(bool isreq, Message msg)
    {
        Debug.Log("BusinessManager.GiveUpBusiness");
    }

    public void RequestStoreSellList(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("BusinessManager.RequestStoreSellList");
    }

    public void BuyFromStore(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("BusinessManager.BuyFromStore");
    }

    public void SellEquipBuyOnekey(bool isreq, Message msg)
    {
        Debug.Log("BusinessManager.SellEquipBuyOnekey");
    }

    public void RequestAuctionList(bool isreq, int a, int b, int c, int d, int e, string f, int g, int h, Message msg)
    {
        Debug.Log("BusinessManager.RequestAuctionList");
    }

    public void PutOnTheShelf(bool isreq, int a, int b, string c, int d, Message msg)
    {
        Debug.Log("BusinessManager.PutOnTheShelf");
    }

    public void RemovedFromTheShelf(bool isreq, int a, Message msg)
    {
        Debug.Log("BusinessManager.RemovedFromTheShelf");
    }

    public void BuyFromAuction(bool isreq, int a, Message msg)
    {
        Debug.Log("BusinessManager.BuyFromAuction");
    }

    public void RequestMyAuctionList(bool isreq, Message msg)
    {
        Debug.Log("BusinessManager.RequestMyAuctionList");
    }

    public void InitLuckyLotteryData(bool isreq, Message msg)
    {
        Debug.Log("BusinessManager.InitLuckyLotteryData");
    }

    public void StartLuckyLottery(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("BusinessManager.StartLuckyLottery");
    }
}
