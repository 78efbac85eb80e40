/*
 * A picture box that acts as a button by switching Image to MouseDownImage on press and back to
 * MouseUpImage on release. Text and an optional border are then drawn over whichever image is
 * shown. Setting MouseUpImage also makes it the current image, which is how the idle state first
 * appears. BorderColor, TextAlignment and Text changes all request a repaint, so they show at
 * once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 图片按钮: 按下时显示MouseDownImage, 抬起时显示MouseUpImage, 图片上面画文字
    /// </summary>
    public class ImageButton : PictureBox
    {
        private Image _mouseDownImage;
        private Image _mouseUpImage;
        private Image _clickImage;
        private string _mouseUpImageName;
        private Color _borderColor = Color.Empty;
        private FlatStyle _flatStyle = FlatStyle.Flat;
        /// <summary>
        /// Stored as an int and cast to StringAlignment when painting: 0 is Near, 1 is Center and 2
        /// is Far.
        /// </summary>
        private int _textAlignment = 1;

        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        public Image MouseDownImage
        {
            get { return _mouseDownImage; }
            set { _mouseDownImage = value; }
        }

        /// <summary>
        /// 鼠标抬起时(平时)的图片, 设置后马上显示
        /// </summary>
        public Image MouseUpImage
        {
            get { return _mouseUpImage; }
            set
            {
                _mouseUpImage = value;
                this.Image = value;
            }
        }

        /// <summary>
        /// 点击图片
        /// </summary>
        public Image ClickImage
        {
            get { return _clickImage; }
            set { _clickImage = value; }
        }

        /// <summary>
        /// 抬起图片的名称
        /// </summary>
        public string MouseUpImageName
        {
            get { return _mouseUpImageName; }
            set { _mouseUpImageName = value; }
        }

        /// <summary>
        /// 边框颜色, Color.Empty不画边框
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 按钮样式
        /// </summary>
        public FlatStyle FlatStyle
        {
            get { return _flatStyle; }
            set { _flatStyle = value; }
        }

        /// <summary>
        /// 文字水平对齐: 0靠左, 1居中, 2靠右(StringAlignment的值), 垂直方向总是居中
        /// </summary>
        public int TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; this.Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // Text is drawn only in OnPaint, so a text change has to request a repaint to become
            // visible.
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The image is switched before the base call, so MouseDown handlers already see the
            // pressed image.
            this.Image = _mouseDownImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Restores the idle image from _mouseUpImage, not from whatever Image held before the
            // press.
            this.Image = _mouseUpImage;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // base.OnPaint draws the image first, so the text and then the border are layered on
            // top of it.
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(this.Text))
            {
                using (StringFormat format = new StringFormat())
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    format.Alignment = (StringAlignment)_textAlignment;
                    format.LineAlignment = StringAlignment.Center;
                    pe.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, format);
                }
            }
            // Color.Empty means no border. The one-pixel solid border is drawn last so the text
            // cannot cover it.
            if (_borderColor != Color.Empty)
            {
                ControlPaint.DrawBorder(pe.Graphics, this.ClientRectangle, _borderColor, ButtonBorderStyle.Solid);
            }
        }
    }
}
