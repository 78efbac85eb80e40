/*
 * Overlays a gray, fill-docked label on the text box that shows a hint while the box is empty.
 * Setting WaterText, calling SetWaterText and every text change all call ShowWater, so the label's
 * visibility is worked out again after each one. Clicking the label moves focus to the box
 * underneath it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 带水印的文本框: 没有输入内容时显示提示文字WaterText
    /// </summary>
    public class WaterTextBox : TextBox
    {
        /// <summary>
        /// 显示水印的标签, 盖在文本框上
        /// </summary>
        private Label lbWater;

        public WaterTextBox()
        {
            lbWater = new Label();
            lbWater.AutoSize = false;
            lbWater.Dock = DockStyle.Fill;
            lbWater.TextAlign = ContentAlignment.MiddleLeft;
            lbWater.ForeColor = Color.Gray;
            // The label copies the box's back colour only once, here, so a later change to the
            // box's BackColor needs WaterBackColor to keep the two matching.
            lbWater.BackColor = this.BackColor;
            lbWater.Cursor = Cursors.IBeam;
            //点水印时把焦点给文本框
            lbWater.MouseDown += new MouseEventHandler(lbWater_MouseDown);
            this.Controls.Add(lbWater);
        }

        void lbWater_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// 水印文字
        /// </summary>
        public string WaterText
        {
            get { return lbWater.Text; }
            set
            {
                lbWater.Text = value;
                this.ShowWater();
            }
        }

        /// <summary>
        /// 水印背景色
        /// </summary>
        public Color WaterBackColor
        {
            get { return lbWater.BackColor; }
            set { lbWater.BackColor = value; }
        }

        /// <summary>
        /// 设置水印文字的颜色
        /// </summary>
        /// <param name="waterColor"></param>
        public void SetWaterText(Color waterColor)
        {
            lbWater.ForeColor = waterColor;
            this.ShowWater();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            this.ShowWater();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 没有输入内容并且有水印文字时才显示水印
        /// </summary>
        private void ShowWater()
        {
            // Both conditions must hold: typed text or an empty hint hides the label. For example,
            // Text "" with WaterText "Name" shows it.
            lbWater.Visible = this.Text.Length == 0 && !string.IsNullOrEmpty(lbWater.Text);
        }
    }
}
