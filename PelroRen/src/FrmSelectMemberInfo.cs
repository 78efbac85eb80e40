/*
 * Looks up a member by mobile number or card number. The search button, or Enter in the text box,
 * calls the static FindMember method. It builds a request from the shop's basic info, posts it to
 * the member service and parses the JSON reply. If a member is found and the card is not reported
 * lost, the member is stored in reciveMemberInfo, a summary is shown and OK is enabled. OK returns
 * DialogResult.OK only while a member is held. FindMember can also be called without the form; it
 * reports failure by returning null and setting errorInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen
{
    /// <summary>
    /// 查询会员：按手机号或卡号向会员服务查询，选中后返回 reciveMemberInfo
    /// </summary>
    public class FrmSelectMemberInfo : MyFrmBox
    {
        private Label lbCardNo;
        private TextBox tbCardNo;
        private MyButton btnFind;
        private Label lbErrorInfo;
        private Label lbMemberInfo;
        private MyButton BtnYes;
        private MyButton BtnCancle;
        private IContainer components = null;

        /// <summary>
        /// 查询到的会员
        /// </summary>
        public ApiMember_ReciveMemberInfo reciveMemberInfo = null;

        public FrmSelectMemberInfo()
        {
            InitializeComponent();
            this.SetTitle("查询会员");
        }

        /// <summary>
        /// 按手机号（11位）或卡号查询会员
        /// </summary>
        public static ApiMember_ReciveMemberInfo FindMember(string cardNoOrMobile, ref string errorInfo)
        {
            ApiMember_FindMemberInfo findMemberInfo = new ApiMember_FindMemberInfo();
            findMemberInfo.cardType = null;
            // Length alone decides the lookup: exactly 11 characters is sent as a mobile number
            // with an empty card number. Any other length is sent as a card number, so an
            // 11-character card number would be looked up as a mobile.
            if (cardNoOrMobile.Length == 11)
            {
                findMemberInfo.cardNo = "";
                findMemberInfo.mobile = cardNoOrMobile;
            }
            else
            {
                findMemberInfo.cardNo = cardNoOrMobile;
                findMemberInfo.mobile = "";
            }
            findMemberInfo.chainId = BasicClass.Instance().basicInfo.chainId;
            findMemberInfo.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            findMemberInfo.restId = BasicClass.Instance().basicInfo.restId;
            findMemberInfo.verSeq = 55;
            findMemberInfo.userId = BasicClass.Instance().basicInfo.userId;
            string requstStr = GetLanvetro8Link.createJsonParams(findMemberInfo);
            string responseStr = "";
            // If the post fails, the raw response is logged and the caller gets null with a
            // generic message.
            if (!SendDataToCloud.SendPostDataToCloud(BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberFindInfo, requstStr, ref responseStr, true, 30))
            {
                Log.BugInfo("查询会员信息失败！", responseStr ?? "", "");
                errorInfo = "查询会员信息失败！";
                return null;
            }
            ApiMember_ReciveMemberInfo memberInfo = null;
            // A reply that cannot be parsed is logged and leaves memberInfo null, which the next
            // check turns into the same generic failure.
            try
            {
                memberInfo = JsonConvert.DeserializeObject<ApiMember_ReciveMemberInfo>(responseStr);
            }
            catch (Exception ex)
            {
                Log.BugInfo("查询会员信息失败！\r\n" + responseStr, ex.ToString(), "");
            }
            if (memberInfo == null)
            {
                errorInfo = "查询会员信息失败！";
                return null;
            }
            // Any result code other than "200" passes the service's own resultDesc back as the
            // error text.
            if (memberInfo.resultCode != "200")
            {
                errorInfo = memberInfo.resultDesc;
                return null;
            }
            return memberInfo;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            lbErrorInfo.Text = "";
            lbMemberInfo.Text = "";
            // Clearing the held member and disabling OK first means a failed or empty new search
            // can never confirm the member from an earlier search.
            reciveMemberInfo = null;
            BtnYes.Enabled = false;
            string cardNo = tbCardNo.Text.Trim();
            if (cardNo == "")
            {
                lbErrorInfo.Text = "请输入手机号或卡号!";
                tbCardNo.Focus();
                return;
            }
            string errorInfo = "";
            ApiMember_ReciveMemberInfo memberInfo = FindMember(cardNo, ref errorInfo);
            if (memberInfo == null)
            {
                lbErrorInfo.Text = errorInfo;
                return;
            }
            // A null card status is treated as empty, so it does not count as lost. Only a status
            // equal to the number of CardStatus.LOSS is rejected, and that number is compared as a
            // string.
            if ((memberInfo.cardStatus ?? "") == ((int)EnumClass.CardStatus.LOSS).ToString())
            {
                lbErrorInfo.Text = "此卡已挂失！";
                return;
            }
            reciveMemberInfo = memberInfo;
            // The balance shown is the current balance minus the frozen amount. For example, 100
            // and 30 show as 70. A value that cannot be parsed counts as 0.
            decimal balance = 0, frozen = 0;
            decimal.TryParse(memberInfo.currentBalance, out balance);
            decimal.TryParse(memberInfo.frozenAmount, out frozen);
            lbMemberInfo.Text = string.Format("姓名：{0}\r\n手机：{1}\r\n余额：￥{2}    积分：{3}",
                string.IsNullOrEmpty(memberInfo.name) ? "无姓名" : memberInfo.name, memberInfo.mobile, (balance - frozen).ToString("0.##"), memberInfo.currentIntegral);
            BtnYes.Enabled = true;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            // OK normally stays disabled until a search succeeds, and this check also blocks a
            // call made while no member is held.
            if (reciveMemberInfo == null)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void tbCardNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search, but the key is not marked handled.
            if (e.KeyChar == 13)
            {
                btnFind_Click(null, null);
            }
        }

        private void FrmSelectMemberInfo_Shown(object sender, EventArgs e)
        {
            tbCardNo.Focus();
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
            this.lbCardNo = UiStyle.Label("lbCardNo", "手机/卡号：", 30, 75, 110, 36, 18F, UiStyle.Gray);
            this.tbCardNo = UiStyle.TextBox("tbCardNo", 140, 75, 220, 30);
            this.btnFind = UiStyle.Button("btnFind", "查询", UiStyle.Orange, 370, 71, 90, 44);
            this.lbErrorInfo = UiStyle.Label("lbErrorInfo", "", 140, 118, 320, 25, 14F, Color.Red);
            this.lbMemberInfo = UiStyle.Label("lbMemberInfo", "", 30, 145, 430, 90, 18F, UiStyle.Gray);
            this.BtnYes = UiStyle.Button("BtnYes", "确定", UiStyle.Green, 120, 250, 100, 56);
            this.BtnCancle = UiStyle.Button("BtnCancle", "取消", UiStyle.Gray, 260, 250, 100, 56);
            this.SuspendLayout();
            this.tbCardNo.TabIndex = 0;
            this.tbCardNo.KeyPress += new KeyPressEventHandler(this.tbCardNo_KeyPress);
            this.lbMemberInfo.TextAlign = ContentAlignment.TopLeft;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.BtnYes.Enabled = false;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(490, 330);
            this.Controls.Add(this.lbCardNo);
            this.Controls.Add(this.tbCardNo);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.lbMemberInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Name = "FrmSelectMemberInfo";
            this.Shown += new EventHandler(this.FrmSelectMemberInfo_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
