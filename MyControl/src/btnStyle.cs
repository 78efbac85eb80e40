/*
 * Draws a tab-like button by painting its Text centred in the client area with the current
 * ForeColor. When the button is selected and IsUseBottomLine is on, it also paints a 3-pixel bar
 * along the bottom edge. DefaultStatus and SelectedStatus set the shared isSelected flag and the
 * colours, then invalidate so that OnPaint redraws in the new state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 选项卡按钮: 文字居中, DefaultStatus为未选中样式, SelectedStatus为选中样式
    /// </summary>
    public class btnStyle : UserControl
    {
        private bool _isUseBottomLine = true;
        private bool isSelected = false;

        public btnStyle()
        {
            this.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            // ResizeRedraw repaints the whole control on resize, so the centred text and the
            // bottom bar follow the new size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Starts unselected, so the colours are set before the first paint.
            this.DefaultStatus();
        }

        /// <summary>
        /// 选中时是否在底部画一条线
        /// </summary>
        public bool IsUseBottomLine
        {
            get { return _isUseBottomLine; }
            set { _isUseBottomLine = value; this.Invalidate(); }
        }

        /// <summary>
        /// 默认(未选中)
        /// </summary>
        public void DefaultStatus()
        {
            isSelected = false;
            this.BackColor = Color.FromArgb(248, 248, 248);
            this.ForeColor = Color.FromArgb(51, 51, 51);
            this.Invalidate();
        }

        /// <summary>
        /// 选中
        /// </summary>
        public void SelectedStatus()
        {
            isSelected = true;
            this.BackColor = Color.White;
            this.ForeColor = Color.FromArgb(25, 202, 186);
            this.Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, format);
                if (isSelected && _isUseBottomLine)
                {
                    // The bar uses the same brush as the text, so it takes the selected fore
                    // colour. For example, a height of 40 gives a bar over pixel rows 37 to 39.
                    e.Graphics.FillRectangle(brush, 0, this.Height - 3, this.Width, 3);
                }
            }
        }
    }
}
