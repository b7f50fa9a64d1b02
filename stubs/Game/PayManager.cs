// Stand-in for the game's pay handler: each call the router makes is logged, nothing more.
using UnityEngine;

public class PayManager
{
    public void HandlerPay(string productCode, string arg)
    {
        Debug.Log("PayManager.HandlerPay");
    }
}
