/// <summary>
/// 军团改名；其余的军团系统在stubs/Game中
/// </summary>
public partial class GuildManager
{
    public static void ModifyGuildName(bool isreq, string name, Message msg)
    {
        // Uses the same request and reply handling as role and clan renames.
        PlayerManager.ModifyName(isreq, MessageType.GUILD_MODIFYGUILDNAME_SYN, name, msg);
    }
}
