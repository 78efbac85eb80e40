/*
 * Locks the screen until the current cashier types their login password again. Characters come
 * from the password box or from the on-screen LoginKeyBoard, whose event adds or deletes one
 * character at a time. Pressing Enter and clicking the unlock button run the same check against
 * the password held in BasicClass.Instance().basicInfo. The close button is hidden, and the
 * FormClosing handler cancels every close until a match has set DialogResult to OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 锁屏：输入当前收银员的登录密码才能解锁
    /// </summary>
    public class frmLock : MyFrmBox
    {
        private Label lbUser;
        private TextBox txtPwd;
        private Label lbErrorInfo;
        private MyButton BtnYes;
        private MyControl.LoginKeyBoard loginKeyBoard1;
        private IContainer components = null;

        public frmLock()
        {
            InitializeComponent();
            this.SetTitle("屏幕已锁定");
            this.HideBtnClose();
            this.lbUser.Text = "收银员：" + BasicClass.Instance().basicInfo.name + "（" + BasicClass.Instance().basicInfo.loginUserName + "）";
            // Subscribing here sends each on-screen key press into SetTbKeyValue.
            loginKeyBoard1.keyBoardFormEvent += new MyControl.LoginKeyBoard.KeyBoardFormdelegate(SetTbKeyValue);
        }

        private void SetTbKeyValue(string tbKeyValue, bool ToUpperKeyValue)
        {
            // "btnDel" is the key name for backspace. Any other value is trimmed and appended,
            // upper- or lower-cased according to ToUpperKeyValue.
            if (tbKeyValue.Trim() == "btnDel")
            {
                txtPwd.Text = txtPwd.Text.Length > 0 ? txtPwd.Text.Substring(0, txtPwd.Text.Length - 1) : "";
            }
            else
            {
                txtPwd.Text = txtPwd.Text + (ToUpperKeyValue ? tbKeyValue.ToUpper().Trim() : tbKeyValue.ToLower().Trim());
            }
            txtPwd.Focus();
            // Moving the caret to the end keeps later physical typing after the on-screen input.
            txtPwd.SelectionStart = txtPwd.Text.Length;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            // A null stored password is treated as empty, so in that case an empty box unlocks.
            if (txtPwd.Text != (BasicClass.Instance().basicInfo.userPwd ?? ""))
            {
                lbErrorInfo.Text = "密码错误，解锁失败!";
                txtPwd.Text = "";
                txtPwd.Focus();
                return;
            }
            // Setting DialogResult ends the modal form, and FormClosing then lets the close
            // through.
            this.DialogResult = DialogResult.OK;
        }

        private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter.
            if (e.KeyChar == 13)
            {
                BtnYes_Click(null, null);
            }
        }

        private void frmLock_FormClosing(object sender, FormClosingEventArgs e)
        {
            //只有解锁成功才能关闭
            if (this.DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
            }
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
            this.lbUser = UiStyle.Label("lbUser", "", 70, 70, 800, 34, 22F, UiStyle.Gray);
            this.txtPwd = UiStyle.TextBox("txtPwd", 330, 120, 250, 36);
            this.lbErrorInfo = UiStyle.Label("lbErrorInfo", "", 330, 165, 400, 25, 14F, Color.Red);
            this.BtnYes = UiStyle.Button("BtnYes", "解锁", UiStyle.Green, 600, 116, 100, 46);
            this.loginKeyBoard1 = new MyControl.LoginKeyBoard();
            this.SuspendLayout();
            this.lbUser.TextAlign = ContentAlignment.MiddleCenter;
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.TabIndex = 0;
            this.txtPwd.KeyPress += new KeyPressEventHandler(this.txtPwd_KeyPress);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            // 
            // loginKeyBoard1
            // 
            this.loginKeyBoard1.Location = new Point(70, 200);
            this.loginKeyBoard1.Name = "loginKeyBoard1";
            this.loginKeyBoard1.Size = new Size(800, 305);
            this.loginKeyBoard1.TabIndex = 2;
            // 
            // frmLock
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(930, 530);
            this.Controls.Add(this.lbUser);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.loginKeyBoard1);
            this.Name = "frmLock";
            this.FormClosing += new FormClosingEventHandler(this.frmLock_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
