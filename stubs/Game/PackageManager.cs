// Stand-in for the game's package (inventory) system: each call the router makes is logged, nothing more.
// Stand-in part only: isAutoSellPackageEquip is real and lives in src/.
using UnityEngine;

public partial class PackageManager
{
    public void RequestPickupProps(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PackageManager.RequestPickupProps");
    }

    public void ThrowProps(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PackageManager.ThrowProps");
    }

    public void UseProps(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PackageManager.UseProps");
    }

    public void InitSelectProps(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("PackageManager.InitSelectProps");
    }

    public void ComposeProps(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("PackageManager.ComposeProps");
    }

    public void GetPropsDes(bool isreq, int a, Message msg)
    {
        Debug.Log("PackageManager.GetPropsDes");
    }

    public void UseTreasureBox(Message msg)
    {
        Debug.Log("PackageManager.UseTreasureBox");
    }

    public void UseDoubleExp(Message msg)
    {
        Debug.Log("PackageManager.UseDoubleExp");
    }

    public void UseDaZuoExp(bool isreq, Message msg)
    {
        Debug.Log("PackageManager.UseDaZuoExp");
    }

    public void PropsTimeOut(bool isreq, int a, Message msg)
    {
        Debug.Log("PackageManager.PropsTimeOut");
    }

    public void InitDaZuoExp(Message msg)
    {
        Debug.Log("PackageManager.InitDaZuoExp");
    }

    public void UpdatePackageData(bool isreq, int a, Message msg)
    {
        Debug.Log("PackageManager.UpdatePackageData");
    }

    public void ExpandPackage(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PackageManager.ExpandPackage");
    }

    public void SplitProps(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("PackageManager.SplitProps");
    }

    public void StackProps(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("PackageManager.StackProps");
    }

    public void AutoArrangePackage(bool isreq, int a, Message msg)
    {
        Debug.Log("PackageManager.AutoArrangePackage");
    }

    public void MoveStorePropsToPackage(bool isreq, int a, Message msg)
    {
        Debug.Log("PackageManager.MoveStorePropsToPackage");
    }

    public void PackageChange(Message msg)
    {
        Debug.Log("PackageManager.PackageChange");
    }

    public void MoveStorePropsToPackageOneKey(bool isreq, Message msg)
    {
        Debug.Log("PackageManager.MoveStorePropsToPackageOneKey");
    }

    public void OpenWareHouseDir(bool isreq, Message msg)
    {
        Debug.Log("PackageManager.OpenWareHouseDir");
    }

    public void UseHpMpMedicine(bool isreq, int a, int b, Message msg, int c)
    {
        Debug.Log("PackageManager.UseHpMpMedicine");
    }

    public void ComposeCrystal(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PackageManager.ComposeCrystal");
    }
}
