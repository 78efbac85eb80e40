/*
 * Dialog that sets a new six-digit member password through the member service. The caller passes
 * the member's mobile and id, which are shown and sent along. Save checks the two entries locally,
 * then posts them with the store and operator fields from BasicClass. On a 200 result it writes an
 * operation log, stores the password in newPwd and sets DialogResult to OK. Cancel sets Cancel,
 * and any failure leaves the dialog open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// 修改会员密码
    /// </summary>
    public class frmUpdatePwd : MyFrmBox
    {
        private IContainer components = null;
        private Label label1;
        private Label lbMobile;
        private Label label2;
        private TextBox tbPwd;
        private Label label3;
        private TextBox tbPwdAgain;
        private MyButton btnSave;
        private MyButton btnCancel;
        private string mobile = "";
        private string mbId = "";
        /// <summary>
        /// 修改成功后的新密码
        /// </summary>
        public string newPwd = "";

        public frmUpdatePwd(string mobile, string mbId)
        {
            InitializeComponent();
            // Null arguments become empty strings, so lbMobile and the request body never carry
            // null.
            this.mobile = mobile ?? "";
            this.mbId = mbId ?? "";
            lbMobile.Text = this.mobile;
            SetTitle("修改密码");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string pwd = tbPwd.Text.Trim();
            // Accepts exactly six characters that parse as an int: "123456" passes, while "12345"
            // or "12a456" fail. MaxLength 6 on the box keeps longer input out.
            if (pwd.Length != 6 || !int.TryParse(pwd, out int pwdNum))
            {
                BasicClass.Instance().ErrorBox("请输入6位数字密码！");
                tbPwd.Focus();
                return;
            }
            // Both boxes are trimmed the same way, so spaces around a matching password do not
            // count as a mismatch.
            if (pwd != tbPwdAgain.Text.Trim())
            {
                BasicClass.Instance().ErrorBox("两次输入的密码不一致！");
                tbPwdAgain.Focus();
                return;
            }
            string sendData = GetLanvetro8Link.createJsonParams(new
            {
                restId = BasicClass.Instance().basicInfo.restId,
                chainId = BasicClass.Instance().basicInfo.chainId,
                deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                userId = BasicClass.Instance().basicInfo.userId,
                userName = BasicClass.Instance().basicInfo.name,
                mbId = mbId,
                mobile = mobile,
                pwd = pwd
            });
            string resultStr = "";
            string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberAlterPwd;
            // On transport failure resultStr holds the error text, which is both logged and shown.
            if (!SendDataToCloud.SendPostDataToCloud(url, sendData, ref resultStr, true, 30))
            {
                Log.BugInfo("修改会员密码失败\r\n", resultStr ?? "");
                BasicClass.Instance().ErrorBox(resultStr);
                return;
            }
            ApiMember_ReciveGetTradeNo result = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(resultStr);
            // A reply other than "200" shows the service's description and keeps the dialog open.
            if (result.resultCode != "200")
            {
                BasicClass.Instance().ErrorBox(result.resultDesc ?? "");
                return;
            }
            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("修改{0}会员的密码", mobile));
            // newPwd is set only after the service confirms, so the caller can read it once
            // DialogResult is OK.
            newPwd = pwd;
            BasicClass.Instance().SuccessBox("修改密码成功！");
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the three label/input rows in a loop, each 50 pixels below the last. For row
        /// i=2 the label goes at y=68+100=168 and the input at y=65+100=165.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lbMobile = new Label();
            this.label2 = new Label();
            this.tbPwd = new TextBox();
            this.label3 = new Label();
            this.tbPwdAgain = new TextBox();
            this.btnSave = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3 };
            string[] texts = { "手机号：", "新密码：", "确认密码：" };
            Control[] inputs = { lbMobile, tbPwd, tbPwdAgain };
            string[] names = { "lbMobile", "tbPwd", "tbPwdAgain" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
                labels[i].Location = new Point(20, 68 + i * 50);
                labels[i].Name = "label" + (i + 1);
                labels[i].Size = new Size(110, 30);
                labels[i].Text = texts[i];
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                inputs[i].Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point);
                inputs[i].Location = new Point(135, 65 + i * 50);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(230, 34);
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.tbPwd.MaxLength = 6;
            this.tbPwd.PasswordChar = '*';
            this.tbPwdAgain.MaxLength = 6;
            this.tbPwdAgain.PasswordChar = '*';
            // 
            // btnSave
            // 
            this.btnSave.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(215, 225);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 44);
            this.btnSave.Text = "确定";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.Location = new Point(55, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmUpdatePwd
            // 
            this.ClientSize = new Size(410, 290);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmUpdatePwd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
