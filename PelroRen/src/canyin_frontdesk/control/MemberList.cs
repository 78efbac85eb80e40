/*
 * Looks up a member by phone or card number, shows the card details, and reports the result
 * through MemberInfoFormEvent. Pressing Enter in the text box or clicking the button runs
 * btnFind_Eat_Click, which calls FrmSelectMemberInfo.FindMember. A hit is stored in
 * reciveGetMemberInfo and rendered by FillMemberInfo, while a miss blanks the details. Init,
 * FillMemberInfo and each lookup that reaches FindMember raise the event, passing null and false
 * when no member is held, so the member page learns of each change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// 会员信息：按手机号或卡号查询会员并显示会员卡信息，查询结果通过 MemberInfoFormEvent 通知会员页面
    /// </summary>
    public class MemberList : UserControl
    {
        /// <summary>
        /// Handlers receive the member, or null, and whether its card class allows points to be
        /// earned.
        /// </summary>
        public delegate void ReciveMemberInfodelegate(ApiMember_ReciveMemberInfo memberInfo, bool canIntegralFlag);
        /// <summary>
        /// 会员信息变化事件
        /// </summary>
        public event ReciveMemberInfodelegate MemberInfoFormEvent;

        /// <summary>
        /// 手机号或卡号
        /// </summary>
        public TextBox tbCardNo;
        private Label lbCardNo;
        private MyButton btnFind;
        private Label lbErrorInfo;
        private Label lbMemberInfo;
        private IContainer components = null;

        /// <summary>
        /// 当前会员
        /// </summary>
        public ApiMember_ReciveMemberInfo reciveGetMemberInfo = null;
        /// <summary>
        /// These three strings are set from the current member by FillMemberInfo and emptied by
        /// Init.
        /// </summary>
        public string strMbId = "";
        public string strTel = "";
        public string strCardNo = "";

        public MemberList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清空会员信息
        /// </summary>
        public void Init()
        {
            tbCardNo.Text = "";
            lbErrorInfo.Text = "";
            lbMemberInfo.Text = "";
            reciveGetMemberInfo = null;
            strMbId = "";
            strTel = "";
            strCardNo = "";
            // The null check is needed because the event is null while nothing has subscribed.
            if (MemberInfoFormEvent != null)
            {
                MemberInfoFormEvent(null, false);
            }
        }

        /// <summary>
        /// 显示 reciveGetMemberInfo 的会员信息
        /// </summary>
        public void FillMemberInfo()
        {
            ApiMember_ReciveMemberInfo info = reciveGetMemberInfo;
            if (info == null)
            {
                // With no member, Init runs instead. It also empties the input box and raises the
                // event with null.
                Init();
                return;
            }
            strMbId = info.mbId ?? "";
            strTel = info.mobile ?? "";
            strCardNo = info.cardNo ?? "";
            decimal balance = 0, frozen = 0;
            // A balance or frozen amount that cannot be parsed stays 0.
            decimal.TryParse(info.currentBalance, out balance);
            decimal.TryParse(info.frozenAmount, out frozen);
            string cardClassName = info.memberCardClass != null ? info.memberCardClass.name : "";
            string cardStatus = "";
            int status = 0;
            // The card status text is shown only when cardStatus is numeric and names a defined
            // CardStatus value, otherwise it is left blank.
            if (int.TryParse(info.cardStatus, out status) && Enum.IsDefined(typeof(EnumClass.CardStatus), status))
            {
                cardStatus = EnumDescriptionClass.GetDescription((EnumClass.CardStatus)status);
            }
            // The balance shown is current minus frozen: 120 current with 20 frozen shows
            // "￥100（冻结：￥20）". The card number is shown only when isPhysicalCard is "1".
            lbMemberInfo.Text = string.Format("姓名：{0}\r\n手机：{1}\r\n卡号：{2}\r\n卡类型：{3}\r\n余额：￥{4}（冻结：￥{5}）\r\n积分：{6}\r\n卡状态：{7}\r\n开卡时间：{8}",
                string.IsNullOrEmpty(info.name) ? "无姓名" : info.name, info.mobile, (info.isPhysicalCard ?? "") == "1" ? info.cardNo : "暂无实体卡",
                cardClassName, (balance - frozen).ToString("0.##"), frozen.ToString("0.##"), info.currentIntegral, cardStatus, info.cardIssueTime);
            // Points are allowed only when the card class exists and its isCanIntegral is "1".
            bool canIntegral = info.memberCardClass != null && (info.memberCardClass.isCanIntegral ?? "") == "1";
            if (MemberInfoFormEvent != null)
            {
                MemberInfoFormEvent(info, canIntegral);
            }
        }

        /// <summary>
        /// 查询会员
        /// </summary>
        public void btnFind_Eat_Click(object sender, EventArgs e)
        {
            lbErrorInfo.Text = "";
            string cardNo = tbCardNo.Text.Trim();
            // Empty input stops here before any lookup, without raising the event or dropping the
            // member already held.
            if (cardNo == "")
            {
                lbErrorInfo.Text = "请输入手机号或卡号!";
                tbCardNo.Focus();
                return;
            }
            string errorInfo = "";
            ApiMember_ReciveMemberInfo memberInfo = FrmSelectMemberInfo.FindMember(cardNo, ref errorInfo);
            if (memberInfo == null)
            {
                // errorInfo is filled by FindMember through ref and shown as it is.
                lbErrorInfo.Text = errorInfo;
                lbMemberInfo.Text = "";
                reciveGetMemberInfo = null;
                if (MemberInfoFormEvent != null)
                {
                    MemberInfoFormEvent(null, false);
                }
                return;
            }
            reciveGetMemberInfo = memberInfo;
            FillMemberInfo();
        }

        private void tbCardNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, and it runs the same lookup as the button.
            if (e.KeyChar == 13)
            {
                btnFind_Eat_Click(null, null);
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
            this.lbCardNo = PelroRen.UiStyle.Label("lbCardNo", "手机/卡号：", 20, 20, 110, 36, 18F, PelroRen.UiStyle.Gray);
            this.tbCardNo = PelroRen.UiStyle.TextBox("tbCardNo", 130, 20, 260, 30);
            this.btnFind = PelroRen.UiStyle.Button("btnFind", "查询", PelroRen.UiStyle.Orange, 400, 16, 100, 44);
            this.lbErrorInfo = PelroRen.UiStyle.Label("lbErrorInfo", "", 130, 62, 500, 25, 14F, Color.Red);
            this.lbMemberInfo = PelroRen.UiStyle.Label("lbMemberInfo", "", 20, 95, 700, 300, 20F, PelroRen.UiStyle.Gray);
            this.SuspendLayout();
            this.tbCardNo.KeyPress += new KeyPressEventHandler(this.tbCardNo_KeyPress);
            this.btnFind.Click += new EventHandler(this.btnFind_Eat_Click);
            this.lbMemberInfo.TextAlign = ContentAlignment.TopLeft;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbCardNo);
            this.Controls.Add(this.tbCardNo);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.lbMemberInfo);
            this.Name = "MemberList";
            this.Size = new Size(758, 720);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
