/*
 * Keeps player data and rename records in static fields shared by all code, and handles name
 * changes through a request and reply pair: the same method sends when isreq is true and parses
 * the server reply when false. A successful rename refreshes the rename board by sending a new
 * list request.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家的状态和改名；其余的玩家系统在stubs/Game中
/// </summary>
public partial class PlayerManager
{
    public static Player player = new Player();
    public static PlayerState playerState = new PlayerState();

    public static bool isQuickLogin = false;
    public static string strLoginAccount = string.Empty;
    public static string strBindingPhone = string.Empty;
    public static string strBindingEmail = string.Empty;
    public static string strQuickLoginAccount = string.Empty;
    public static string strQuickLoginPwd = string.Empty;

    public static Vector3 vectPos;
    public static Vector3 vectDir;

    //更名公告板的记录
    public static List<ModifyNameRecord> lModifyNameRecord = new List<ModifyNameRecord>();

    public static PetManager petManager = new PetManager();
    public static MountManager mountManager = new MountManager();
    public static WingManager wingManager = new WingManager();
    public static RelicDiggerManager relicDiggerManager = new RelicDiggerManager();
    public static MentorshipManager mentorshipManager = new MentorshipManager();

    public class Player
    {
        public int iLevel = 1;
        public int iIngot = 0;
    }

    public class PlayerState
    {
        public bool AutoAttack = false;
    }

    public class ModifyNameRecord
    {
        public string strType;
        public string strOldName;
        public string strNewName;
    }

    public enum EnumPlayerValue
    {
        JinYuanBao = 0
    }

    //mode 1 增加，其他减少
    public void AddOrReducePlayerValue(EnumPlayerValue value, int amount, int mode)
    {
        // Mode 1 adds and anything else subtracts: amount 30 with mode 0 lowers iIngot by 30.
        int change = mode == 1 ? amount : -amount;
        if (value == EnumPlayerValue.JinYuanBao)
        {
            player.iIngot += change;
        }
    }

    public void RequestModifyNameList(bool isreq)
    {
        RequestModifyNameList(isreq, null);
    }

    //isreq为true时请求更名记录，false时读取回包
    public void RequestModifyNameList(bool isreq, Message msg)
    {
        if (isreq)
        {
            Message req = new Message(MessageType.PLAYERMODIFYNAMELIST_SYN - 10000);
            req.Send();
            // Called with the reply type rather than the request type that was sent.
            MessageHandler.EnableSendingStatus(MessageType.PLAYERMODIFYNAMELIST_SYN);
        }
        else
        {
            // A nonzero state leaves the previous records untouched.
            int state = msg.GetShort();
            if (state == 0)
            {
                // Each record is three strings, in the order type, old name, new name.
                int count = msg.GetShort();
                List<ModifyNameRecord> records = new List<ModifyNameRecord>();
                for (int i = 0; i < count; i++)
                {
                    ModifyNameRecord record = new ModifyNameRecord();
                    record.strType = msg.GetString();
                    record.strOldName = msg.GetString();
                    record.strNewName = msg.GetString();
                    records.Add(record);
                }
                // The list is swapped only after every record has parsed, so a short packet that
                // throws midway keeps the old list.
                lModifyNameRecord = records;
            }
        }
    }

    public void ModifyRoleName(bool isreq, string name, Message msg)
    {
        ModifyName(isreq, MessageType.PLAYERMODIFYNAME_SYN, name, msg);
    }

    public void HandleModifyClanName(bool isreq, string name, Message msg)
    {
        ModifyName(isreq, MessageType.PLAYERMODIFYCLANNAME_SYN, name, msg);
    }

    //改名：isreq为true时发送请求（请求号为回包号减10000），false时读取结果，成功后重新请求更名记录
    internal static void ModifyName(bool isreq, int replyType, string name, Message msg)
    {
        if (isreq)
        {
            // Static so GuildManager can reuse it; a reply type of 12345 sends request 2345, and
            // the new name is the only body field.
            Message req = new Message((short)(replyType - 10000));
            req.PutString(name);
            req.Send();
            MessageHandler.EnableSendingStatus(replyType);
        }
        else if (msg.GetShort() == 0)
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "改名成功！", CommonText.textColors[10]));
            // Requests the record list again so the rename board includes the new name.
            Control.playerManager.RequestModifyNameList(true);
        }
        else
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "改名失败！", CommonText.textColors[9]));
        }
    }
}
