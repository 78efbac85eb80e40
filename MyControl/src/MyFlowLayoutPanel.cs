using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 流式布局面板
    /// </summary>
    public class MyFlowLayoutPanel : FlowLayoutPanel
    {
    }
}
