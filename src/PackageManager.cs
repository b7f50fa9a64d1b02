/// <summary>
/// 背包满时是否自动提炼装备；其余的背包系统在stubs/Game中
/// </summary>
public partial class PackageManager
{
    public static bool isAutoSellPackageEquip = false;
}
