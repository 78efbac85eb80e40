/*
 * Hosts the member desk as a user control with three tabs that share one screen area: member
 * lookup with its action buttons, card opening, and the store's recharge records for the day. The
 * embedded member list raises an event after each lookup, and SetMemberInfoValue uses it to enable
 * or grey out the action buttons from the member found and their card status. Each action button
 * opens a modal dialog built from the member list's current member fields. When a dialog returns
 * OK, most handlers re-run the list's lookup so the shown data and button states refresh.
 */
using MyCommon;
using MyModel;
using MyResources;
using System;
using System.Drawing;
using System.Windows.Forms;
using PelroRen.canyin_frontdesk.control;

namespace PelroRen.canyin_frontdesk
{
    public partial class frmMember : UserControl
    {
        /// <summary>
        /// Handle creation is made tolerant of failure: exceptions from the base call are
        /// swallowed, and if no handle exists afterwards a RecreateHandle is tried, also with
        /// exceptions swallowed. If both attempts fail, the control stays without a handle and
        /// nothing is thrown to the caller.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!IsHandleCreated)
            {
                try
                {
                    base.CreateHandle();
                }
                catch { }
                finally
                {
                    if (!IsHandleCreated)
                    {
                        try
                        {
                            this.RecreateHandle();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Last member passed in by the list's event or set from outside. Null means no member is
        /// selected, which disables every action button.
        /// </summary>
        public MyModel.ApiMember_ReciveMemberInfo reciveMemberInfo = null;
        /// <summary>
        /// Passed unchanged to the recharge dialog. It is refreshed together with the member on
        /// each lookup event.
        /// </summary>
        public bool isCanIntegralFlag = false;
        /// <summary>
        /// Selected tab. It starts on Member, and SetBillTab reads it to decide which panel to
        /// show.
        /// </summary>
        MyCommon.EnumClass.MemberTabEnum billType = MyCommon.EnumClass.MemberTabEnum.Member;
        /// <summary>
        /// Card status text of the current member, compared against the LOSS status to gate most
        /// actions. The loss/unlock dialog overwrites it with the status it returns.
        /// </summary>
        string strCardStatusLossRep = string.Empty;

        public frmMember()
        {
            InitializeComponent();

            // Member starts as the active tab (Member_tab2), and the other two tabs use the
            // inactive image Member_tab1.
            btnMember.BackColor = Color.Transparent;
            btnMember.MouseDownImage = MyResources.ImageResources.Member_tab2;
            btnMember.MouseUpImage = MyResources.ImageResources.Member_tab2;

            btnCardOpen.BackColor = Color.Transparent;
            btnCardOpen.MouseDownImage = MyResources.ImageResources.Member_tab1; ;
            btnCardOpen.MouseUpImage = MyResources.ImageResources.Member_tab1;

            btnCZInfo.BackColor = Color.Transparent;
            btnCZInfo.MouseDownImage = MyResources.ImageResources.Member_tab1;  ;
            btnCZInfo.MouseUpImage = MyResources.ImageResources.Member_tab1;

            btnExchange.BackColor = Color.Transparent;
            btnExchange.MouseDownImage = MyResources.ImageResources.btnCard;  ;
            btnExchange.MouseUpImage = MyResources.ImageResources.btnCard;

            btnRechargeRecord.BackColor = Color.Transparent;
            btnRechargeRecord.MouseDownImage = MyResources.ImageResources.btnCard;  ;
            btnRechargeRecord.MouseUpImage = MyResources.ImageResources.btnCard;

            btnCoupon.BackColor = Color.Transparent;
            btnCoupon.MouseDownImage = MyResources.ImageResources.btnCard; ;
            btnCoupon.MouseUpImage = MyResources.ImageResources.btnCard;

            btnFrozen.BackColor = Color.Transparent;
            btnFrozen.MouseDownImage = MyResources.ImageResources.btnCard;
            btnFrozen.MouseUpImage = MyResources.ImageResources.btnCard;

            btnRecharge.BackColor = Color.Transparent;
            btnRecharge.MouseDownImage = MyResources.ImageResources.btnCard; ;
            btnRecharge.MouseUpImage = MyResources.ImageResources.btnCard;

            btnUpdatePwd.BackColor = Color.Transparent;
            btnUpdatePwd.MouseDownImage = MyResources.ImageResources.btnCard;
            btnUpdatePwd.MouseUpImage = MyResources.ImageResources.btnCard;

            btnFillCard.BackColor = Color.Transparent;
            btnFillCard.MouseDownImage = MyResources.ImageResources.btnCard; ;
            btnFillCard.MouseUpImage = MyResources.ImageResources.btnCard;

            btnHand.BackColor = Color.Transparent;
            btnHand.MouseDownImage = MyResources.ImageResources.btnCard; ;
            btnHand.MouseUpImage = MyResources.ImageResources.btnCard;

            btnHand.BackColor = Color.Transparent;
            btnHand.MouseDownImage = MyResources.ImageResources.btnCard;
            btnHand.MouseUpImage = MyResources.ImageResources.btnCard;

            btnUpdateTel.BackColor = Color.Transparent;
            btnUpdateTel.MouseDownImage = MyResources.ImageResources.btnCard;
            btnUpdateTel.MouseUpImage = MyResources.ImageResources.btnCard;

            // reciveMemberInfo is still null at this point, so this call starts every member
            // action button disabled with the greyed btnCard1 image.
            SetMemberInfoValue(reciveMemberInfo, isCanIntegralFlag);

            // Each lookup result from the member list comes back through this handler, which keeps
            // the buttons in step with the member shown.
            memberList1.MemberInfoFormEvent += new PelroRen.canyin_frontdesk.control.MemberList.ReciveMemberInfodelegate(SetMemberInfoValue);
        }

        /// <summary>
        /// A button is enabled only when its action is possible, and enabled buttons show btnCard
        /// while disabled ones show btnCard1. Most actions need a member whose cardStatus text
        /// differs from the LOSS status's integer value as text. Fill card and loss/unlock need
        /// only a non-null member, so a lost card can still be reissued or unlocked.
        /// </summary>
        private void SetMemberInfoValue(MyModel.ApiMember_ReciveMemberInfo memberInfo, bool canIntegralFlag)
        {
            this.reciveMemberInfo = memberInfo;
            // A null member yields an empty status string. An empty string never equals the LOSS
            // text, but the null check in the next rule still disables those buttons.
            this.strCardStatusLossRep = memberInfo != null ? memberInfo.cardStatus : "";

            btnRecharge.Enabled = (memberInfo != null && strCardStatusLossRep != ((int)MyCommon.EnumClass.CardStatus.LOSS).ToString());
            isCanIntegralFlag = canIntegralFlag;

            btnUpdatePwd.Enabled = btnRecharge.Enabled;
            btnFillCard.Enabled = memberInfo == null ? false : true;
            btnHand.Enabled = memberInfo == null ? false : true;
            btnUpdateTel.Enabled = btnRecharge.Enabled;
            btnCoupon.Enabled = btnRecharge.Enabled;

            this.btnRecharge.Image = (memberInfo != null && strCardStatusLossRep != ((int)MyCommon.EnumClass.CardStatus.LOSS).ToString()) ? MyResources.ImageResources.btnCard : MyResources.ImageResources.btnCard1;
            this.btnUpdatePwd.Image = this.btnRecharge.Image;
            this.btnFillCard.Image = memberInfo == null ? MyResources.ImageResources.btnCard1 : MyResources.ImageResources.btnCard;
            this.btnHand.Image = memberInfo == null ? MyResources.ImageResources.btnCard1 : MyResources.ImageResources.btnCard;
            this.btnUpdateTel.Image = this.btnRecharge.Image;
            // This overrides the assignment made a few lines earlier, so coupons end up following
            // fill card: enabled for any member, even one whose card is reported lost.
            this.btnCoupon.Enabled = this.btnFillCard.Enabled;
            this.btnCoupon.Image = this.btnFillCard.Image;
            this.btnFrozen.Enabled = this.btnRecharge.Enabled;
            this.btnFrozen.Image = this.btnRecharge.Image;
            this.btnExchange.Enabled = this.btnRecharge.Enabled;
            this.btnExchange.Image = this.btnRecharge.Image;
            this.btnRechargeRecord.Enabled = this.btnRecharge.Enabled;
            this.btnRechargeRecord.Image = this.btnRecharge.Image;
        }

        /// <summary>
        /// The three panels are placed over the same area, so exactly one is made visible per case.
        /// The active tab gets the Member_tab2 image and the others get Member_tab1.
        /// </summary>
        private void SetBillTab()
        {
            switch (billType)
            {
                case MyCommon.EnumClass.MemberTabEnum.Member:
                    this.btnMember.MouseDownImage = MyResources.ImageResources.Member_tab2;
                    this.btnMember.MouseUpImage = MyResources.ImageResources.Member_tab2;
                    this.btnCardOpen.MouseDownImage = MyResources.ImageResources.Member_tab1;
                    this.btnCardOpen.MouseUpImage = MyResources.ImageResources.Member_tab1;
                    this.btnCZInfo.MouseDownImage = MyResources.ImageResources.Member_tab1;
                    this.btnCZInfo.MouseUpImage = MyResources.ImageResources.Member_tab1;

                    this.cardOpen.Visible = false;
                    this.dayRecPay1.Visible = false;
                    this.pnlMemberInfo.Visible = true;
                    break;
                case MyCommon.EnumClass.MemberTabEnum.CardOpen:
                    this.btnMember.MouseDownImage = MyResources.ImageResources.Member_tab1;
                    this.btnMember.MouseUpImage = MyResources.ImageResources.Member_tab1;
                    this.btnCardOpen.MouseDownImage = MyResources.ImageResources.Member_tab2;
                    this.btnCardOpen.MouseUpImage = MyResources.ImageResources.Member_tab2;
                    this.btnCZInfo.MouseDownImage = MyResources.ImageResources.Member_tab1;
                    this.btnCZInfo.MouseUpImage = MyResources.ImageResources.Member_tab1;

                    // Card opening is re-initialised every time its tab is selected, not only the
                    // first time.
                    this.cardOpen.Init();
                    this.cardOpen.Visible = true;
                    this.dayRecPay1.Visible = false;
                    this.pnlMemberInfo.Visible = false;
                    break;
                case MyCommon.EnumClass.MemberTabEnum.CZInfo:
                    this.btnMember.MouseDownImage = MyResources.ImageResources.Member_tab1;
                    this.btnMember.MouseUpImage = MyResources.ImageResources.Member_tab1;
                    this.btnCardOpen.MouseDownImage = MyResources.ImageResources.Member_tab1;
                    this.btnCardOpen.MouseUpImage = MyResources.ImageResources.Member_tab1;
                    this.btnCZInfo.MouseDownImage = MyResources.ImageResources.Member_tab2;
                    this.btnCZInfo.MouseUpImage = MyResources.ImageResources.Member_tab2;

                    // The day's recharge data is reloaded on every switch to this tab, passing an
                    // empty string argument.
                    dayRecPay1.InitData("");

                    this.cardOpen.Visible = false;
                    this.dayRecPay1.Visible = true;
                    this.pnlMemberInfo.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Always returns to the Member tab before loading, whichever tab was showing.
            btnMember_Click(null, null);

            // Without a member, the list is reset and the buttons are disabled. With a member, the
            // stored member is handed to the list, the member's mobile is put in the search box,
            // and the list fills its display from that member.
            if (reciveMemberInfo == null)
            {
                memberList1.Init();
                SetMemberInfoValue(reciveMemberInfo, isCanIntegralFlag);
            }
            else
            {
                memberList1.reciveGetMemberInfo = reciveMemberInfo;
                memberList1.tbCardNo.Text = reciveMemberInfo.mobile;
                memberList1.FillMemberInfo();
            }
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            billType = MyCommon.EnumClass.MemberTabEnum.Member;
            SetBillTab();
        }

        private void btnCardOpen_Click(object sender, EventArgs e)
        {
            billType = MyCommon.EnumClass.MemberTabEnum.CardOpen;
            SetBillTab();
        }

        private void btnCZInfo_Click(object sender, EventArgs e)
        {
            billType = MyCommon.EnumClass.MemberTabEnum.CZInfo;
            SetBillTab();
        }

        /// <summary>
        /// The list is refreshed only when the dialog returns OK and its isToFrmDish flag is false.
        /// When isToFrmDish is true, nothing is reloaded here.
        /// </summary>
        private void btnRecharge_Click(object sender, EventArgs e)
        {
            frmRecMember myRec = new frmRecMember(memberList1.strMbId, memberList1.strTel, isCanIntegralFlag, false);
            DialogResult dr = myRec.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (myRec.isToFrmDish == false)
                {
                    memberList1.btnFind_Eat_Click(null, null);
                }
            }
        }

        private void btnUpdatePwd_Click(object sender, EventArgs e)
        {
            frmUpdatePwd frmMemberUpdatePwd = new frmUpdatePwd(memberList1.strTel, memberList1.strMbId);
            DialogResult dr = frmMemberUpdatePwd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                memberList1.btnFind_Eat_Click(null, null);
            }
        }

        /// <summary>
        /// These handlers read memberList1.reciveGetMemberInfo directly. The buttons that reach
        /// them are enabled only while SetMemberInfoValue holds a non-null member.
        /// </summary>
        private void btnFillCard_Click(object sender, EventArgs e)
        {
            frmFillCard frmFillCard1 = new frmFillCard(memberList1.reciveGetMemberInfo.mcId, memberList1.strCardNo, memberList1.strTel, memberList1.strMbId);
            DialogResult dr = frmFillCard1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // After a reissue, the search box is set to the member's phone number before the
                // lookup runs again.
                memberList1.tbCardNo.Text = memberList1.strTel;
                memberList1.btnFind_Eat_Click(null, null);
            }
        }

        private void btnHand_Click(object sender, EventArgs e)
        {
            frmLossRep frmLossRep = new frmLossRep(memberList1.strCardNo, strCardStatusLossRep, memberList1.reciveGetMemberInfo.mcId, memberList1.reciveGetMemberInfo.mobile);
            DialogResult dr = frmLossRep.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The status returned by the dialog replaces the local one straight away, before
                // the refreshed lookup reports its own.
                strCardStatusLossRep = frmLossRep.CardStatus;
                memberList1.btnFind_Eat_Click(null, null);
            }
        }

        private void btnUpdateTel_Click(object sender, EventArgs e)
        {
            // Without permission Permission_ID_9, the handler returns before opening the dialog.
            if (BasicClass.Instance().IsPermissionSucess("Permission_ID_9", null) == false)
            {
                return;
            }
            frmUpdateTel frmUpdateTel1 = new frmUpdateTel(memberList1.strMbId, memberList1.reciveGetMemberInfo.mobile);
            DialogResult dr = frmUpdateTel1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The new mobile number from the dialog goes into the search box, so the following
                // lookup searches by it.
                memberList1.tbCardNo.Text = frmUpdateTel1.codeMobile;
                memberList1.btnFind_Eat_Click(null, null);
            }
        }

        private void btnCoupon_Click(object sender, EventArgs e)
        {
            // The dialog result is not used, and the member is not reloaded afterwards.
            frmCouponList frmCouponList1 = new frmCouponList(memberList1.reciveGetMemberInfo.mbId);
            frmCouponList1.StartPosition = FormStartPosition.CenterParent;
            DialogResult dr = frmCouponList1.ShowDialog();
        }

        /// <summary>
        /// The dialog is given the frozen amount and the unfrozen remainder of the balance. For
        /// example, currentBalance "150.00" and frozenAmount "50" pass 50 and 100. A string that
        /// fails to parse counts as 0, so an unreadable frozen amount passes the whole balance as
        /// the remainder.
        /// </summary>
        private void btnFrozen_Click(object sender, EventArgs e)
        {
            decimal frozenAmount = new decimal(0);
            decimal.TryParse(memberList1.reciveGetMemberInfo.frozenAmount, out frozenAmount);

            decimal chargeBalance = new decimal(0);
            decimal.TryParse(memberList1.reciveGetMemberInfo.currentBalance, out chargeBalance);
            chargeBalance = chargeBalance - frozenAmount;
            frmMemberFrozen myFrmFrm = new frmMemberFrozen(memberList1.reciveGetMemberInfo.mcId, frozenAmount, chargeBalance);
            if (myFrmFrm.ShowDialog() == DialogResult.OK)
            {
                memberList1.btnFind_Eat_Click(null, null);
            }
        }

        private void btnExchange_Click(object sender, EventArgs e)
        {
            // The dialog is centred on its parent, and the member is reloaded only when it returns
            // OK.
            frmIntegralExchange myFrm = new frmIntegralExchange(memberList1.reciveGetMemberInfo.mcId);
            myFrm.StartPosition = FormStartPosition.CenterParent;

            if (myFrm.ShowDialog() == DialogResult.OK)
            {
                memberList1.btnFind_Eat_Click(null, null);
            }
        }

        private void btnMemberRechargeRecord_Click(object sender, System.EventArgs e)
        {
            FrmMemberRechargeRecord myFrm = new FrmMemberRechargeRecord(memberList1.reciveGetMemberInfo.mbId);
            // The dialog is owned by the shared myFrmDish form, not by this control. Its result is
            // ignored, and no refresh follows.
            myFrm.ShowDialog(BasicClass.Instance().myFrmDish);
        }
    }
}
