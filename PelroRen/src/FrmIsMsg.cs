/*
 * Confirmation box that shows the given text and returns OK or Cancel from its two buttons,
 * closing itself either way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen
{
    /// <summary>
    /// 确认窗口：“确定”返回 OK，“取消”返回 Cancel
    /// </summary>
    public class FrmIsMsg : Form
    {
        private Label lbInfo;
        private MyControl.MyButton btnOK;
        private MyControl.MyButton btnCancel;
        private IContainer components = null;

        public FrmIsMsg(string msgInfo)
        {
            this.InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            this.lbInfo.Text = msgInfo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off and no key handler is wired, so the box closes only through its two
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbInfo = new Label();
            this.btnOK = new MyControl.MyButton();
            this.btnCancel = new MyControl.MyButton();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = Color.White;
            this.lbInfo.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.FromArgb(70, 70, 69);
            this.lbInfo.Location = new Point(3, 3);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(434, 150);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(46, 204, 94);
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(105, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 46);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(70, 70, 69);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(235, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 46);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmIsMsg
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(440, 220);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmIsMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "确认";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
