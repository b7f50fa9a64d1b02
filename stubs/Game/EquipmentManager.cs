// Stand-in for the game's equipment system: each call the router makes is logged, nothing more.
using UnityEngine;

public class EquipmentManager
{
    public void SceneFashionDressSYN(Message msg)
    {
        Debug.Log("EquipmentManager.SceneFashionDressSYN");
    }

    public void ChangeEquipment(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("EquipmentManager.ChangeEquipment");
    }

    public void StrengthenEquipment(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("EquipmentManager.StrengthenEquipment");
    }

    public void ConvertEquipmentAttr(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("EquipmentManager.ConvertEquipmentAttr");
    }

    public void InsertStones(bool isreq, int a, int[] holes, int[] stones, Message msg)
    {
        Debug.Log("EquipmentManager.InsertStones");
    }

    public void StonesRemoved(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("EquipmentManager.StonesRemoved");
    }

    public void LevelUpEquipment(bool isreq, int a, Message msg)
    {
        Debug.Log("EquipmentManager.LevelUpEquipment");
    }

    public void InitEquipmentLevelUpData(bool isreq, int a, Message msg)
    {
        Debug.Log("EquipmentManager.InitEquipmentLevelUpData");
    }

    public void ChangeFashionDress(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("EquipmentManager.ChangeFashionDress");
    }

    public void InitEquipResetData(bool isreq, Message msg)
    {
        Debug.Log("EquipmentManager.InitEquipResetData");
    }

    public void ResetEquipmentAttr(bool isreq, int a, Message msg)
    {
        Debug.Log("EquipmentManager.ResetEquipmentAttr");
    }

    public void InitBreakEquipmentData(bool isreq, int a, Message msg)
    {
        Debug.Log("EquipmentManager.InitBreakEquipmentData");
    }

    public void BreakEquipment(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("EquipmentManager.BreakEquipment");
    }

    public void LevelUpFashionDress(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("EquipmentManager.LevelUpFashionDress");
    }

    public void InitEquipGoldPlatedData(bool isreq, int a, Message msg)
    {
        Debug.Log("EquipmentManager.InitEquipGoldPlatedData");
    }

    public void EquipmentGoldPlated(bool isreq, int a, Message msg)
    {
        Debug.Log("EquipmentManager.EquipmentGoldPlated");
    }
}
