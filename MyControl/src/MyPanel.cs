/*
 * A panel that can draw a border of any colour and width inside its client area. It repaints when
 * any border property changes or the panel is resized.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 可画边框的面板
    /// </summary>
    public class MyPanel : Panel
    {
        private Color _borderColor = Color.Black;
        private int _borderSize = 1;
        private bool _borderVisbile = false;

        public MyPanel()
        {
            //改变大小时重画边框
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 边框宽度
        /// </summary>
        public int BorderSize
        {
            get { return _borderSize; }
            set { _borderSize = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否显示边框
        /// </summary>
        public bool BorderVisbile
        {
            get { return _borderVisbile; }
            set { _borderVisbile = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn unless BorderVisbile is set and BorderSize is positive.
            if (_borderVisbile && _borderSize > 0)
            {
                using (Pen pen = new Pen(_borderColor, _borderSize))
                {
                    //画笔居中于线上, 向内收半个线宽使整条边框落在面板内
                    float half = _borderSize / 2f;
                    // For example, BorderSize 4 on a 200x100 panel draws at (2,2) with size
                    // 196x96. The 4-pixel strokes cover x 0 to 4 and 196 to 200, so the border
                    // stays inside the edges.
                    e.Graphics.DrawRectangle(pen, half, half, this.ClientSize.Width - _borderSize, this.ClientSize.Height - _borderSize);
                }
            }
        }
    }
}
