/*
 * Asks for a member's password and compares it with the one passed to the constructor. A match
 * returns OK, while Cancel or Escape returns Cancel. Enter and Escape in the text box reuse the
 * button handlers. A wrong entry clears the box and shows a message, leaving the dialog open for
 * another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 会员密码验证：输入的密码与会员信息中的密码一致时返回 OK
    /// </summary>
    public class frmMemberPwd : MyFrmBox
    {
        private IContainer components = null;
        private Label label1;
        private Label lbInfo;
        private TextBox tbPwd;
        private MyButton btnOK;
        private MyButton btnCancel;
        /// <summary>
        /// 会员密码
        /// </summary>
        private string pwd = "";

        public frmMemberPwd(string pwd)
        {
            InitializeComponent();
            // Null is stored as empty, so a member without a password is accepted with an empty
            // entry. The comparison is exact and case-sensitive.
            this.pwd = pwd ?? "";
            SetTitle("会员密码");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbPwd.Text == pwd)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            lbInfo.Text = "密码错误，请重新输入！";
            tbPwd.Text = "";
            tbPwd.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void tbPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus is set once the form is shown, so typing goes straight into the password box.
            tbPwd.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lbInfo = new Label();
            this.tbPwd = new TextBox();
            this.btnOK = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(30, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 30);
            this.label1.Text = "会员密码：";
            // 
            // tbPwd
            // 
            this.tbPwd.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point);
            this.tbPwd.Location = new Point(130, 66);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.PasswordChar = '*';
            this.tbPwd.Size = new Size(220, 34);
            this.tbPwd.KeyDown += new KeyEventHandler(this.tbPwd_KeyDown);
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.Red;
            this.lbInfo.Location = new Point(130, 106);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(220, 24);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(210, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 44);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.Location = new Point(50, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmMemberPwd
            // 
            this.ClientSize = new Size(400, 210);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPwd);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmMemberPwd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
