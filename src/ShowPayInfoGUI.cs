/// <summary>
/// 支付信息对话框
/// </summary>
public class ShowPayInfoGUI : ShowInfoGUI
{
    public ShowPayInfoGUI(string text) : base(false, text)
    {
    }
}
