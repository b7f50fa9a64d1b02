// Stand-in for the game's generals system: each call the router makes is logged, nothing more.
using UnityEngine;

public class GeneralManager
{
    public void MainGeneralUpLevel(Message msg)
    {
        Debug.Log("GeneralManager.MainGeneralUpLevel");
    }

    public void MainGeneralGetExp(Message msg)
    {
        Debug.Log("GeneralManager.MainGeneralGetExp");
    }

    public void InitSecondaryGeneral(bool isreq, Message msg, bool flag)
    {
        Debug.Log("GeneralManager.InitSecondaryGeneral");
    }

    public void ChangeGeneralCard(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GeneralManager.ChangeGeneralCard");
    }

    public void SecondGnenralSwallow(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("GeneralManager.SecondGnenralSwallow");
    }

    public void RecruitGeneral(bool isreq, int a, Message msg)
    {
        Debug.Log("GeneralManager.RecruitGeneral");
    }

    public void GeneralLearnSkill(bool isreq, int a, int b, int c, Message msg)
    {
        Debug.Log("GeneralManager.GeneralLearnSkill");
    }

    public void GeneralRemoveSkillCost(bool isreq, int a, Message msg)
    {
        Debug.Log("GeneralManager.GeneralRemoveSkillCost");
    }

    public void GeneralRemoveSkill(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GeneralManager.GeneralRemoveSkill");
    }

    public void SecondGeneralSwallowOneKey(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GeneralManager.SecondGeneralSwallowOneKey");
    }

    public void FeedGeneral(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("GeneralManager.FeedGeneral");
    }

    public void InitGeneralStarUpData(bool isreq, int a, Message msg)
    {
        Debug.Log("GeneralManager.InitGeneralStarUpData");
    }

    public void GeneralQualityUp(bool isreq, int a, Message msg)
    {
        Debug.Log("GeneralManager.GeneralQualityUp");
    }

    public void GeneralStarUp(bool isreq, int a, Message msg)
    {
        Debug.Log("GeneralManager.GeneralStarUp");
    }
}
