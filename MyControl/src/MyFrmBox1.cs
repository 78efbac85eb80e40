namespace MyControl
{
    /// <summary>
    /// 弹出框(设置页用), 与MyFrmBox相同: 标题栏+关闭按钮
    /// </summary>
    public class MyFrmBox1 : MyFrmBox
    {
    }
}
