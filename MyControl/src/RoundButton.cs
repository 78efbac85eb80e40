/*
 * A button that clips itself to a rounded rectangle and paints a vertical gradient with its text
 * on top. SetRoundRegion rebuilds the clip Region whenever Radius or the size changes. OnPaint
 * does not call the base method, so it replaces the Button's own drawing entirely. Changing the
 * gradient colours or text alignment only triggers a repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 圆角按钮: 圆角矩形内从BeginColor到EndColor竖向渐变, 上面画文字
    /// </summary>
    public class RoundButton : Button
    {
        private int _radius = 16;
        private Color _beginColor = Color.White;
        private Color _endColor = Color.White;
        private int _textAlignment = 1;

        /// <summary>
        /// 圆角半径
        /// </summary>
        public int Radius
        {
            get { return _radius; }
            set { _radius = value; this.SetRoundRegion(); this.Invalidate(); }
        }

        /// <summary>
        /// 渐变开始颜色(上)
        /// </summary>
        public Color BeginColor
        {
            get { return _beginColor; }
            set { _beginColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 渐变结束颜色(下)
        /// </summary>
        public Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 文字水平对齐: 0靠左, 1居中, 2靠右(StringAlignment的值), 垂直方向总是居中
        /// </summary>
        public int TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; this.Invalidate(); }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            this.SetRoundRegion();
        }

        /// <summary>
        /// 控件区域设为圆角矩形, 圆角外面露出父控件
        /// </summary>
        private void SetRoundRegion()
        {
            // The corner diameter is capped by the shorter side. Radius 16 on a 100x40 button
            // gives d 32, while Radius 30 gives d 40, which makes the ends full semicircles.
            int d = System.Math.Min(_radius * 2, System.Math.Min(this.Width, this.Height));
            if (d <= 0)
            {
                // A zero radius or an empty size removes the clipping and leaves a plain
                // rectangle.
                this.Region = null;
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                // Adds four quarter arcs clockwise from the top-left corner; CloseFigure joins
                // them with straight edges.
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(this.Width - d, 0, d, d, 270, 90);
                path.AddArc(this.Width - d, this.Height - d, d, d, 0, 90);
                path.AddArc(0, this.Height - d, d, d, 90, 90);
                path.CloseFigure();
                this.Region = new Region(path);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // A linear gradient brush cannot be built on a rectangle with zero width or height, so
            // painting is skipped.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, _beginColor, _endColor, LinearGradientMode.Vertical))
            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
            {
                g.FillRectangle(brush, rect);
                // The values 0, 1 and 2 map to Near, Center and Far.
                format.Alignment = (StringAlignment)_textAlignment;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(this.Text, this.Font, textBrush, rect, format);
            }
        }
    }
}
