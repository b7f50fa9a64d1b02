/*
 * Holds process-wide settings as static fields that other classes read and write, and stores
 * quick-login credentials in PlayerPrefs so they survive restarts.
 */
using UnityEngine;

/// <summary>
/// 游戏配置：登录方式、渠道和自动战斗设置
/// </summary>
public class Config
{
    //登录方式 "udp" 或 "http"，由网络配置文件指定
    public static string loginType = "udp";

    public static string CHANNEL = "0";
    public static int CHANNEL_PAY = 0;
    public static string cpID = "0";

    //支付渠道
    public const int CHANNEL_91 = 1;
    public const int CHANNEL_IOS_91 = 2;
    public const int CHANNEL_QQ = 3;
    public const int CHANNEL_ANZHUOYI = 4;
    public const int CHANNEL_APPSTORE = 5;
    public const int CHANNEL_KUNLUN = 6;
    public const int CHANNEL_KUNLUN_FT = 7;
    public const int CHANNEL_KUNLUN_KOREA = 8;

    //自动战斗：生命值、魔法值低于此百分比时用药
    public static int AUTOFIGHT_PLAYER_HP = 50;
    /// <summary>
    /// Like the HP threshold, this is set from the number pad through InputAutoUseDrug, so both
    /// range from 0 to 99.
    /// </summary>
    public static int AUTOFIGHT_PLAYER_MP = 50;

    //本机保存的账号
    public const string ACCOUNT_KEY = "account";
    public const string QUICK_ACCOUNT_KEY = "quick_account";
    public const string QUICK_PWD_KEY = "quick_pwd";

    public static void SaveQuickLoginAccountInfo(string account, string pwd)
    {
        // Account and password are written under separate keys and overwrite any earlier pair.
        PlayerPrefs.SetString(QUICK_ACCOUNT_KEY, account);
        PlayerPrefs.SetString(QUICK_PWD_KEY, pwd);
    }
}
