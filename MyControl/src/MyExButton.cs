namespace MyControl
{
    /// <summary>
    /// 键盘按键按钮(LoginKeyBoard), 与MyButton相同: 点击不抢走输入框的焦点
    /// </summary>
    public class MyExButton : MyButton
    {
    }
}
