// Stand-in for the game's pet system: each call the router makes is logged, nothing more.
using UnityEngine;

public class PetManager
{
    public void HandleBornPet(Message msg)
    {
        Debug.Log("PetManager.HandleBornPet");
    }

    public void HandleCatchPet(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PetManager.HandleCatchPet");
    }

    public void HandleDisband(bool isreq, Message msg)
    {
        Debug.Log("PetManager.HandleDisband");
    }

    public void HandleCallPet(bool isreq, Message msg)
    {
        Debug.Log("PetManager.HandleCallPet");
    }

    public void HandleLoyaltySync(Message msg)
    {
        Debug.Log("PetManager.HandleLoyaltySync");
    }

    public void HandleGetPetFubenInfo(bool isreq, Message msg)
    {
        Debug.Log("PetManager.HandleGetPetFubenInfo");
    }

    public void HandleChangeAI(bool isreq, int a, Message msg)
    {
        Debug.Log("PetManager.HandleChangeAI");
    }

    public void HandleCallBoss(bool isreq, Message msg)
    {
        Debug.Log("PetManager.HandleCallBoss");
    }

    public void HandleGetAllPet(bool isreq, Message msg)
    {
        Debug.Log("PetManager.HandleGetAllPet");
    }

    public void HandleChangeName(bool isreq, int id, string name, Message msg)
    {
        Debug.Log("PetManager.HandleChangeName");
    }

    public void HandleLevelUp(Message msg)
    {
        Debug.Log("PetManager.HandleLevelUp");
    }

    public void HandleBackZero(bool isreq, int a, Message msg)
    {
        Debug.Log("PetManager.HandleBackZero");
    }

    public void HandleGetExpe(bool isreq, Message msg)
    {
        Debug.Log("PetManager.HandleGetExpe");
    }

    public void HandleImproveLoyalty(bool isreq, int a, Message msg)
    {
        Debug.Log("PetManager.HandleImproveLoyalty");
    }

    public void HandleSaveAttribute(bool isreq, int a, int b, int c, int d, int e, int f, int g, int h, int i, int j, Message msg)
    {
        Debug.Log("PetManager.HandleSaveAttribute");
    }

    public void HandleFeed(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PetManager.HandleFeed");
    }

    public void HandleGrowUp(bool isreq, int a, Message msg)
    {
        Debug.Log("PetManager.HandleGrowUp");
    }

    public void HandleResetAptitude(bool isreq, int a, Message msg)
    {
        Debug.Log("PetManager.HandleResetAptitude");
    }

    public void HandleSetState(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PetManager.HandleSetState");
    }

    public void HandleRealesePet(bool isreq, int a, Message msg)
    {
        Debug.Log("PetManager.HandleRealesePet");
    }

    public void HandleUseEgg(Message msg)
    {
        Debug.Log("PetManager.HandleUseEgg");
    }

    public void HandleUseEx(Message msg)
    {
        Debug.Log("PetManager.HandleUseEx");
    }

    public void HandleCheckPet(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PetManager.HandleCheckPet");
    }

    public void HandleLockPet(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PetManager.HandleLockPet");
    }

    public void HandleResetSkill(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("PetManager.HandleResetSkill");
    }

    public void HandleInherit(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("PetManager.HandleInherit");
    }
}
