/*
 * Shows a member's card details in a modal dialog and opens one child dialog per member operation:
 * top-up, points exchange, coupons, freezing stored value, password change, card replacement, loss
 * report and phone change. The constructor reads the passed member object once into labels. The
 * handlers pass ids from that same object to a child dialog and, when the child returns OK, write
 * its results back into the object. Top-up, exchange, freeze, password and replacement then set
 * DialogResult to OK, which closes this form. The caller reads the updated object and
 * isRefreshMember after ShowDialog returns.
 */
using MyCommon;
using MyControl;
using MyModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// Derives from MyFrmBox, whose SetTitle and HideBtnClose the constructor calls after the
    /// controls exist.
    /// </summary>
    public class frmMemberFunction : MyFrmBox
    {
        /// <summary>
        /// Its DialogResult is set to Cancel in InitializeComponent, so a click ends ShowDialog
        /// with Cancel as well as running btnCancel_Click.
        /// </summary>
        public MyButton btnCancel;

        private Label lblMessage;

        private Timer timer1;

        private MyButton btnRecharge;

        private MyButton btnExchange;

        private MyButton btnFrozen;

        private MyButton btnCoupon;

        private MyButton btnUpdateTel;

        private MyButton btnLoss;

        private MyButton btnFillCard;

        private MyButton btnUpdatePwd;

        private Label lbForzenMoney;

        private Label label16;

        private Label lbAvailableMoney;

        private Label label14;

        private Label lblMemberLevel;

        private Label label13;

        private Label lblCardIntegral;

        private Label lblCardBalance;

        private Label lblCardCreate;

        private Label lblMemberGrowthValue;

        private Label lblCardNo;

        private Label lblMobile;

        private Label label10;

        private Label label9;

        private Label label5;

        private Label label8;

        private Label label6;

        private Label label2;

        private Label label3;

        private Label lbName;

        private Label lbCardClass;

        /// <summary>
        /// Holds the perk list built in the constructor; it is not AutoSize, so text beyond its
        /// fixed 315 x 27 area is not shown.
        /// </summary>
        private Label lbCardFunc;

        private Label label11;

        private Label label12;

        private IContainer components = null;

        /// <summary>
        /// Kept by reference for the whole dialog; the handlers write points, balance, frozen
        /// amount, password, card id and card number into it, which is how results reach the
        /// caller.
        /// </summary>
        private ApiMember_ReciveMemberInfo reciveMemberInfo = null;

        /// <summary>
        /// This is set true after a top-up, points redemption or card replacement. It is never set
        /// by a freeze or password change, even though those also return OK.
        /// </summary>
        public bool isRefreshMember = false;

        /// <summary>
        /// reciveMemberInfo must not be null. Its fields are dereferenced at once, and the same
        /// instance is changed in place by the button handlers.
        /// </summary>
        public frmMemberFunction(ApiMember_ReciveMemberInfo reciveMemberInfo)
        {
            // Must run first, because it creates every label that the following lines assign.
            InitializeComponent();
            this.reciveMemberInfo = reciveMemberInfo;
            SetTitle("会员功能");
            // With the base close button hidden, the dialog ends through btnCancel or a handler
            // that sets DialogResult.
            HideBtnClose();
            decimal balance = default(decimal);
            // A missing or unparsable balance leaves balance at 0, so the label shows "0" and nothing
            // is thrown. "0.##" drops trailing zeros: 12.50 shows as "12.5", 12.00 as "12".
            decimal.TryParse(reciveMemberInfo.currentBalance, out balance);
            lblCardBalance.Text = balance.ToString("0.##");
            lblCardCreate.Text = reciveMemberInfo.cardIssueTime;
            // Points, issue time, growth value and level are shown as the raw strings, with no
            // parsing, unlike the balance.
            lblCardIntegral.Text = reciveMemberInfo.currentIntegral;
            string cardNo = "";
            // The card number is shown only for a physical card ("1"). For any other value the
            // label stays blank even when cardNo is set.
            if (!string.IsNullOrEmpty(reciveMemberInfo.cardNo) && reciveMemberInfo.isPhysicalCard == "1")
            {
                cardNo = reciveMemberInfo.cardNo;
            }
            lblCardNo.Text = cardNo;
            lblMemberGrowthValue.Text = reciveMemberInfo.memberGrowthValue;
            lblMemberLevel.Text = reciveMemberInfo.memberLevel;
            // A null mobile becomes empty only for display; the dialogs opened later still receive
            // reciveMemberInfo.mobile unchanged.
            string mobile = reciveMemberInfo.mobile ?? "";
            CmMemberCardClass cmMemberCardClass = reciveMemberInfo.memberCardClass;
            string cardFunctions = "";
            // Cleared first, so a null card class leaves both the class and perk labels blank
            // instead of the designer texts.
            lbCardClass.Text = "";
            if (cmMemberCardClass != null)
            {
                if (cmMemberCardClass.isCanPaid == "1")
                {
                    // A plain assignment is enough here, since this is the first perk that can be
                    // added.
                    cardFunctions = "储值,";
                }
                if (cmMemberCardClass.isCanIntegral == "1")
                {
                    cardFunctions = cardFunctions + "积分,";
                }
                if (cmMemberCardClass.isCanMemberPrice == "1")
                {
                    cardFunctions = cardFunctions + "会员价,";
                }
                if (cmMemberCardClass.isCanDiscount == "1")
                {
                    // Only this entry has no trailing comma, so the perks string has a trailing
                    // comma whenever discount is off. Example with stored value and points only:
                    // "储值,积分,".
                    cardFunctions = cardFunctions + "会员折扣(" + cmMemberCardClass.discount.ToString() + "%)";
                }
                lbCardClass.Text = cmMemberCardClass.name;
            }
            lbCardFunc.Text = cardFunctions;
            lblMobile.Text = mobile;
            // The name goes through CharClass.GetChar with 8 before display, so the label width
            // stays bounded.
            lbName.Text = CharClass.GetChar(reciveMemberInfo.name, 8, "");
            // Frozen and available are parsed again from the strings rather than reusing balance
            // from above.
            decimal frozen = default(decimal);
            decimal.TryParse(reciveMemberInfo.frozenAmount, out frozen);
            decimal available = default(decimal);
            decimal.TryParse(reciveMemberInfo.currentBalance, out available);
            // Available = balance - frozen. Example: balance "100", frozen "10" gives 90. A failed
            // parse leaves that value at 0, so an unparsable frozen amount shows the whole balance
            // as available.
            available -= frozen;
            // Nothing clamps the result: balance 5 and frozen 8 show -3 as available.
            lbAvailableMoney.Text = available.ToString("0.##");
            lbForzenMoney.Text = frozen.ToString("0.##");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A refreshing action that succeeds closes the form with OK, so reaching this button
            // means isRefreshMember is still false.
            Close();
        }

        private void btnRecharge_Click(object sender, EventArgs e)
        {
            // Points are offered in the top-up dialog only when the card class exists and allows
            // points.
            bool open_integral = reciveMemberInfo.memberCardClass != null && reciveMemberInfo.memberCardClass.isCanIntegral == "1";
            // Passes the member id and mobile; the top-up dialog reports the new points and
            // balance through its fields after OK.
            frmRecMember frmRecMember = new frmRecMember(reciveMemberInfo.mbId, reciveMemberInfo.mobile, open_integral, checkOutForm: true);
            frmRecMember.StartPosition = FormStartPosition.CenterParent;
            if (frmRecMember.ShowDialog(this) == DialogResult.OK)
            {
                // The caller's member object is updated in place with the new points and balance,
                // so the caller sees the new values once this dialog returns OK.
                reciveMemberInfo.currentIntegral = frmRecMember.currentIntegral;
                // Stored back with "0.##", the form the constructor parses, so 150.00 becomes
                // "150".
                reciveMemberInfo.currentBalance = frmRecMember.currentBalance.ToString("0.##");
                isRefreshMember = true;
                // Setting DialogResult closes this dialog straight after a successful top-up, so
                // the labels here are never refreshed.
                DialogResult = DialogResult.OK;
            }
        }

        private void btnExchange_Click(object sender, EventArgs e)
        {
            // Exchange is keyed by mcId, the card id, while top-up and coupons use mbId.
            frmIntegralExchange frmIntegralExchange = new frmIntegralExchange(reciveMemberInfo.mcId);
            // 714 is the ClientSize set in InitializeComponent. At that width the child dialog is
            // aligned to myFrmDish's location instead of being centred on this form.
            if (base.Width == 714)
            {
                frmIntegralExchange.StartPosition = FormStartPosition.Manual;
                frmIntegralExchange.Location = new Point(BasicClass.Instance().myFrmDish.Location.X, BasicClass.Instance().myFrmDish.Location.Y);
            }
            else
            {
                frmIntegralExchange.StartPosition = FormStartPosition.CenterParent;
            }
            if (frmIntegralExchange.ShowDialog(this) == DialogResult.OK)
            {
                isRefreshMember = true;
                // The new points are converted with plain ToString, not the "0.##" format used for
                // money.
                reciveMemberInfo.currentIntegral = frmIntegralExchange.currentIntegral.ToString();
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCoupon_Click(object sender, EventArgs e)
        {
            frmCouponList frmCouponList = new frmCouponList(reciveMemberInfo.mbId);
            if (base.Width == 714)
            {
                frmCouponList.StartPosition = FormStartPosition.Manual;
                // The coupon list is shifted 50 px right of myFrmDish. The exchange dialog uses no
                // offset.
                frmCouponList.Location = new Point(BasicClass.Instance().myFrmDish.Location.X + 50, BasicClass.Instance().myFrmDish.Location.Y);
            }
            else
            {
                frmCouponList.StartPosition = FormStartPosition.CenterParent;
            }
            // The result is ignored: coupons change nothing on the member object, and this form
            // stays open.
            frmCouponList.ShowDialog(this);
        }

        private void btnFrozen_Click(object sender, EventArgs e)
        {
            // This repeats the constructor's available-balance calculation and rereads the stored
            // strings, so any frozen amount updated earlier in this session is included.
            decimal frozen = default(decimal);
            decimal.TryParse(reciveMemberInfo.frozenAmount, out frozen);
            decimal currentBalance = default(decimal);
            decimal.TryParse(reciveMemberInfo.currentBalance, out currentBalance);
            currentBalance -= frozen;
            // The child gets the frozen amount and the available balance; for balance 100 and
            // frozen 10 it receives 10 and 90.
            frmMemberFrozen frmMemberFrozen = new frmMemberFrozen(reciveMemberInfo.mcId, frozen, currentBalance);
            frmMemberFrozen.StartPosition = FormStartPosition.CenterParent;
            if (frmMemberFrozen.ShowDialog(this) == DialogResult.OK)
            {
                // Only frozenAmount is written back, and isRefreshMember is left unchanged, so a
                // caller that checks only that flag does not see a freeze.
                reciveMemberInfo.frozenAmount = frmMemberFrozen.frozenAmount.ToString("0.##");
                DialogResult = DialogResult.OK;
            }
        }

        private void btnUpdatePwd_Click(object sender, EventArgs e)
        {
            frmUpdatePwd frmUpdatePwd = new frmUpdatePwd(reciveMemberInfo.mobile, reciveMemberInfo.mbId);
            frmUpdatePwd.StartPosition = FormStartPosition.CenterParent;
            if (frmUpdatePwd.ShowDialog(this) == DialogResult.OK)
            {
                // The new password is stored on the shared member object, so the caller can read
                // it after OK.
                reciveMemberInfo.pwd = frmUpdatePwd.newPwd;
                DialogResult = DialogResult.OK;
            }
        }

        private void btnFillCard_Click(object sender, EventArgs e)
        {
            string empty = string.Empty;
            // A null isPhysicalCard counts as not physical, so an empty card number is passed to
            // frmFillCard.
            if ((reciveMemberInfo.isPhysicalCard ?? "") == "1")
            {
                empty = reciveMemberInfo.cardNo;
            }
            frmFillCard frmFillCard = new frmFillCard(reciveMemberInfo.mcId, empty, reciveMemberInfo.mobile, reciveMemberInfo.mbId);
            frmFillCard.StartPosition = FormStartPosition.CenterParent;
            if (frmFillCard.ShowDialog(this) == DialogResult.OK)
            {
                isRefreshMember = true;
                // The new card id replaces mcId, so any later dialog built from this object uses
                // the replacement card.
                reciveMemberInfo.mcId = frmFillCard.newMcId;
                // Only the part before the first '=' is kept as the card number. Split always
                // returns at least one element, so array[0] is safe to read, and it is never null.
                string[] array = frmFillCard.newCardNo.Split('=');
                // For example, "8801=77" stores "8801", and a value with no '=' is stored whole.
                reciveMemberInfo.cardNo = (array[0] ?? "");
                // After a replacement the card counts as physical, so the card number is shown on
                // the next display.
                reciveMemberInfo.isPhysicalCard = "1";
                DialogResult = DialogResult.OK;
            }
        }

        private void btnLoss_Click(object sender, EventArgs e)
        {
            // btnLoss and btnUpdateTel have Visible set to false in InitializeComponent, so these
            // two handlers run only once those buttons are shown.
            frmLossRep frmLossRep = new frmLossRep(reciveMemberInfo.cardNo, reciveMemberInfo.cardStatus, reciveMemberInfo.mcId, reciveMemberInfo.mobile);
            frmLossRep.StartPosition = FormStartPosition.CenterParent;
            // The result is ignored, and cardStatus on the member object is not updated here.
            frmLossRep.ShowDialog(this);
        }

        private void btnUpdateTel_Click(object sender, EventArgs e)
        {
            frmUpdateTel frmUpdateTel = new frmUpdateTel(reciveMemberInfo.mbId, reciveMemberInfo.mobile);
            frmUpdateTel.StartPosition = FormStartPosition.CenterParent;
            // The mobile is not written back, so lblMobile and reciveMemberInfo.mobile keep the
            // old number after this dialog.
            frmUpdateTel.ShowDialog(this);
        }

        /// <summary>
        /// timer1 was created inside components, so disposing components here also releases the
        /// timer with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets ClientSize to 714 wide, the value the exchange and coupon handlers compare Width
        /// against, so changing the form width here changes where those dialogs appear. The label
        /// texts set here are placeholders that the constructor overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new MyControl.MyButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnRecharge = new MyControl.MyButton();
            this.btnExchange = new MyControl.MyButton();
            this.btnFrozen = new MyControl.MyButton();
            this.btnCoupon = new MyControl.MyButton();
            this.btnUpdateTel = new MyControl.MyButton();
            this.btnLoss = new MyControl.MyButton();
            this.btnFillCard = new MyControl.MyButton();
            this.btnUpdatePwd = new MyControl.MyButton();
            this.lbForzenMoney = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbAvailableMoney = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblMemberLevel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblCardIntegral = new System.Windows.Forms.Label();
            this.lblCardBalance = new System.Windows.Forms.Label();
            this.lblCardCreate = new System.Windows.Forms.Label();
            this.lblMemberGrowthValue = new System.Windows.Forms.Label();
            this.lblCardNo = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbCardClass = new System.Windows.Forms.Label();
            this.lbCardFunc = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(296, 670);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 60);
            this.btnCancel.TabIndex = 52;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(220, 239);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 12);
            this.lblMessage.TabIndex = 81;
            this.timer1.Interval = 1000;
            this.btnRecharge.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRecharge.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnRecharge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecharge.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnRecharge.FlatAppearance.BorderSize = 0;
            this.btnRecharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnRecharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnRecharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecharge.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRecharge.ForeColor = System.Drawing.Color.White;
            this.btnRecharge.Location = new System.Drawing.Point(163, 120);
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnRecharge.Size = new System.Drawing.Size(120, 60);
            this.btnRecharge.TabIndex = 83;
            this.btnRecharge.Tag = "0";
            this.btnRecharge.Text = "充值";
            this.btnRecharge.UseVisualStyleBackColor = false;
            this.btnRecharge.Click += new System.EventHandler(btnRecharge_Click);
            this.btnExchange.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExchange.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnExchange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExchange.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnExchange.FlatAppearance.BorderSize = 0;
            this.btnExchange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnExchange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExchange.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExchange.ForeColor = System.Drawing.Color.White;
            this.btnExchange.Location = new System.Drawing.Point(293, 120);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnExchange.Size = new System.Drawing.Size(120, 60);
            this.btnExchange.TabIndex = 84;
            this.btnExchange.Tag = "0";
            this.btnExchange.Text = "积分兑换";
            this.btnExchange.UseVisualStyleBackColor = false;
            this.btnExchange.Click += new System.EventHandler(btnExchange_Click);
            this.btnFrozen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFrozen.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFrozen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFrozen.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFrozen.FlatAppearance.BorderSize = 0;
            this.btnFrozen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFrozen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFrozen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrozen.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFrozen.ForeColor = System.Drawing.Color.White;
            this.btnFrozen.Location = new System.Drawing.Point(163, 212);
            this.btnFrozen.Name = "btnFrozen";
            this.btnFrozen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnFrozen.Size = new System.Drawing.Size(120, 60);
            this.btnFrozen.TabIndex = 86;
            this.btnFrozen.Tag = "0";
            this.btnFrozen.Text = "冻结/解冻 储值金额";
            this.btnFrozen.UseVisualStyleBackColor = false;
            this.btnFrozen.Click += new System.EventHandler(btnFrozen_Click);
            this.btnCoupon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCoupon.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoupon.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnCoupon.FlatAppearance.BorderSize = 0;
            this.btnCoupon.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnCoupon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoupon.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCoupon.ForeColor = System.Drawing.Color.White;
            this.btnCoupon.Location = new System.Drawing.Point(423, 120);
            this.btnCoupon.Name = "btnCoupon";
            this.btnCoupon.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnCoupon.Size = new System.Drawing.Size(120, 60);
            this.btnCoupon.TabIndex = 85;
            this.btnCoupon.Tag = "0";
            this.btnCoupon.Text = "优惠券";
            this.btnCoupon.UseVisualStyleBackColor = false;
            this.btnCoupon.Click += new System.EventHandler(btnCoupon_Click);
            this.btnUpdateTel.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdateTel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateTel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdateTel.FlatAppearance.BorderSize = 0;
            this.btnUpdateTel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdateTel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdateTel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateTel.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdateTel.ForeColor = System.Drawing.Color.White;
            this.btnUpdateTel.Location = new System.Drawing.Point(170, 681);
            this.btnUpdateTel.Name = "btnUpdateTel";
            this.btnUpdateTel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnUpdateTel.Size = new System.Drawing.Size(120, 60);
            this.btnUpdateTel.TabIndex = 90;
            this.btnUpdateTel.Tag = "0";
            this.btnUpdateTel.Text = "修改手机号";
            this.btnUpdateTel.UseVisualStyleBackColor = false;
            this.btnUpdateTel.Visible = false;
            this.btnUpdateTel.Click += new System.EventHandler(btnUpdateTel_Click);
            this.btnLoss.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnLoss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoss.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnLoss.FlatAppearance.BorderSize = 0;
            this.btnLoss.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnLoss.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnLoss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoss.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLoss.ForeColor = System.Drawing.Color.White;
            this.btnLoss.Location = new System.Drawing.Point(40, 681);
            this.btnLoss.Name = "btnLoss";
            this.btnLoss.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnLoss.Size = new System.Drawing.Size(120, 60);
            this.btnLoss.TabIndex = 89;
            this.btnLoss.Tag = "0";
            this.btnLoss.Text = "挂失/解挂";
            this.btnLoss.UseVisualStyleBackColor = false;
            this.btnLoss.Visible = false;
            this.btnLoss.Click += new System.EventHandler(btnLoss_Click);
            this.btnFillCard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFillCard.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFillCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFillCard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFillCard.FlatAppearance.BorderSize = 0;
            this.btnFillCard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFillCard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnFillCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFillCard.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFillCard.ForeColor = System.Drawing.Color.White;
            this.btnFillCard.Location = new System.Drawing.Point(423, 212);
            this.btnFillCard.Name = "btnFillCard";
            this.btnFillCard.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnFillCard.Size = new System.Drawing.Size(120, 60);
            this.btnFillCard.TabIndex = 88;
            this.btnFillCard.Tag = "0";
            this.btnFillCard.Text = "补卡";
            this.btnFillCard.UseVisualStyleBackColor = false;
            this.btnFillCard.Click += new System.EventHandler(btnFillCard_Click);
            this.btnUpdatePwd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUpdatePwd.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdatePwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdatePwd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdatePwd.FlatAppearance.BorderSize = 0;
            this.btnUpdatePwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdatePwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.btnUpdatePwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdatePwd.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdatePwd.ForeColor = System.Drawing.Color.White;
            this.btnUpdatePwd.Location = new System.Drawing.Point(293, 212);
            this.btnUpdatePwd.Name = "btnUpdatePwd";
            this.btnUpdatePwd.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnUpdatePwd.Size = new System.Drawing.Size(120, 60);
            this.btnUpdatePwd.TabIndex = 87;
            this.btnUpdatePwd.Tag = "0";
            this.btnUpdatePwd.Text = "修改密码";
            this.btnUpdatePwd.UseVisualStyleBackColor = false;
            this.btnUpdatePwd.Click += new System.EventHandler(btnUpdatePwd_Click);
            this.lbForzenMoney.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbForzenMoney.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbForzenMoney.ForeColor = System.Drawing.Color.FromArgb(240, 135, 32);
            this.lbForzenMoney.Location = new System.Drawing.Point(150, 517);
            this.lbForzenMoney.Name = "lbForzenMoney";
            this.lbForzenMoney.Size = new System.Drawing.Size(133, 25);
            this.lbForzenMoney.TabIndex = 114;
            this.lbForzenMoney.Text = "10";
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label16.Location = new System.Drawing.Point(28, 515);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(117, 27);
            this.label16.TabIndex = 113;
            this.label16.Text = "总冻结储值:";
            this.lbAvailableMoney.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbAvailableMoney.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbAvailableMoney.ForeColor = System.Drawing.Color.FromArgb(240, 135, 32);
            this.lbAvailableMoney.Location = new System.Drawing.Point(392, 516);
            this.lbAvailableMoney.Name = "lbAvailableMoney";
            this.lbAvailableMoney.Size = new System.Drawing.Size(154, 25);
            this.lbAvailableMoney.TabIndex = 112;
            this.lbAvailableMoney.Text = "90";
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label14.Location = new System.Drawing.Point(291, 516);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(97, 27);
            this.label14.TabIndex = 111;
            this.label14.Text = "可用储值:";
            this.lblMemberLevel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMemberLevel.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMemberLevel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMemberLevel.Location = new System.Drawing.Point(150, 414);
            this.lblMemberLevel.Name = "lblMemberLevel";
            this.lblMemberLevel.Size = new System.Drawing.Size(146, 25);
            this.lblMemberLevel.TabIndex = 110;
            this.lblMemberLevel.Text = "54645";
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(88, 412);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 27);
            this.label13.TabIndex = 109;
            this.label13.Text = "等级:";
            this.lblCardIntegral.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCardIntegral.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardIntegral.ForeColor = System.Drawing.Color.FromArgb(240, 135, 32);
            this.lblCardIntegral.Location = new System.Drawing.Point(150, 567);
            this.lblCardIntegral.Name = "lblCardIntegral";
            this.lblCardIntegral.Size = new System.Drawing.Size(111, 25);
            this.lblCardIntegral.TabIndex = 107;
            this.lblCardIntegral.Text = "30";
            this.lblCardBalance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCardBalance.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardBalance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardBalance.Location = new System.Drawing.Point(150, 363);
            this.lblCardBalance.Name = "lblCardBalance";
            this.lblCardBalance.Size = new System.Drawing.Size(146, 25);
            this.lblCardBalance.TabIndex = 106;
            this.lblCardBalance.Text = "100";
            this.lblCardCreate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCardCreate.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardCreate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardCreate.Location = new System.Drawing.Point(392, 567);
            this.lblCardCreate.Name = "lblCardCreate";
            this.lblCardCreate.Size = new System.Drawing.Size(154, 25);
            this.lblCardCreate.TabIndex = 105;
            this.lblCardCreate.Text = "2016-01-30";
            this.lblMemberGrowthValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMemberGrowthValue.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMemberGrowthValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMemberGrowthValue.Location = new System.Drawing.Point(392, 414);
            this.lblMemberGrowthValue.Name = "lblMemberGrowthValue";
            this.lblMemberGrowthValue.Size = new System.Drawing.Size(169, 25);
            this.lblMemberGrowthValue.TabIndex = 103;
            this.lblMemberGrowthValue.Text = "80";
            this.lblCardNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCardNo.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardNo.Location = new System.Drawing.Point(392, 363);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Size = new System.Drawing.Size(227, 25);
            this.lblCardNo.TabIndex = 102;
            this.lblCardNo.Text = "342354";
            this.lblMobile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMobile.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMobile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMobile.Location = new System.Drawing.Point(392, 312);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(146, 25);
            this.lblMobile.TabIndex = 101;
            this.lblMobile.Text = "1311281984";
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(48, 567);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 27);
            this.label10.TabIndex = 99;
            this.label10.Text = "卡内积分:";
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(68, 361);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 27);
            this.label9.TabIndex = 98;
            this.label9.Text = "总储值:";
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(331, 362);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 27);
            this.label5.TabIndex = 94;
            this.label5.Text = "卡号:";
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(291, 568);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 27);
            this.label8.TabIndex = 97;
            this.label8.Text = "开卡日期:";
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(311, 413);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 27);
            this.label6.TabIndex = 95;
            this.label6.Text = "成长值:";
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(311, 311);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 27);
            this.label2.TabIndex = 115;
            this.label2.Text = "手机号:";
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(88, 310);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 27);
            this.label3.TabIndex = 116;
            this.label3.Text = "姓名:";
            this.lbName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbName.Location = new System.Drawing.Point(150, 312);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(146, 25);
            this.lbName.TabIndex = 117;
            this.lbName.Text = "****";
            this.lbCardClass.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbCardClass.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCardClass.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbCardClass.Location = new System.Drawing.Point(150, 465);
            this.lbCardClass.Name = "lbCardClass";
            this.lbCardClass.Size = new System.Drawing.Size(154, 25);
            this.lbCardClass.TabIndex = 121;
            this.lbCardClass.Text = "会员卡";
            this.lbCardFunc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbCardFunc.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCardFunc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbCardFunc.Location = new System.Drawing.Point(392, 465);
            this.lbCardFunc.Name = "lbCardFunc";
            this.lbCardFunc.Size = new System.Drawing.Size(315, 27);
            this.lbCardFunc.TabIndex = 119;
            this.lbCardFunc.Text = "储值,积分,会员价,会员折扣(80%)";
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(68, 465);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 27);
            this.label11.TabIndex = 120;
            this.label11.Text = "卡类型:";
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(311, 466);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 27);
            this.label12.TabIndex = 118;
            this.label12.Text = "卡功能:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(714, 768);
            base.Controls.Add(this.lbCardFunc);
            base.Controls.Add(this.lbCardClass);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.lbName);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.lbAvailableMoney);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.lblCardBalance);
            base.Controls.Add(this.lbForzenMoney);
            base.Controls.Add(this.lblMemberLevel);
            base.Controls.Add(this.lblMemberGrowthValue);
            base.Controls.Add(this.lblCardCreate);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.label16);
            base.Controls.Add(this.lblCardIntegral);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.lblCardNo);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.lblMobile);
            base.Controls.Add(this.btnUpdateTel);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.btnLoss);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.btnFillCard);
            base.Controls.Add(this.btnUpdatePwd);
            base.Controls.Add(this.btnFrozen);
            base.Controls.Add(this.btnCoupon);
            base.Controls.Add(this.btnExchange);
            base.Controls.Add(this.btnRecharge);
            base.Controls.Add(this.lblMessage);
            base.Controls.Add(this.btnCancel);
            base.Name = "frmMemberFunction";
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            base.Controls.SetChildIndex(this.btnCancel, 0);
            base.Controls.SetChildIndex(this.lblMessage, 0);
            base.Controls.SetChildIndex(this.btnRecharge, 0);
            base.Controls.SetChildIndex(this.btnExchange, 0);
            base.Controls.SetChildIndex(this.btnCoupon, 0);
            base.Controls.SetChildIndex(this.btnFrozen, 0);
            base.Controls.SetChildIndex(this.btnUpdatePwd, 0);
            base.Controls.SetChildIndex(this.btnFillCard, 0);
            base.Controls.SetChildIndex(this.label10, 0);
            base.Controls.SetChildIndex(this.btnLoss, 0);
            base.Controls.SetChildIndex(this.label8, 0);
            base.Controls.SetChildIndex(this.label5, 0);
            base.Controls.SetChildIndex(this.btnUpdateTel, 0);
            base.Controls.SetChildIndex(this.lblMobile, 0);
            base.Controls.SetChildIndex(this.label6, 0);
            base.Controls.SetChildIndex(this.lblCardNo, 0);
            base.Controls.SetChildIndex(this.label9, 0);
            base.Controls.SetChildIndex(this.lblCardIntegral, 0);
            base.Controls.SetChildIndex(this.label16, 0);
            base.Controls.SetChildIndex(this.label13, 0);
            base.Controls.SetChildIndex(this.lblCardCreate, 0);
            base.Controls.SetChildIndex(this.lblMemberGrowthValue, 0);
            base.Controls.SetChildIndex(this.lblMemberLevel, 0);
            base.Controls.SetChildIndex(this.lbForzenMoney, 0);
            base.Controls.SetChildIndex(this.lblCardBalance, 0);
            base.Controls.SetChildIndex(this.label14, 0);
            base.Controls.SetChildIndex(this.lbAvailableMoney, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.lbName, 0);
            base.Controls.SetChildIndex(this.label12, 0);
            base.Controls.SetChildIndex(this.label11, 0);
            base.Controls.SetChildIndex(this.lbCardClass, 0);
            base.Controls.SetChildIndex(this.lbCardFunc, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
