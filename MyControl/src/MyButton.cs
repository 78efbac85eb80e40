/*
 * A flat green button with white text whose constructor sets every look property. Designer
 * settings applied after construction can still override them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 平面按钮: 绿底白字, 14像素微软雅黑, 不可选中(点击不抢走焦点)
    /// </summary>
    public class MyButton : Button
    {
        public MyButton()
            : base()
        {
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(181)))), ((int)(((byte)(45)))));
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            // The border colour matches the background, and BorderSize 0 hides the border anyway.
            // Hover and press both use the same lighter green.
            this.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(181)))), ((int)(((byte)(45)))));
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.White;
            // Setting this to false makes the button paint BackColor instead of the visual-style
            // background.
            this.UseVisualStyleBackColor = false;
            //不可选中, 点击时焦点留在原来的输入框
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        }
    }
}
