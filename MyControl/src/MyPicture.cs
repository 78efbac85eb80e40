using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 图片框(可放子控件)
    /// </summary>
    public class MyPicture : PictureBox
    {
    }
}
