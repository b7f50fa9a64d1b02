/*
 * Holds the actions a dialog runs when its confirm button is pressed, plus the receiver that the
 * number pad hands its value to. Most of them only change Control.gameStatus, and Control.Update
 * then returns to the login window on its next pass.
 */
using UnityEngine;

/// <summary>
/// 对话框确定后执行的事件
/// </summary>
public interface IShowInfoGUIEvent
{
    void DoEvent();
}

//退出游戏
public class QuitGame : IShowInfoGUIEvent
{
    public void DoEvent()
    {
        Application.Quit();
    }
}

//关闭所有界面，回到登录界面
public class JumpToUserLogin : IShowInfoGUIEvent
{
    public void DoEvent()
    {
        Control.gameStatus = Control.STATUS_LOGO;
    }
}

//注册成功，回到登录界面
public class RegisterSuccessInfo : IShowInfoGUIEvent
{
    public void DoEvent()
    {
        Control.gameStatus = Control.STATUS_LOGO;
    }
}

//断开连接，回到登录界面
public class QuitAccount : IShowInfoGUIEvent
{
    public void DoEvent()
    {
        // Closes the connection before changing state, so the login screen starts disconnected.
        Control.netManager.CloseConnect();
        Control.gameStatus = Control.STATUS_LOGO;
    }
}

//保存账号：1、登录界面的账号，2、快速登录的账号和密码
public class SaveAccountAndPwd : IShowInfoGUIEvent
{
    private int type;
    private string account;
    private string pwd;

    public SaveAccountAndPwd(int type, string account, string pwd)
    {
        this.type = type;
        this.account = account;
        this.pwd = pwd;
    }

    public void DoEvent()
    {
        // Type 1 saves only the account and ignores pwd; type 2 saves both; any other type saves
        // nothing.
        if (type == 1)
        {
            PlayerPrefs.SetString(Config.ACCOUNT_KEY, account);
        }
        else if (type == 2)
        {
            Config.SaveQuickLoginAccountInfo(account, pwd);
        }
    }
}

//确认改名后发送改名请求：1、角色，2、战队，3、军团
public class ModifyNameQuestion : IShowInfoGUIEvent
{
    private int type;
    private string name;

    /// <summary>
    /// Must be called before the dialog confirms; with type left at 0, DoEvent sends nothing.
    /// </summary>
    public void SetData(int type, string name)
    {
        this.type = type;
        this.name = name;
    }

    public void DoEvent()
    {
        if (type == 1)
        {
            // Passes null for the message because the request branch of ModifyName never reads it.
            Control.playerManager.ModifyRoleName(true, name, null);
        }
        else if (type == 2)
        {
            Control.playerManager.HandleModifyClanName(true, name, null);
        }
        else if (type == 3)
        {
            GuildManager.ModifyGuildName(true, name, null);
        }
    }
}

//数字键盘确定后设置自动用药的百分比：1、生命值，2、魔法值
public class InputAutoUseDrug
{
    private int type;

    public void SetType(int type)
    {
        this.type = type;
    }

    /// <summary>
    /// Called by NumberPadGUI only after a confirmed, non-empty entry, so number is 0 to 99; type 0
    /// changes nothing.
    /// </summary>
    public void SetNumber(int number)
    {
        if (type == 1)
        {
            Config.AUTOFIGHT_PLAYER_HP = number;
        }
        else if (type == 2)
        {
            Config.AUTOFIGHT_PLAYER_MP = number;
        }
    }
}
