/*
 * Static input checks for account, password, phone number, e-mail and role name, each returning
 * false for null, plus a password-field wrapper and a formatter that turns seconds into hours,
 * minutes and seconds.
 */
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// 输入检查等工具
/// </summary>
public class Utils
{
    //账号：6-12位英文和数字
    public static bool CheckUserName(string username)
    {
        // ^ and $ make the whole string match: abc123 passes, while abc12 (5 characters) and
        // abc_123 fail.
        return username != null && Regex.IsMatch(username, "^[A-Za-z0-9]{6,12}$");
    }

    //密码：6-12位英文和数字
    public static bool CheckPassword(string password)
    {
        return password != null && Regex.IsMatch(password, "^[A-Za-z0-9]{6,12}$");
    }

    //再次输入的密码：不为空且与密码一致
    public static bool CheckSecondPassword(string first, string second)
    {
        // Compares only against first; first itself is checked by CheckPassword.
        return !string.IsNullOrEmpty(second) && second == first;
    }

    //手机号码：11位纯数字
    public static bool CheckPhonenum(string phonenum)
    {
        return phonenum != null && Regex.IsMatch(phonenum, "^[0-9]{11}$");
    }

    //邮箱：名字@域名.后缀
    public static bool CheckEamil(string email)
    {
        return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");
    }

    //名称：2-12个字，只能是中文、英文和数字，其他都是非法字符
    public static bool CheckRoleName(string name)
    {
        return name != null && Regex.IsMatch(name, "^[A-Za-z0-9\u4e00-\u9fa5]{2,12}$");
    }

    public static string GUIPasswordField(Rect rect, string password, char maskChar, int maxLength, GUIStyle style)
    {
        return GUI.PasswordField(rect, password, maskChar, maxLength, style);
    }

    //秒数转为X小时X分X秒
    public static string TimeFormateToSMHch(int seconds)
    {
        // Integer division: 3725 gives 1小时2分5秒; hours are not wrapped at 24, and a negative count
        // gives negative parts.
        return (seconds / 3600) + "小时" + (seconds % 3600 / 60) + "分" + (seconds % 60) + "秒";
    }
}
