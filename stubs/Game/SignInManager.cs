// Stand-in for the game's sign-in system: each call the router makes is logged, nothing more.
using UnityEngine;

public class SignInManager
{
    public void InitSignIn(bool isreq, Message msg)
    {
        Debug.Log("SignInManager.InitSignIn");
    }

    public void SignIn(bool isreq, int a, Message msg)
    {
        Debug.Log("SignInManager.SignIn");
    }

    public void GetAward(bool isreq, int a, Message msg)
    {
        Debug.Log("SignInManager.GetAward");
    }

    public void AllSignIn(bool isreq, string a, Message msg)
    {
        Debug.Log("SignInManager.AllSignIn");
    }
}
