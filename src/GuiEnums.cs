/// <summary>
/// 界面事件
/// </summary>
public enum GuiEventType
{
    /// <summary>
    /// Later members take 1 to 7 in order (BIND_EMAIL is 7), so inserting a member renumbers every
    /// one below it.
    /// </summary>
    CLOSE = 0,
    SET_HP_VALUE,
    SET_MP_VALUE,
    AutoSell,
    START_FIGHT,
    STOP_FIGHT,
    BIND_PHONE,
    BIND_EMAIL
}

public enum HintType
{
    NONE = 0
}

/// <summary>
/// 绑定类型：1、手机绑定，2、邮箱绑定
/// </summary>
public enum BindingInfoType
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 names neither kind of binding.
    /// </summary>
    PHONE_BIND = 1,
    EMAIL_BIND = 2
}

public enum NoticeType
{
    MESSAGE = 1
}

/// <summary>
/// 提示的级别，错误用红字
/// </summary>
public enum WarningInfoType
{
    WARNING = 1,
    ERROR = 2
}

public enum EnumTipsType
{
    M = 0
}

/// <summary>
/// 提示显示多久后关闭
/// </summary>
public enum EnumTipsCloseType
{
    TIME_SHORT = 0,
    TIME,
    TIME_LONG
}
