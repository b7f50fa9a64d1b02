// Stand-in for the game's device and store bridge: each call is logged; the device reports no details of its own and the store never reports a payment (nothing is ever bought).
using UnityEngine;

public static class DeviceInterface
{
    // Five empty slots, so that MessageHandler.SelectServer fills in its own defaults.
    public static string[] GetDeveiceInfo()
    {
        Debug.Log("DeviceInterface.GetDeveiceInfo");
        return new string[5];
    }

    public static string IsJailbroken()
    {
        Debug.Log("DeviceInterface.IsJailbroken");
        return "0";
    }

    public static void SetServer(string serverId, string extra)
    {
        Debug.Log("DeviceInterface.SetServer");
    }

    // The store: logs and never reports a payment.
    public static void AppStorePay(string productId, string orderId)
    {
        Debug.Log("DeviceInterface.AppStorePay");
    }

    // The channel's pay screen: logs and never reports a payment.
    public static void ShowPayActivity(string userId, string accountId, string level, string buyParams, string price)
    {
        Debug.Log("DeviceInterface.ShowPayActivity");
    }
}
