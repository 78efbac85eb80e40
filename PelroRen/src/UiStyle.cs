/*
 * Static factories that build a flat button, a transparent label and a text box with the shared
 * font and placement, so pop-up forms can assemble their layouts in code. The three colours match
 * the values FrmWeight writes inline for its OK button, its text and its amount.
 */
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 弹出窗体共用的控件样式（与现有窗体相同的字体和配色）
    /// </summary>
    internal static class UiStyle
    {
        public static readonly Color Green = Color.FromArgb(46, 204, 94);
        public static readonly Color Gray = Color.FromArgb(70, 70, 69);
        public static readonly Color Orange = Color.FromArgb(249, 125, 4);

        /// <summary>
        /// Border, mouse-down and mouse-over colours are all set to backColor, so the flat button
        /// keeps one colour when hovered or pressed.
        /// </summary>
        public static MyButton Button(string name, string text, Color backColor, int x, int y, int width, int height)
        {
            MyButton btn = new MyButton();
            btn.BackColor = backColor;
            btn.Cursor = Cursors.Hand;
            btn.FlatAppearance.BorderColor = backColor;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseDownBackColor = backColor;
            btn.FlatAppearance.MouseOverBackColor = backColor;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            btn.ForeColor = Color.White;
            btn.Location = new Point(x, y);
            btn.Name = name;
            btn.Size = new Size(width, height);
            btn.Text = text;
            btn.UseVisualStyleBackColor = false;
            return btn;
        }

        /// <summary>
        /// Transparent background and middle-left alignment, with the font size and colour chosen
        /// by the caller.
        /// </summary>
        public static Label Label(string name, string text, int x, int y, int width, int height, float fontSize, Color foreColor)
        {
            Label lb = new Label();
            lb.BackColor = Color.Transparent;
            lb.Font = new Font("微软雅黑", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            lb.ForeColor = foreColor;
            lb.Location = new Point(x, y);
            lb.Name = name;
            lb.Size = new Size(width, height);
            lb.Text = text;
            lb.TextAlign = ContentAlignment.MiddleLeft;
            return lb;
        }

        /// <summary>
        /// Width and length limit come from the caller; the height is fixed at 36 and the font at
        /// 22 px.
        /// </summary>
        public static TextBox TextBox(string name, int x, int y, int width, int maxLength)
        {
            TextBox tb = new TextBox();
            tb.Font = new Font("微软雅黑", 22F, FontStyle.Regular, GraphicsUnit.Pixel);
            tb.Location = new Point(x, y);
            tb.MaxLength = maxLength;
            tb.Name = name;
            tb.Size = new Size(width, 36);
            return tb;
        }
    }
}
