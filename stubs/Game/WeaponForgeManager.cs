// Stand-in for the game's weapon forge: each call the router makes is logged, nothing more.
using UnityEngine;

public static class WeaponForgeManager
{
    public static void GetWeaponsData(bool isreq, Message msg)
    {
        Debug.Log("WeaponForgeManager.GetWeaponsData");
    }

    public static void UnlockWeapon(bool isreq, int a, Message msg)
    {
        Debug.Log("WeaponForgeManager.UnlockWeapon");
    }

    public static void ForgeIntensifyWeapon(bool isreq, int a, Message msg)
    {
        Debug.Log("WeaponForgeManager.ForgeIntensifyWeapon");
    }

    public static void UpgradeWeaponStar(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("WeaponForgeManager.UpgradeWeaponStar");
    }

    public static void EquipWeapon(bool isreq, int a, Message msg)
    {
        Debug.Log("WeaponForgeManager.EquipWeapon");
    }

    public static void HandlePlayerWeaponSyn(Message msg)
    {
        Debug.Log("WeaponForgeManager.HandlePlayerWeaponSyn");
    }

    public static void ViewPlayerWeapons(bool isreq, int a, Message msg)
    {
        Debug.Log("WeaponForgeManager.ViewPlayerWeapons");
    }

    public static void LoadStaticData()
    {
        Debug.Log("WeaponForgeManager.LoadStaticData");
    }
}
