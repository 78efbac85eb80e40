/*
 * Paints a filled coloured block with its short name centred in white, and repaints whenever the
 * name, colour or block width changes. When DishTypeWidth is 0 or less, the block uses the control
 * width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 菜品类别标签: 彩色方块上一个白字(新/推/赠/特/折)
    /// </summary>
    public class DishTypeLable : UserControl
    {
        private string _dishTypeName = "";
        private Color _dishTypeBackColor = Color.Red;
        private int _dishTypeWidth = 0;

        public DishTypeLable()
        {
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            // ResizeRedraw repaints the whole control on resize, so the block follows the new
            // height.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 类别名称(一个字)
        /// </summary>
        public string DishTypeName
        {
            get { return _dishTypeName; }
            set { _dishTypeName = value; this.Invalidate(); }
        }

        /// <summary>
        /// 方块颜色
        /// </summary>
        public Color DishTypeBackColor
        {
            get { return _dishTypeBackColor; }
            set { _dishTypeBackColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 方块宽度, 0为控件宽度
        /// </summary>
        public int DishTypeWidth
        {
            get { return _dishTypeWidth; }
            set { _dishTypeWidth = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With DishTypeWidth 20 on a 60-pixel-wide control, the block spans x 0 to 20 and the
            // text is centred inside it. The other 40 pixels keep the control's own background.
            int width = _dishTypeWidth > 0 ? _dishTypeWidth : this.Width;
            Rectangle rect = new Rectangle(0, 0, width, this.Height);
            using (SolidBrush back = new SolidBrush(_dishTypeBackColor))
            using (StringFormat format = new StringFormat())
            {
                e.Graphics.FillRectangle(back, rect);
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(_dishTypeName, this.Font, Brushes.White, rect, format);
            }
        }
    }
}
