/*
 * Dialog that moves a member to a new mobile number once that number is proven by a verification
 * code. Get Code checks for an 11-digit number, asks BasicClass for a code sent to it, and keeps
 * both the code and the number it went to. Save compares the typed code with the kept one locally,
 * then posts the old and new numbers with store and operator fields to the member service. On a
 * 200 result it logs the change and sets DialogResult to OK, after which the caller can read
 * codeMobile as the new number.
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
    /// 修改会员手机号
    /// </summary>
    public class frmUpdateTel : MyFrmBox
    {
        private IContainer components = null;
        private Label label1;
        private Label lbMobile;
        private Label label2;
        private TextBox tbNewMobile;
        private Label label3;
        private TextBox tbCode;
        private MyButton btnGetCode;
        private MyButton btnSave;
        private MyButton btnCancel;
        private string mobile = "";
        private string mbId = "";
        /// <summary>
        /// 会员服务发到新手机号的验证码
        /// </summary>
        private string mobileCode = "";
        /// <summary>
        /// 取得验证码的手机号（修改成功后即新手机号）
        /// </summary>
        public string codeMobile = "";

        public frmUpdateTel(string mbId, string mobile)
        {
            InitializeComponent();
            // The arguments come in the order id then mobile, unlike frmUpdatePwd; null values
            // become empty strings.
            this.mobile = mobile ?? "";
            this.mbId = mbId ?? "";
            lbMobile.Text = this.mobile;
            SetTitle("修改手机号");
        }

        /// <summary>
        /// 向新手机号发送验证码
        /// </summary>
        private void btnGetCode_Click(object sender, EventArgs e)
        {
            string newMobile = tbNewMobile.Text.Trim();
            // long is used rather than int because an 11-digit number such as 12345678901 exceeds
            // int's limit of 2147483647.
            if (newMobile.Length != 11 || !long.TryParse(newMobile, out long mobileNo))
            {
                BasicClass.Instance().ErrorBox("请输入11位新手机号！");
                tbNewMobile.Focus();
                return;
            }
            string resultCode = "", resultDesc = "";
            // "1"：校验新手机号尚未注册会员
            string code = BasicClass.Instance().GetMemberMobileCode(newMobile, "1", mbId, ref resultCode, ref resultDesc);
            // Both a 200 code and a non-empty code are required; a blank resultDesc falls back to
            // a generic message.
            if (resultCode != "200" || string.IsNullOrEmpty(code))
            {
                BasicClass.Instance().ErrorBox(string.IsNullOrEmpty(resultDesc) ? "获取验证码失败！" : resultDesc);
                return;
            }
            // The code and number are kept as a pair: Save accepts the typed code only for the
            // number it was sent to.
            mobileCode = code;
            codeMobile = newMobile;
            BasicClass.Instance().SuccessBox("验证码已发送！");
            tbCode.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string newMobile = tbNewMobile.Text.Trim();
            // If the box was edited after the code was sent, newMobile no longer equals codeMobile
            // and a fresh code is required. This way a code sent to one number cannot confirm
            // another.
            if (string.IsNullOrEmpty(mobileCode) || newMobile != codeMobile)
            {
                BasicClass.Instance().ErrorBox("请先获取新手机号的验证码！");
                return;
            }
            // The code check is a local string comparison after trimming; the request that follows
            // does not carry the code.
            if (tbCode.Text.Trim() != mobileCode)
            {
                BasicClass.Instance().ErrorBox("验证码不正确！");
                tbCode.Focus();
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
                newMobile = newMobile
            });
            string resultStr = "";
            string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberAlterMobile;
            // On transport failure resultStr holds the error text, which is logged and shown. The
            // kept code is still valid for a retry.
            if (!SendDataToCloud.SendPostDataToCloud(url, sendData, ref resultStr, true, 30))
            {
                Log.BugInfo("修改会员手机号失败\r\n", resultStr ?? "");
                BasicClass.Instance().ErrorBox(resultStr);
                return;
            }
            ApiMember_ReciveGetTradeNo result = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(resultStr);
            if (result.resultCode != "200")
            {
                BasicClass.Instance().ErrorBox(result.resultDesc ?? "");
                return;
            }
            // The log entry records both the old and the new number.
            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("将{0}会员的手机号修改为{1}", mobile, newMobile));
            BasicClass.Instance().SuccessBox("修改手机号成功！");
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
        /// Uses the same row loop as the password dialog, then narrows tbCode to 120 pixels. Its
        /// right edge at x=255 leaves room for btnGetCode at x=262 on the third row, y=164.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lbMobile = new Label();
            this.label2 = new Label();
            this.tbNewMobile = new TextBox();
            this.label3 = new Label();
            this.tbCode = new TextBox();
            this.btnGetCode = new MyButton();
            this.btnSave = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3 };
            string[] texts = { "原手机号：", "新手机号：", "验证码：" };
            Control[] inputs = { lbMobile, tbNewMobile, tbCode };
            string[] names = { "lbMobile", "tbNewMobile", "tbCode" };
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
            this.tbNewMobile.MaxLength = 11;
            this.tbCode.MaxLength = 6;
            this.tbCode.Size = new Size(120, 34);
            // 
            // btnGetCode
            // 
            this.btnGetCode.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnGetCode.FlatStyle = FlatStyle.Flat;
            this.btnGetCode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnGetCode.Location = new Point(262, 164);
            this.btnGetCode.Name = "btnGetCode";
            this.btnGetCode.Size = new Size(103, 36);
            this.btnGetCode.Text = "获取验证码";
            this.btnGetCode.Click += new EventHandler(this.btnGetCode_Click);
            this.Controls.Add(this.btnGetCode);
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
            // frmUpdateTel
            // 
            this.ClientSize = new Size(410, 290);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmUpdateTel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
