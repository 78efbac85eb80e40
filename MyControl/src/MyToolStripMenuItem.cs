/*
 * A menu item that carries an assist unit and a dish button for click handlers, and paints itself.
 * The background comes from the owning menu, or the highlight colour when selected, and Tag is
 * drawn as white text, left-aligned and vertically centred.
 */
using System.Drawing;
using System.Windows.Forms;
using MyModel;

namespace MyControl
{
    /// <summary>
    /// 菜品辅助单位菜单项: 带着单位和菜品按钮; 显示的文字是Tag(单位名称+价格), Text只占宽度
    /// </summary>
    public class MyToolStripMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// 辅助单位
        /// </summary>
        public CmDishAssist cmDishAssist;

        /// <summary>
        /// 弹出菜单的菜品按钮
        /// </summary>
        public DishesButton dishesButton;

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(Point.Empty, this.Size);
            Color backColor = this.Owner != null ? this.Owner.BackColor : this.BackColor;
            using (SolidBrush back = new SolidBrush(this.Selected ? SystemColors.Highlight : backColor))
            {
                e.Graphics.FillRectangle(back, rect);
            }
            // Adding "" turns a null Tag into an empty string; Text is never drawn.
            TextRenderer.DrawText(e.Graphics, this.Tag + "", this.Font, rect, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
