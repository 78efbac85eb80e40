/*
 * A WinForms user control for the money-and-payment part of two member flows: opening a new card,
 * or topping up an existing member. RecPayInfo_Load binds it to one host form, either CardOpen or
 * frmRecMember, and sets isCardOpen. From then on every verification, request builder, save-button
 * toggle and success callback goes to that host. The recharge amount typed into txtMoney, or
 * picked from a store-rule button, is matched against BasicClass.Instance().cmStoreRuleList to
 * fill the bonus, credited-total, points and coupon displays. Payment-method tiles either split
 * the amount locally (cash-style types) or run an online scan-pay round trip. That round trip
 * fetches a trade number, records a local trade order, shows FrmMemberWxScanPay, then logs, prints
 * and hands off to the host.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using MyResources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelroRen.canyin_frontdesk.member;

namespace PelroRen.canyin_frontdesk.control
{
    public partial class RecPayInfo : UserControl
    {
        /// <summary>
        /// 充值支付金额
        /// </summary>
        public decimal payCardMoeny = 0;

        /// <summary>
        /// 充值金额文本框数据
        /// </summary>
        public string txtMoneyFlag = string.Empty;

        /// <summary>
        /// 要发票文本数据
        /// </summary>
        public bool picInvoiceFlag = false;

        /// <summary>
        /// 要打印小票文本数据
        /// </summary>
        public bool picCheckFlag = true;

        /// <summary>
        /// 不要发票文本数据
        /// </summary>
        public bool picUnInvoiceFlag = true;

        /// <summary>
        /// 不打印小票文本数据
        /// </summary>
        public bool picUnCheckFlag = false;

        /// <summary>
        /// 增加积分文本数据
        /// </summary>
        public bool isCanIntegralFlag = false;

        #region 构造函数
        /// <summary>
        /// Host for card-opening mode; stays null in recharge mode. In card-opening mode it is used
        /// for verification, building request objects and receiving the new balance and points.
        /// </summary>
        private CardOpen cardOpen = null;
        /// <summary>
        /// Host for recharge mode. Every isCardOpen-false branch dereferences it, so
        /// RecPayInfo_Load must have supplied it before any payment tile is used.
        /// </summary>
        private frmRecMember MyFrmRecMember = null;
        /// <summary>
        /// Chosen in RecPayInfo_Load and only ever set to true there. A later call with a null
        /// CardOpen does not switch the control back to recharge mode.
        /// </summary>
        private bool isCardOpen = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public RecPayInfo()
        {
            // The four tick images come in pairs placed at the same location by the designer. The
            // visible one of each pair shows the current state.
            InitializeComponent();
            flCouponMain.AutoScroll = true;
            picInvoice.BackgroundImage = ImageResources.Check;
            picUnInvoice.BackgroundImage = ImageResources.unCheck;
            picCheck.BackgroundImage = ImageResources.Check;
            picUnCheck.BackgroundImage = ImageResources.unCheck;
            // The initial visibility comes from the field defaults: invoice off (the unchecked
            // image shows) and print/enter-ordering on (the checked image shows).
            picInvoice.Visible = picInvoiceFlag;
            picUnCheck.Visible = picUnCheckFlag;
            picUnInvoice.Visible = picUnInvoiceFlag;
            picCheck.Visible = picCheckFlag;
            // All four images share one handler, which tells them apart by the Tag string set in
            // the designer.
            picInvoice.Click += btnCheckCard_Click;
            picUnInvoice.Click += btnCheckCard_Click;
            picCheck.Click += btnCheckCard_Click;
            picUnCheck.Click += btnCheckCard_Click;
            // Payment tiles are built once here, in the constructor. The recharge payment type
            // list in BasicClass must therefore already be loaded when this control is created.
            LoadPayTypeTable();
            txtMoney.TextChanged += new EventHandler(txtMoney_TextChanged);
        }

        /// <summary>
        /// Resets the control for a new transaction. It restores the placeholder text and zeroes
        /// the labels, coupons and payment total, and returns every payment tile to its unselected
        /// style with an empty amount.
        /// </summary>
        public void InitLoad()
        {
            this.txtMoney.Text = "可输入其它金额";
            this.txtMoney.ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999");
            this.lblJiFen.Text = "0";
            this.lblCZMoney.Text = "0";
            this.lblZSMoney.Text = "0";
            this.flCouponMain.Controls.Clear();
            this.payCardMoeny = 0;
            // The cast assumes panelPayMethod holds only MemberPayway tiles, as LoadPayTypeTable
            // adds them. Clearing each tbValue raises tbValue_TextChanged, which recomputes
            // payCardMoeny from the boxes still holding text.
            foreach (MemberPayway item in panelPayMethod.Controls)
            {
                item.btnPayment.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                item.btnPayment.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                item.btnPayment.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                item.btnPayment.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                item.btnPayment.FlatAppearance.BorderSize = 1;
                item.btnPayment.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#dfdfdf");
                item.tbValue.Text = string.Empty;
                item.isBtnSelected = false;
            }
        }
        /// <summary>
        /// 获取门店充值规则初始化
        /// </summary>
        public void GetCmStoreRuleInitLoad()
        {
            // height is how far the lower controls move up; sight is how far the amount box and
            // its unit label move right.
            int height = 0, sight = 0;
            // Store-rule buttons are 100 wide plus 5 margin in a 315-wide panel, so three fit per
            // row, and each row is 44 plus 4 margin, i.e. 48 high.
            if (BasicClass.Instance().cmStoreRuleList.Count > 0)
            {
                panelRecMoney.Visible = true;
                // With one to three rules only the first 48-pixel row is used, so everything below
                // moves up 48. With more than three, height stays 0 and the layout is kept as
                // designed.
                if (BasicClass.Instance().cmStoreRuleList.Count <= 3)
                {
                    height = 48;
                }
                LoadStoreRuleTable();
            }
            else
            {
                // With no rules the button panel is hidden and its full height (92 in the
                // designer) is reclaimed. For example, txtMoney moves from (86,106) to (116,14).
                sight = 30;
                panelRecMoney.Visible = false;
                height = panelRecMoney.Height;
            }

            // Offsets are applied to the current locations, so each call shifts the controls
            // again; repeated calls accumulate.
            txtMoney.BringToFront();
            txtMoney.Location = new Point(txtMoney.Location.X + sight, txtMoney.Location.Y - height);
            label18.Location = new Point(label18.Location.X + sight, label18.Location.Y - height);
            label19.Location = new Point(label19.Location.X, label19.Location.Y - height);
            lblZSMoney.Location = new Point(lblZSMoney.Location.X, lblZSMoney.Location.Y - height);
            label20.Location = new Point(label20.Location.X, label20.Location.Y - height);
            lblCZMoney.Location = new Point(lblCZMoney.Location.X, lblCZMoney.Location.Y - height);
            label21.Location = new Point(label21.Location.X, label21.Location.Y - height);
            lblJiFen.Location = new Point(lblJiFen.Location.X, lblJiFen.Location.Y - height);
            label2.Location = new Point(label2.Location.X, label2.Location.Y - height);
            flCouponMain.Location = new Point(flCouponMain.Location.X, flCouponMain.Location.Y - height);
            picUnInvoice.Location = new Point(picUnInvoice.Location.X, picUnInvoice.Location.Y - height);
            picInvoice.Location = new Point(picInvoice.Location.X, picInvoice.Location.Y - height);
            label22.Location = new Point(label22.Location.X, label22.Location.Y - height);
            picUnCheck.Location = new Point(picUnCheck.Location.X, picUnCheck.Location.Y - height);
            picCheck.Location = new Point(picCheck.Location.X, picCheck.Location.Y - height);
            label23.Location = new Point(label23.Location.X, label23.Location.Y - height);
        }
        /// <summary>
        /// Zeroes only the points label, leaving the amount and other labels as they are.
        /// </summary>
        public void InitLoadJiFen()
        {
            this.lblJiFen.Text = "0";
        }
        #endregion

        #region 对外函数

        /// <summary>
        /// Re-runs the amount calculation on the current txtMoney text, e.g. after
        /// isCanIntegralFlag or the store rules change. There is no real event, so the sender and
        /// args are null.
        /// </summary>
        public void InitTextChanged()
        {
            txtMoney_TextChanged(null, null);
        }

        /// <summary>
        /// 显示优惠券
        /// </summary>
        /// <param name="srCouponRelationList">门店充值规则关联优惠劵列表</param>
        public void DisplayCoupon(List<CmSrCouponRelation> srCouponRelationList)
        {
            // Any exception in the loop, including a null list at Count, is swallowed. That can
            // leave the coupon panel cleared or partly filled.
            try
            {
                this.flCouponMain.Controls.Clear();
                // The index starts at 1 so the names read btnCoupon1, btnCoupon2 and so on. Each
                // 20-high entry is placed at (i - 1) times its height, stacking the coupons one
                // under another.
                for (int i = 1; i <= srCouponRelationList.Count; i++)
                {
                    CmSrCouponRelation item = srCouponRelationList[i - 1];
                    MyControl.btnCardCoupon coupon = new MyControl.btnCardCoupon();
                    coupon.Name = "btnCoupon" + i.ToString();
                    coupon.Size = new Size(240, 20);
                    coupon.BackColor = System.Drawing.Color.Transparent;

                    coupon.CouponName = item.couponName;
                    coupon.CouponCount = item.couponCount;
                    coupon.Location = new Point(0, (i - 1) * coupon.Height);
                    // The Tag keeps the relation object on the button for whoever reads the coupon
                    // entries later.
                    coupon.Tag = item;
                    this.flCouponMain.Controls.Add(coupon);
                }
                this.flCouponMain.BackColor = System.Drawing.Color.Transparent;
            }
            catch
            {
            }
        }
        #endregion

        #region 充值金额文本框处理
        /// <summary>
        /// 充值金额文本框数据改变时触发,为增加积分，充值金额，优惠卷(如果有)赋值
        /// </summary>
        /// <param name="sender">充值金额文本框</param>
        /// <param name="e"></param>
        private void txtMoney_TextChanged(object sender, EventArgs e)
        {
            // An empty or blank box zeroes every derived display and records "0" as the entered
            // amount.
            if (string.IsNullOrEmpty(this.txtMoney.Text.Trim()))
            {
                lblJiFen.Text = "0";
                lblCZMoney.Text = "0";
                lblZSMoney.Text = "0";
                txtMoneyFlag = "0";
                flCouponMain.Controls.Clear();
            }
            else
            {
                string rechargeMoney = txtMoney.Text.Trim();
                string giveMoney = "0";
                List<CmSrCouponRelation> currentSrCouponRelationList = new List<CmSrCouponRelation>();
                // The grey placeholder text skips the calculation. The labels keep their previous
                // values, and txtMoneyFlag below receives the placeholder string itself.
                if (txtMoney.Text.Trim() != "可输入其它金额")
                {
                    // The loop keeps the rule with the largest rechargeMoney that does not exceed
                    // the entered amount. For example, with rules 100→10 and 200→30, entering 250
                    // picks the 200 rule and gives 30. Because of the strict less-than, a rule
                    // with rechargeMoney 0 never matches, and among rules with equal rechargeMoney
                    // the first in the list wins.
                    decimal giveMoneyTemp = 0;
                    foreach (CmStoreRule item in BasicClass.Instance().cmStoreRuleList)
                    {
                        //当充值金额大于等于充值规则中的充值金额，并且 giveMoneyTemp < item.rechargeMoney实现当当前充值金额大于充值规则中的项
                        if (txtMoney.Text.Trim().Length > 0 && item.rechargeMoney <= Convert.ToDecimal(txtMoney.Text.Trim()) && giveMoneyTemp < item.rechargeMoney)
                        {
                            giveMoneyTemp = item.rechargeMoney;
                            giveMoney = item.giveMoney.ToString("0.##");
                            currentSrCouponRelationList = item.srCouponRelationList;
                        }
                    }
                    // TryParse leaves 0 for unparsable text. The "0.##" format drops trailing
                    // zeros, so 280.00 shows as "280元" and 10.50 as "10.5元".
                    decimal getAddMoney = 0;
                    decimal getgiveMoney = 0;
                    decimal.TryParse(rechargeMoney.Trim(), out getAddMoney);//充值金额
                    decimal.TryParse(giveMoney.Trim(), out getgiveMoney);//赠送金额
                    // The credited total is the paid amount plus the bonus. Continuing the
                    // example, 250 + 30 shows "280元" and the bonus label shows "30元". The bonus
                    // does not earn points.
                    lblCZMoney.Text = (getAddMoney + getgiveMoney).ToString("0.##") + "元";
                    lblZSMoney.Text = getgiveMoney.ToString("0.##") + "元";
                    // Points are shown only when the store rule allows recharge points and the
                    // host has set isCanIntegralFlag; otherwise the label shows 0.
                    if (BasicClass.Instance().integralRule.isRechargeIntegral && isCanIntegralFlag)   //允许增加增加积分
                    {
                        if (BasicClass.Instance().integralRule.exchangeType == "0")//换赠类型 (0: 每消费1元兑换多少积分 1：每消费n元兑换一积分)
                        {
                            // Type "0" multiplies: 250 at 2 points per unit shows "500". F0 rounds
                            // any fractional result to a whole number.
                            lblJiFen.Text = ((getAddMoney) * (decimal)BasicClass.Instance().integralRule.exchangeIntegral).ToString("F0");//积分[四舍五入]
                        }
                        else
                        {
                            // The other type divides and floors: 250 at 100 per point shows "2".
                            // exchangeMoney must be nonzero here, because decimal division by zero
                            // throws.
                            lblJiFen.Text = Math.Floor(getAddMoney / (decimal)BasicClass.Instance().integralRule.exchangeMoney).ToString();//积分[向下取整数]
                        }
                    }
                    else
                    {
                        lblJiFen.Text = "0";
                    }
                    // Shows the coupons of the matched rule. With no match the list is the new
                    // empty one, which clears the panel.
                    DisplayCoupon(currentSrCouponRelationList);
                }
                txtMoneyFlag = this.txtMoney.Text.Trim();
            }
        }
        #endregion

        #region 门店充值规则
        /// <summary>
        /// Builds one button per store rule, labelled with its recharge and bonus amounts. A coupon
        /// marker is set when the rule has linked coupons. The rule is kept in Tag for
        /// exBtn_MouseUp.
        /// </summary>
        private void LoadStoreRuleTable()
        {
            panelRecMoney.Controls.Clear();
            for (int i = 0; i < BasicClass.Instance().cmStoreRuleList.Count; i++)
            {
                CmStoreRule cmStoreRule = BasicClass.Instance().cmStoreRuleList[i];
                MyControl.btnRecharge exBtn = new MyControl.btnRecharge();
                // The name is just the list index as text; the handler reads the rule from Tag,
                // not from the name.
                exBtn.Name = i.ToString();
                exBtn.Width = 100;
                exBtn.Height = 44;
                exBtn.Margin = new System.Windows.Forms.Padding(0, 0, 5, 4);
                exBtn.RechargeText = string.Format("充{0}送{1}", cmStoreRule.rechargeMoney.ToString("0.##"), cmStoreRule.giveMoney.ToString("0.##"));
                exBtn.IsHasCoupon = cmStoreRule.srCouponRelationList.Count > 0 ? true : false;
                exBtn.Tag = cmStoreRule;
                exBtn.MouseUp += new MouseEventHandler(exBtn_MouseUp);
                panelRecMoney.Controls.Add(exBtn);
            }
        }

        /// <summary>
        /// Applies a clicked rule button. It fills the amount box with the rule's recharge amount,
        /// then writes the labels from that rule directly.
        /// </summary>
        private void exBtn_MouseUp(object sender, MouseEventArgs e)
        {
            MyControl.btnRecharge exBtn = (MyControl.btnRecharge)sender;
            // The placeholder is grey, so switching to black marks the box as holding a real
            // amount.
            txtMoney.ForeColor = Color.Black;
            CmStoreRule cmStoreRule = (CmStoreRule)exBtn.Tag;
            //充值金额取cmStoreRule.rechargeMoney
            txtMoney.Text = cmStoreRule.rechargeMoney.ToString("0.##");
            // Setting Text above already ran txtMoney_TextChanged. Focusing and moving the caret
            // to the end let the cashier edit the amount straight away.
            txtMoney.Focus();
            txtMoney.SelectionStart = txtMoney.Text.Length;
            // Same bonus, total and points arithmetic as txtMoney_TextChanged, but using the
            // clicked rule's own values rather than a search of the list.
            decimal getRechargeMoney = cmStoreRule.rechargeMoney;
            decimal getGiveMoney = cmStoreRule.giveMoney;
            lblCZMoney.Text = (getRechargeMoney + getGiveMoney).ToString("0.##") + "元";
            lblZSMoney.Text = getGiveMoney.ToString("0.##") + "元";
            if (BasicClass.Instance().integralRule.isRechargeIntegral && isCanIntegralFlag)   //允许增加增加积分
            {
                if (BasicClass.Instance().integralRule.exchangeType == "0")//换赠类型 (0: 每消费1元兑换多少积分 1：每消费n元兑换一积分)
                {
                    lblJiFen.Text = ((getRechargeMoney) * (decimal)BasicClass.Instance().integralRule.exchangeIntegral).ToString("F0");//积分[四舍五入]
                }
                else
                {
                    lblJiFen.Text = Math.Floor(getRechargeMoney / (decimal)BasicClass.Instance().integralRule.exchangeMoney).ToString();//积分[向下取整数]
                }
            }
            else
            {
                lblJiFen.Text = "0";
            }
            DisplayCoupon(cmStoreRule.srCouponRelationList);
        }
        #endregion

        #region 支付方式
        /// <summary>
        /// 初始化支付方式
        /// </summary>
        private void LoadPayTypeTable()
        {
            // Adds at most 10 tiles: num counts only tiles actually added, and once it reaches 10
            // the remaining list items are passed over.
            panelPayMethod.Controls.Clear();
            int num = 0;
            for (int i = 0; i < BasicClass.Instance().cmPaymentTypeRechargeList.Count; i++)
            {
                if (num < 10)
                {
                    CmPaymentType item = BasicClass.Instance().cmPaymentTypeRechargeList[i];
                    // Card balance, member card, coupon and that discount type are never offered
                    // as ways to pay for a recharge.
                    if (item.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString()
                        || item.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString()
                        || item.paymentType == ((int)EnumClass.PaymentType.COUPON).ToString()
                        || item.paymentType == ((int)EnumClass.PaymentType.ALIPAY_DISCOUNT).ToString())
                    {
                        continue;
                    }
                    MemberPayway memberPayway = new MemberPayway();
                    // The name uses the list index i, so skipped types leave gaps in the btnPay
                    // numbering.
                    memberPayway.Name = "btnPay" + i.ToString();
                    memberPayway.SetPaymentName(item.paymentName);
                    memberPayway.cmPaymentType = item;
                    memberPayway.Margin = new Padding(0, 0, 5, 10);
                    memberPayway.isBtnSelected = false;
                    // Three handlers per tile: the button toggles or starts payment, text edits
                    // re-total, and mouse-leave can auto-start a scan payment.
                    memberPayway.btnPayment.Click += new EventHandler(btnPayment_Click);
                    memberPayway.tbValue.TextChanged += new EventHandler(tbValue_TextChanged);
                    memberPayway.tbValue.MouseLeave += new EventHandler(tbValue_MouseLeave);
                    panelPayMethod.Controls.Add(memberPayway);
                    num++;
                }
            }
        }

        /// <summary>
        /// 充值金额鼠标离开事件（当现金充值主动去进行触发按钮点击）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbValue_MouseLeave(object sender, EventArgs e)
        {
            // tbValue sits two levels below its MemberPayway tile, hence Parent.Parent.
            TextBox tb = (TextBox)sender;
            decimal Num = 0;
            decimal.TryParse(tb.Text, out Num);
            // A positive amount in a scan-pay box disables the host's save button and starts the
            // online payment at once, as if the tile had been clicked. Any other type, or an empty
            // or zero amount, re-enables the save button.
            if (Num > 0)
            {
                MemberPayway memberPayway = (MemberPayway)tb.Parent.Parent;
                //会员微信,会员支付,会员支付宝
                if (memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString() ||
                    memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString() ||
                    memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString() ||
                    memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
                {
                    // Both branches dereference the host for the current mode, so RecPayInfo_Load
                    // must have run with that host set.
                    if (isCardOpen)
                    {
                        this.cardOpen.btnSave.Enabled = false;
                    }
                    else
                    {
                        this.MyFrmRecMember.btnSave.Enabled = false;
                    }
                    btnPayment_Click(memberPayway.btnPayment, null);
                }
                else
                {
                    if (isCardOpen)
                    {
                        this.cardOpen.btnSave.Enabled = true;
                    }
                    else
                    {
                        this.MyFrmRecMember.btnSave.Enabled = true;
                    }
                }
            }
            else
            {
                if (isCardOpen)
                {
                    this.cardOpen.btnSave.Enabled = true;
                }
                else
                {
                    this.MyFrmRecMember.btnSave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 文本框修改值时，重新计算支付方式之和
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbValue_TextChanged(object sender, EventArgs e)
        {
            // Re-totals every tile's amount into payCardMoeny and mirrors it into the hidden
            // label1.
            payCardMoeny = 0;
            decimal Num = 0;
            foreach (MemberPayway memberPayway in panelPayMethod.Controls)
            {
                if (memberPayway.tbValue.Text.Length > 0)
                {
                    Num = 0;
                    decimal.TryParse(memberPayway.tbValue.Text, out Num);
                    // A box whose text parses to 0, or does not parse, is cleared and the method
                    // returns. The clearing re-enters this handler, which totals the remaining
                    // boxes. So payCardMoeny ends as that inner total.
                    if (Num == 0)
                    {
                        memberPayway.tbValue.Text = "";
                        return;
                    }
                    payCardMoeny += Num;
                }
            }
            this.label1.Text = payCardMoeny.ToString() ?? "";
        }

        /// <summary>
        /// 会员充值支付方式按钮点击
        /// </summary>
        /// <param name="sender">支付方式按钮</param>
        /// <param name="e"></param>
        private void btnPayment_Click(object sender, EventArgs e)
        {
            // The sender is the tile's button and its parent is the MemberPayway tile;
            // tbValue_MouseLeave calls in here with the same shape.
            MyButton btnPayment = (MyButton)sender;
            MemberPayway memberPayway = (MemberPayway)btnPayment.Parent;

            decimal money = 0;
            // The placeholder or empty text parses to 0, which the scan-pay branch rejects below.
            decimal.TryParse(txtMoney.Text.Trim(), out money);
            //用于更改样式
            decimal selectMoney = 0;
            //会员支付微信，会员支付，会员支付宝
            if (memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString()
                || memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString()
                || memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString()
                || memberPayway.cmPaymentType.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
            {
                //主动点击需要判断
                bool isHasInfo = false;
                // Looks for any other tile that already holds an amount; only then does the
                // cashier need to confirm discarding them.
                foreach (MemberPayway item in panelPayMethod.Controls)
                {
                    if (!string.IsNullOrEmpty(item.tbValue.Text) && item.cmPaymentType.paymentType != memberPayway.cmPaymentType.paymentType)
                    {
                        isHasInfo = true;
                        break;
                    }
                }
                if (isHasInfo)
                {
                    // Declining the confirmation leaves every tile unchanged.
                    if (!BasicClass.Instance().IsMsgBox("使用" + memberPayway.cmPaymentType.paymentName + "支付后，就会自动将已选的其他支付方式清空！"))
                    {
                        return;
                    }
                    foreach (MemberPayway item in panelPayMethod.Controls)
                    {
                        if (item.cmPaymentType.paymentType != memberPayway.cmPaymentType.paymentType)
                        {
                            item.isBtnSelected = false;//设置状态
                            //更改按钮状态
                            item.btnPayment.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                            item.btnPayment.FlatAppearance.BorderSize = 1;
                            item.btnPayment.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                            item.btnPayment.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                            item.btnPayment.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                            item.tbValue.Text = string.Empty;
                        }
                    }
                }

                // The full amount goes in first, even before the zero check and verification.
                // Setting it raises tbValue_TextChanged and re-totals payCardMoeny.
                memberPayway.tbValue.Text = money.ToString();//设置充值金额为该支付方式
                if (money == 0)
                {
                    // A zero amount, including the placeholder case, stops here with an error and
                    // returns focus to the amount box.
                    BasicClass.Instance().ErrorBox(memberPayway.cmPaymentType.paymentName + "支付时，请输入充值金额,且充值金额大于0！");
                    this.txtMoney.Focus();
                }
                else
                {
                    //对充值相关的验证
                    if (isCardOpen)
                    {
                        // Host-side checks run before any network call. On failure the tile keeps
                        // the amount written above but is not highlighted.
                        if (!cardOpen.LoadVerification(money))//对开卡和充值的相关验证
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!MyFrmRecMember.LoadVerification())
                        {
                            return;
                        }
                    }
                    memberPayway.isBtnSelected = true;
                    memberPayway.btnPayment.BackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                    memberPayway.btnPayment.FlatAppearance.BorderSize = 0;
                    memberPayway.btnPayment.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                    memberPayway.btnPayment.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                    memberPayway.btnPayment.ForeColor = System.Drawing.Color.White;
                    // Re-formats the amount with "0.##", e.g. 300.00 becomes "300".
                    memberPayway.tbValue.Text = money.ToString("0.##");////设置充值金额为该支付方式
                    //start----------进行第三方的支付调用--------
                    string jsonData = "", url = "", returnResultCode = "";
                    CmLocalTradeOrder cmLocalTradeOrder = new CmLocalTradeOrder();
                    ApiMember_GetTradeNo apiMember_GetTradeNo = null;
                    // The host fills the trade-number request through ref. Its payment type is
                    // then overwritten with the chosen tile's type.
                    if (isCardOpen)
                    {
                        this.cardOpen.GetApiMemberGetTradeNo(ref apiMember_GetTradeNo);
                        apiMember_GetTradeNo.paymentType = memberPayway.cmPaymentType.paymentType;
                    }
                    else
                    {
                        this.MyFrmRecMember.GetApiMemberGetTradeNo(ref apiMember_GetTradeNo);
                        apiMember_GetTradeNo.paymentType = memberPayway.cmPaymentType.paymentType;
                    }
                    jsonData = GetLanvetro8Link.createJsonParams(apiMember_GetTradeNo);
                    // Card opening and recharge ask for a trade number at different member-API
                    // endpoints built from the same base URL.
                    if (isCardOpen)
                    {
                        url = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, Lanvetro8Config.openMemberCardForCheck);
                    }
                    else
                    {
                        url = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, Lanvetro8Config.memeberCardRechargeForTradeNo);
                    }

                    ApiMember_ReciveGetTradeNo reciveGetTradeNo = null;

                    // The request must both arrive and return resultCode "200" to continue. On
                    // success, returnResultCode carries the JSON reply to deserialize.
                    if (SendDataToCloud.SendPostDataToCloud(url, jsonData, ref returnResultCode, true, 30))
                    {
                        reciveGetTradeNo = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(returnResultCode);
                        if (reciveGetTradeNo.resultCode != "200")
                        {
                            Log.BugInfo("获取" + memberPayway.cmPaymentType.paymentName + "交易号失败！/r/n", returnResultCode);
                            BasicClass.Instance().ErrorBox(reciveGetTradeNo.resultDesc ?? "");
                            return;
                        }
                    }
                    else
                    {
                        Log.BugInfo("获取" + memberPayway.cmPaymentType.paymentName + "交易号失败！/r/n", returnResultCode);
                        // On transport failure, returnResultCode holds the error text. The two
                        // matched phrases pick the "network disconnected" message; anything else
                        // is reported as the head-office service being unavailable.
                        if (returnResultCode.IndexOf("无法连接到远程服务器") > -1 || returnResultCode.IndexOf("连接服务器超时") > -1)
                        {
                            BasicClass.Instance().ErrorBox("当前网络已断开，联网后才可以使用" + memberPayway.cmPaymentType.paymentName + "！");
                        }
                        else
                        {
                            BasicClass.Instance().ErrorBox("总部服务不可用，请联系总部！");
                        }
                        return;
                    }

                    // The local trade order is stored with status TOS_001 before the payment
                    // dialog opens. Later the same record is updated to TOS_002 on success or
                    // TOS_003 otherwise.
                    cmLocalTradeOrder.ltoId = Lanvetro8Config.GetGuid();
                    cmLocalTradeOrder.chainId = BasicClass.Instance().basicInfo.chainId;
                    cmLocalTradeOrder.restId = BasicClass.Instance().basicInfo.restId;
                    cmLocalTradeOrder.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                    cmLocalTradeOrder.tradeNo = reciveGetTradeNo.tradeNo;
                    cmLocalTradeOrder.mobile = apiMember_GetTradeNo.mobile;
                    cmLocalTradeOrder.createTime = DateTime.Now.ToString();
                    cmLocalTradeOrder.createBy = BasicClass.Instance().basicInfo.userId;
                    cmLocalTradeOrder.updateTime = DateTime.Now.ToString();
                    cmLocalTradeOrder.updateBy = BasicClass.Instance().basicInfo.userId;
                    cmLocalTradeOrder.onLinePaymentType = EnumClass.OnLinePaymentTypeEnum.OPT_200.ToString();
                    cmLocalTradeOrder.tradeOrderType = EnumClass.TradeOrderTypeEnum.TOT_002.ToString();
                    cmLocalTradeOrder.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_001.ToString();
                    cmLocalTradeOrder.money = money;
                    CmLocalTradeOrder_BLL.Instance().AddLocalTradeOrder(cmLocalTradeOrder);
                    ApiMember_GiveCard apiMember_GiveCard = null;
                    ApiMember_CardRecharge apiMember_CardRecharge = null;
                    if (isCardOpen)
                    {
                        // The host builds the card-open or recharge request, carrying the amount
                        // and the new trade number, for the scan-pay dialog. Only the object
                        // matching the mode is non-null.
                        this.cardOpen.GetApiMemberGiveCard(money, cmLocalTradeOrder.tradeNo, ref apiMember_GiveCard);
                    }
                    else
                    {
                        this.MyFrmRecMember.GetApiMemberCardRecharge(money, cmLocalTradeOrder.tradeNo, ref apiMember_CardRecharge);
                    }
                    //弹出二维码支付成功 开卡充值或者充值
                    FrmMemberWxScanPay MemberWxScanPay
                        = new FrmMemberWxScanPay(apiMember_GiveCard, apiMember_CardRecharge, isCardOpen,
                                                 memberPayway.cmPaymentType.paymentName,
                                                 memberPayway.cmPaymentType.paymentType,
                                                 money);
                    // The dialog performs the scan payment. Only DialogResult.OK counts as paid;
                    // any other result takes the failure branch.
                    if (MemberWxScanPay.ShowDialog() == DialogResult.OK)
                    {
                        cmLocalTradeOrder.money = money;
                        cmLocalTradeOrder.mbId = MemberWxScanPay.ReciveGetTradeOrder.mbId;
                        cmLocalTradeOrder.mcId = MemberWxScanPay.ReciveGetTradeOrder.mcId;
                        cmLocalTradeOrder.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_002.ToString();
                        CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(cmLocalTradeOrder);
                        if (isCardOpen)
                        {
                            // Masks the returned mobile as the first three characters, four
                            // asterisks and characters 7 to 10. For example, 12345678901 becomes
                            // 123****8901. A non-empty value shorter than 11 characters after
                            // trimming makes Substring throw.
                            string userMobile = MemberWxScanPay.ReciveGetTradeOrder.userMobile.Length > 0
                                                    ? string.Format("{0}****{1}", MemberWxScanPay.ReciveGetTradeOrder.userMobile.Trim().Substring(0, 3), MemberWxScanPay.ReciveGetTradeOrder.userMobile.Trim().Substring(7, 4))
                                                    : string.Empty;
                            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(),
                                                            string.Format("新开卡{0}会员并充值{1}元",
                                                            userMobile, MemberWxScanPay.ReciveGetTradeOrder.realRechargeMoney));

                            //打印小票 需要返回交易单号
                            MemberRechargeOrder memberRechargeOrder = new MemberRechargeOrder();
                            memberRechargeOrder.tradeNo = cmLocalTradeOrder.tradeNo;
                            memberRechargeOrder.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                            memberRechargeOrder.operationName = BasicClass.Instance().basicInfo.name;
                            memberRechargeOrder.mobile = MemberWxScanPay.ReciveGetTradeOrder.userMobile;
                            memberRechargeOrder.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            memberRechargeOrder.rechargeMoney = MemberWxScanPay.ReciveGetTradeOrder.rechargeMoney;
                            memberRechargeOrder.realRechargeMoney = MemberWxScanPay.ReciveGetTradeOrder.realRechargeMoney;
                            memberRechargeOrder.currentBalance = MemberWxScanPay.ReciveGetTradeOrder.currentBalance;
                            memberRechargeOrder.currentIntegral = MemberWxScanPay.ReciveGetTradeOrder.currentIntegral;
                            memberRechargeOrder.addIntegral = MemberWxScanPay.ReciveGetTradeOrder.addIntegral;
                            memberRechargeOrder.giveMoney = MemberWxScanPay.ReciveGetTradeOrder.giveMoney;
                            memberRechargeOrder.memberPayment = apiMember_GiveCard.memberPayment;
                            // The balance and points come back as text. Unparsable values become 0
                            // on the host.
                            decimal outCurrentBalance = 0;
                            decimal.TryParse(memberRechargeOrder.currentBalance, out outCurrentBalance);
                            this.cardOpen.currentBalance = outCurrentBalance;

                            int outOutCurrentIntegral = 0;
                            int.TryParse(memberRechargeOrder.currentIntegral, out outOutCurrentIntegral);
                            this.cardOpen.currentIntegral = outOutCurrentIntegral;//接收开卡记录一下返回的积分
                            string printData = "";
                            // Copies the phone-display setting into the shared basic info before
                            // printing, so the receipt printer reads the current setting.
                            BasicClass.Instance().basicInfo.isAllDisplayTel = BasicClass.Instance().displayTelSetting.setInformation ?? "";

                            // Prints the recharge receipt to the front-desk printers. printData
                            // receives what the printer call returns through ref and is not used
                            // further here.
                            PrintRechargeBill.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, memberRechargeOrder, false, ref printData);
                        }
                        else
                        {
                            string userMobile = MemberWxScanPay.ReciveGetTradeOrder.userMobile.Length > 0
                                                    ? string.Format("{0}****{1}", MemberWxScanPay.ReciveGetTradeOrder.userMobile.Trim().Substring(0, 3), MemberWxScanPay.ReciveGetTradeOrder.userMobile.Trim().Substring(7, 4))
                                                    : string.Empty;
                            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(),
                                                            string.Format("为{0}的会员充值金额{1}元",
                                                            userMobile, MemberWxScanPay.ReciveGetTradeOrder.realRechargeMoney));

                            //打印小票 需要返回交易单号
                            MemberRechargeOrder memberRechargeOrder = new MemberRechargeOrder();
                            memberRechargeOrder.tradeNo = cmLocalTradeOrder.tradeNo;
                            memberRechargeOrder.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                            memberRechargeOrder.operationName = BasicClass.Instance().basicInfo.name;
                            memberRechargeOrder.mobile = MemberWxScanPay.ReciveGetTradeOrder.userMobile;
                            memberRechargeOrder.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            memberRechargeOrder.rechargeMoney = MemberWxScanPay.ReciveGetTradeOrder.rechargeMoney;
                            memberRechargeOrder.realRechargeMoney = MemberWxScanPay.ReciveGetTradeOrder.realRechargeMoney;
                            memberRechargeOrder.currentBalance = MemberWxScanPay.ReciveGetTradeOrder.currentBalance;
                            memberRechargeOrder.currentIntegral = MemberWxScanPay.ReciveGetTradeOrder.currentIntegral;
                            memberRechargeOrder.addIntegral = MemberWxScanPay.ReciveGetTradeOrder.addIntegral;
                            memberRechargeOrder.giveMoney = MemberWxScanPay.ReciveGetTradeOrder.giveMoney;
                            memberRechargeOrder.memberPayment = apiMember_CardRecharge.memberPayment;
                            decimal outCurrentBalance = 0;
                            decimal.TryParse(memberRechargeOrder.currentBalance, out outCurrentBalance);
                            this.MyFrmRecMember.currentBalance = outCurrentBalance;
                            this.MyFrmRecMember.currentIntegral = memberRechargeOrder.currentIntegral;
                            string printData = "";
                            BasicClass.Instance().basicInfo.isAllDisplayTel = BasicClass.Instance().displayTelSetting.setInformation ?? "";
                            PrintRechargeBill.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, memberRechargeOrder, false, ref printData);
                        }
                        // In card-opening mode with the enter-ordering option ticked, the new
                        // card's mobile is put into the member search box. The search then runs
                        // before the host's success handling.
                        if (isCardOpen)
                        {
                            if (picCheckFlag)
                            {
                                BasicClass.Instance().myFrmDish.myFrmMember.memberList1.tbCardNo.Text = apiMember_GiveCard.mobile;
                                BasicClass.Instance().myFrmDish.myFrmMember.memberList1.btnFind_Eat_Click(null, null);
                            }
                            BasicClass.Instance().SuccessBox("开卡成功！");
                            this.cardOpen.CardOpenSuccess();
                        }
                        else
                        {
                            BasicClass.Instance().SuccessBox("充值成功！");
                            MyFrmRecMember.RecMemberSuccess();
                        }
                    }
                    else
                    {
                        // Failure path: the dialog's return description is saved as the order's
                        // note, and the order is marked TOS_003.
                        cmLocalTradeOrder.notes = MemberWxScanPay.returnDesc ?? "";
                        cmLocalTradeOrder.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_003.ToString();
                        CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(cmLocalTradeOrder);
                        if (isCardOpen)
                        {
                            Log.BugInfo(string.Format("<{0}>开卡并充值结果--交易号:{1},状态:{2}",
                                memberPayway.cmPaymentType.paymentName, MemberWxScanPay.tradeNo, MemberWxScanPay.returnDesc), "");
                        }
                        else
                        {
                            Log.BugInfo(string.Format("<{0}>充值结果--交易号:{1},状态:{2}",
                                memberPayway.cmPaymentType.paymentName, MemberWxScanPay.tradeNo, MemberWxScanPay.returnDesc), "");
                        }
                        // The tile is returned to its unselected look. Clearing its amount re-runs
                        // tbValue_TextChanged, so by the TryParse below the box is empty,
                        // selectMoney stays 0 and payCardMoeny is left as recomputed.
                        memberPayway.tbValue.Text = "";
                        memberPayway.isBtnSelected = false;
                        memberPayway.btnPayment.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                        memberPayway.btnPayment.FlatAppearance.BorderSize = 1;
                        memberPayway.btnPayment.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                        memberPayway.btnPayment.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                        memberPayway.btnPayment.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        decimal.TryParse(memberPayway.tbValue.Text, out selectMoney);
                        this.payCardMoeny -= selectMoney;
                        memberPayway.tbValue.Text = "";
                    }
                }
            }
            else
            {
                //现金，银行卡
                if (memberPayway.isBtnSelected)//当前按钮已选择
                {
                    memberPayway.isBtnSelected = false;
                    memberPayway.btnPayment.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                    memberPayway.btnPayment.FlatAppearance.BorderSize = 1;
                    memberPayway.btnPayment.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                    memberPayway.btnPayment.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                    memberPayway.btnPayment.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                    // Deselecting subtracts this tile's amount, then clears its box, which
                    // re-totals payCardMoeny through tbValue_TextChanged.
                    decimal.TryParse(memberPayway.tbValue.Text, out selectMoney);
                    this.payCardMoeny -= selectMoney;
                    memberPayway.tbValue.Text = "";
                }
                else//当前按钮未选择
                {
                    memberPayway.isBtnSelected = true;
                    memberPayway.btnPayment.BackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                    memberPayway.btnPayment.FlatAppearance.BorderSize = 0;
                    memberPayway.btnPayment.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                    memberPayway.btnPayment.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                    memberPayway.btnPayment.ForeColor = System.Drawing.Color.White;
                    // Only an empty box is auto-filled, and only with a positive remainder. For
                    // example, with 300 to pay and 100 already on cash, selecting another tile
                    // fills 200 and sets the total to 300. A box that already holds text keeps it.
                    if (string.IsNullOrEmpty(memberPayway.tbValue.Text))
                    {
                        if ((money - payCardMoeny) > 0)
                        {
                            memberPayway.tbValue.Text = (money - payCardMoeny).ToString("0.##");
                            payCardMoeny = money;
                        }
                    }
                }
                // label1 is hidden in the designer and just mirrors the running total.
                this.label1.Text = payCardMoeny.ToString();
            }
        }
        #endregion

        #region 卡复选框处理
        /// <summary>
        /// 卡复选框按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckCard_Click(object sender, EventArgs e)
        {
            // Each click shows the other image of the pair and sets both matching flags to the new
            // state.
            MyPicture Pic = sender as MyPicture;
            switch (Pic.Tag.ToString().Trim())
            {
                // Clicking the visible ticked invoice image clears the invoice choice. The next
                // case, clicking the unticked image, sets it.
                case "picInvoice":
                    picInvoice.Visible = false;
                    picUnInvoice.Visible = !picInvoice.Visible;
                    picInvoiceFlag = false;
                    picUnInvoiceFlag = true;
                    break;
                case "picUnInvoice":
                    picInvoice.Visible = true;
                    picUnInvoice.Visible = !picInvoice.Visible;
                    picInvoiceFlag = true;
                    picUnInvoiceFlag = false;
                    break;
                // picCheckFlag drives the member search after a successful card opening in
                // btnPayment_Click.
                case "picCheck":
                    picCheck.Visible = false;
                    picUnCheck.Visible = !picCheck.Visible;
                    picCheckFlag = false;
                    picUnCheckFlag = true;
                    break;
                case "picUnCheck":
                    picCheck.Visible = true;
                    picUnCheck.Visible = !picCheck.Visible;
                    picCheckFlag = true;
                    picUnCheckFlag = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 会员充值隐藏进入点餐界面选项
        /// </summary>
        public void HideFun()
        {
            // Used for plain recharge: hides the enter-ordering option and clears its flag, so the
            // post-payment search step is skipped.
            label23.Visible = false;
            picCheck.Visible = false;
            picUnCheck.Visible = false;
            picCheckFlag = false;
        }
        #endregion

        #region 充值金额文本框
        /// <summary>
        /// 按键输入时只允许数字、回车和退格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter and 8 is Backspace; every other non-numeric key is blocked.
            // Char.IsNumber accepts any Unicode numeric character, not only ASCII digits. Together
            // with MaxLength 4 from the designer, typed amounts stay at most 9999.
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (Char)13 || e.KeyChar == (Char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 鼠标单击文本框需要执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoney_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking inside the placeholder empties the box. This triggers the empty branch of
            // txtMoney_TextChanged, which zeroes the displays, and the text turns black for real
            // input.
            if (this.txtMoney.Text.Contains("可输入其它金额"))
            {
                this.txtMoney.Text = "";
                this.txtMoney.ForeColor = System.Drawing.Color.Black;
            }
        }
        /// <summary>
        /// 鼠标离开文本框需要执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoney_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty restores the grey placeholder. txtMoney_TextChanged then skips
            // the calculation and stores the placeholder text in txtMoneyFlag.
            if (string.IsNullOrEmpty(this.txtMoney.Text.Trim()))
            {
                this.txtMoney.Text = "可输入其它金额";
                this.txtMoney.ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999");
            }
        }
        #endregion

        /// <summary>
        /// Must be called before the payment tiles are used. Passing a CardOpen selects
        /// card-opening mode; otherwise the frmRecMember host is used for recharge.
        /// </summary>
        public void RecPayInfo_Load(CardOpen cardOpen, frmRecMember MyFrmRecMember)
        {
            this.cardOpen = cardOpen;
            this.MyFrmRecMember = MyFrmRecMember;
            if (cardOpen != null)
            {
                isCardOpen = true;
            }
            // The caption next to the enter-ordering tick follows the mode: card opening or
            // recharge, each followed by entering the ordering screen.
            label23.Text = isCardOpen ? "开卡成功进入点餐界面" : "充值成功进入点餐界面";
        }

    }
}
