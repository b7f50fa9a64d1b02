// Stand-in for the game's resource version system: each call the login layer makes is logged, nothing more.
using UnityEngine;

public class VersionManager
{
    public void CheckResourceFilesVersion(Message msg)
    {
        Debug.Log("VersionManager.CheckResourceFilesVersion");
    }

    public void ModifyResourcesDataInDat(Message msg)
    {
        Debug.Log("VersionManager.ModifyResourcesDataInDat");
    }
}
