/// <summary>
/// 界面数据：id、是否显示、是否有焦点和窗口位置大小
/// </summary>
public class GuiData
{
    public int id;
    public bool isShow;
    /// <summary>
    /// Written only through SetFoucs; IsClickTaken rejects clicks while it is false.
    /// </summary>
    public bool isFocus;
    public int x;
    public int y;
    public int width;
    public int height;
}
