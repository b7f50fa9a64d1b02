/// <summary>
/// 界面id：一个界面一个id
/// </summary>
public enum G_ID
{
    /// <summary>
    /// G_ID starts at 101, GUIType at 201 and GUIMainID at 301, so ids from the three sets never
    /// collide in FindGUI.
    /// </summary>
    PLAYER_AUTOFIGHT_SET = 101,
    USERPASSPORT_BINDING = 102
}

public enum GUIType
{
    MODIFYNAMEPOST = 201,
    MODIFYPASSWORD = 202,
    MODIFYQUICKACCOUNT = 203,
    TIPSINFO = 204,
    TIPSINFO1 = 205,
    SHOWINFO = 206,
    QUESTION = 207,
    NUMBERPAD = 208,
    REWARDACTIVITY = 209,
    GAMEMAIN = 210
}

/// <summary>
/// 主要界面的id；界面已有G_ID或GUIType的，取同一个值，FindGUI才能找到打开的界面
/// </summary>
public class GUIMainID
{
    /// <summary>
    /// These also serve as Unity window ids in GUIWindow.Draw, so they must stay unique.
    /// </summary>
    public const int USERLOGIN_GUI = 301;
    public const int USERREGISTER_GUI = 302;
    public const int SERVERSTART_GUI = 303;
    public const int NETWORKREQ_GUI = 304;
    public const int REGISTERSUCCESS_GUI = 305;
    public const int FIVEBAI_CARD_PAY_GUI = 306;
    public const int MODIFYPASSWORD_GUI = (int)GUIType.MODIFYPASSWORD;
    public const int BINDINGACCOUNT_GUI = (int)G_ID.USERPASSPORT_BINDING;
}
