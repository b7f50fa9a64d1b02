// Stand-in for the game's homeland system: each call the router makes is logged, nothing more.
using UnityEngine;

public class HomelandManager
{
    public void HandleGetHomelandInfo(bool isreq, int a, Message msg)
    {
        Debug.Log("HomelandManager.HandleGetHomelandInfo");
    }

    public void HandleCreateHomeland(bool isreq, int a, Message msg)
    {
        Debug.Log("HomelandManager.HandleCreateHomeland");
    }

    public void HandleEnterHomeland(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("HomelandManager.HandleEnterHomeland");
    }

    public void HandleAddCropland(bool isreq, int a, Message msg)
    {
        Debug.Log("HomelandManager.HandleAddCropland");
    }

    public void HandleUpCropland(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("HomelandManager.HandleUpCropland");
    }

    public void HandleGetCropInfo(bool isreq, Message msg)
    {
        Debug.Log("HomelandManager.HandleGetCropInfo");
    }

    public void HandlePlantCrop(bool isreq, int a, int b, int c, Message msg, bool flag)
    {
        Debug.Log("HomelandManager.HandlePlantCrop");
    }

    public void HandleHarvestCrop(bool isreq, int a, int b, int c, int d, Message msg, bool flag)
    {
        Debug.Log("HomelandManager.HandleHarvestCrop");
    }

    public void HandleInitWarehouse(bool isreq, Message msg)
    {
        Debug.Log("HomelandManager.HandleInitWarehouse");
    }

    public void HandleInitShop(bool isreq, Message msg)
    {
        Debug.Log("HomelandManager.HandleInitShop");
    }

    public void HandleBuyFacility(bool isreq, int a, Message msg)
    {
        Debug.Log("HomelandManager.HandleBuyFacility");
    }

    public void HandleSetFacilityPos(bool isreq, int a, int b, Vector3 pos, Vector3 rot, Message msg)
    {
        Debug.Log("HomelandManager.HandleSetFacilityPos");
    }

    public void HandleLevelUpFacility(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("HomelandManager.HandleLevelUpFacility");
    }

    public void HandleModify(Message msg)
    {
        Debug.Log("HomelandManager.HandleModify");
    }

    public void HandleBeginStealCrop(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("HomelandManager.HandleBeginStealCrop");
    }

    public void HandleFinishStealCrop(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("HomelandManager.HandleFinishStealCrop");
    }

    public void HandleGetFishpondInfo(bool isreq, Message msg)
    {
        Debug.Log("HomelandManager.HandleGetFishpondInfo");
    }

    public void HandleUpFishpond(bool isreq, int a, Message msg)
    {
        Debug.Log("HomelandManager.HandleUpFishpond");
    }

    public void HandleFishCulture(bool isreq, int a, int b, int c, Message msg, bool flag)
    {
        Debug.Log("HomelandManager.HandleFishCulture");
    }

    public void HandleHarvestFish(bool isreq, int a, int b, int c, int d, Message msg, bool flag)
    {
        Debug.Log("HomelandManager.HandleHarvestFish");
    }

    public void HandleBeginFishing(bool isreq, int a, Message msg)
    {
        Debug.Log("HomelandManager.HandleBeginFishing");
    }

    public void HandleFinishFishing(bool isreq, Message msg)
    {
        Debug.Log("HomelandManager.HandleFinishFishing");
    }

    public void HandleGetBaitInfo(bool isreq, Message msg)
    {
        Debug.Log("HomelandManager.HandleGetBaitInfo");
    }
}
