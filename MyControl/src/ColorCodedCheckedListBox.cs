using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 复选列表框
    /// </summary>
    public class ColorCodedCheckedListBox : CheckedListBox
    {
    }
}
