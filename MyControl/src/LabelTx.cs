/*
 * A label that paints its own text line by line. GetLines splits Text at line breaks and wraps
 * each paragraph character by character to the client width. OnPaint then draws each line at a
 * fixed step of the font height plus LineDistance. base.OnPaint is not called, so the Label's own
 * text drawing, alignment and padding do not apply.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 可设置行间距的标签: 文字按控件宽度自动换行, 行与行之间多空LineDistance像素
    /// </summary>
    public class LabelTx : Label
    {
        private int _lineDistance = 0;

        public LabelTx(IContainer container)
        {
            // Registers with the container so the label is disposed together with it.
            container.Add(this);
        }

        /// <summary>
        /// 行间距(像素)
        /// </summary>
        public int LineDistance
        {
            get { return _lineDistance; }
            set { _lineDistance = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // For example, Font.Height 20 and LineDistance 6 place the lines at y 0, 26 and 52.
            int lineHeight = this.Font.Height + _lineDistance;
            int y = 0;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                foreach (string line in this.GetLines(g))
                {
                    g.DrawString(line, this.Font, brush, 0, y);
                    y += lineHeight;
                }
            }
        }

        /// <summary>
        /// 按换行符和控件宽度把文字分成行
        /// </summary>
        private List<string> GetLines(Graphics g)
        {
            List<string> lines = new List<string>();
            string text = (this.Text ?? "").Replace("\r\n", "\n");
            foreach (string paragraph in text.Split('\n'))
            {
                StringBuilder line = new StringBuilder();
                foreach (char c in paragraph)
                {
                    // The line.Length > 0 test keeps at least one character per line, so a
                    // character wider than the control still moves on. An empty paragraph gives an
                    // empty line, so blank lines are kept.
                    if (line.Length > 0 && g.MeasureString(line.ToString() + c, this.Font).Width > this.ClientSize.Width)
                    {
                        lines.Add(line.ToString());
                        line.Length = 0;
                    }
                    line.Append(c);
                }
                lines.Add(line.ToString());
            }
            return lines;
        }
    }
}
