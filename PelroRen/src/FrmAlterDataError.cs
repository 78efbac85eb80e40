/*
 * Error box that shows the given message in red and closes with OK from its button, Enter or
 * Escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen
{
    /// <summary>
    /// 数据更新失败窗口：显示错误信息，点“确定”关闭
    /// </summary>
    public class FrmAlterDataError : Form
    {
        private Label lbInfo;
        private MyControl.MyButton btnOK;
        private IContainer components = null;

        public FrmAlterDataError(string errorInfo)
        {
            this.InitializeComponent();
            // This is a static setting, so it applies to every control in the process, not only
            // this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.lbInfo.Text = errorInfo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FrmAlterDataError_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                // Passes a null sender and null args; btnOK_Click uses neither. The form sees
                // these keys before the focused button because KeyPreview is set to true in
                // InitializeComponent.
                btnOK_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbInfo = new Label();
            this.btnOK = new MyControl.MyButton();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = Color.White;
            this.lbInfo.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.Red;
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
            this.btnOK.Location = new Point(170, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 46);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // FrmAlterDataError
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(440, 220);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmAlterDataError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据更新";
            this.TopMost = true;
            this.KeyDown += new KeyEventHandler(this.FrmAlterDataError_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
