/*
 * Sets up the checkout form. The constructor stores the bill and its totals, and keeps cloned
 * copies of the dish list and delivery record. It then builds an empty five-row list of chosen
 * payments and a two-by-six grid of payment-method buttons, and applies images to the member,
 * coupon and discount controls. Chosen payments live in selPaymentList, and the selected method
 * button carries its CmPaymentType in Tag. When a row's delete mark is clicked, the matching entry
 * is removed from selPaymentList. FillPayment and then ComputePayInfo(false) run afterwards, so
 * the rows and amounts follow the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Collections;

using MyModel;
using MyCommon;
using MyPrint;
using MyBLL;
using MyResources;
using MyControl;

namespace PelroRen
{
    public partial class frmCheckOut : Form
    {
        int sumPaymentTypeRecord = 0; //支付方式总记录条数

        decimal realTotalCost = 0; //正价总价
        decimal oriTotalCost = 0; //原价总价
        decimal memberPriceDiscountCost = 0; //会员价优惠金额
        decimal memberDiscountCost = 0; //会员折扣优惠金额
        /// <summary>
        /// This starting instance is replaced by the constructor argument before any other code
        /// here reads it.
        /// </summary>
        NorralinBill norralinBill = new NorralinBill();
        string char1 = "未选券";
        string char2 = "无优惠券";
        private bool isDeliveryOrderedCheckOut = false; //判断是否是外卖新开市先通知后收银
        CmLocalTradeOrder norralinTradeOrderModel = new CmLocalTradeOrder();
        public ApiMember_ReciveMemberInfo reciveMemberInfo = new ApiMember_ReciveMemberInfo();
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// BillDishesList and oldBillDishesList are filled by two separate Clone calls on the same
        /// constructor argument. Only oldBillDishesList is public.
        /// </summary>
        List<NorralinBillDishes> BillDishesList = new List<NorralinBillDishes>();
        List<NorralinBillPayment> norralinBillPaymentList = new List<NorralinBillPayment>();
        NorralinBillDelivery norralinBillDelivery = new NorralinBillDelivery();

        Decimal payCashMoney = 0;//支付的现金

        #region 支付方式相关
        /// <summary>
        /// Payments added to the bill so far. DelPayment_Click finds an entry by its payment id
        /// through GetThePayment and removes it from here.
        /// </summary>
        List<NorralinBillPayment> selPaymentList = new List<NorralinBillPayment>();
        public List<NorralinBillDishes> oldBillDishesList = new List<NorralinBillDishes>();
        decimal payableCost = 0; //应付总计
        decimal manualDiscount = 0; //手动打折
        public bool isHasEstimateDish = false; //是否有出品厨房为打木架的菜
        private bool isNegativePayableCost = false; //最后的应付金额是否是负数的
        /// <summary>
        /// Stays null until a method is chosen. When set, its Tag must hold a CmPaymentType,
        /// because DelPayment_Click casts it to read cptId.
        /// </summary>
        MyButton selBtnPayment = null; //默认选中支付方式
        List<CmPaymentType> cmPaymentTypeList = null;
        private MyControl.MyPanel pnlMember;
        private Label lbMemberInfo;
        private MyControl.MyPanel myPanel1;
        private MyButton btnFreeBill;
        private MyButton btnIsInvoice;
        private MyButton btnCancel;
        private Label label4;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label6;
        private Label label5;
        private Label lbMolingModeCost;
        private Label lbDiscountCostValue;
        private Label lbOddChangeValue;
        private Label lbRealCostValue;
        private Label lbPayableCostValue;
        private Label lbDiscountName;
        private ImageButton btnVoucher;
        private ImageButton btnDiscount;
        private MyButton btn7;
        private MyButton btn8;
        private MyButton btn9;
        private MyButton btn0;
        private MyButton btnDot;
        private MyButton btn6;
        private MyButton btn5;
        private MyButton btn4;
        private MyButton btnClear;
        private MyButton btn3;
        private MyButton btn2;
        private MyButton btn1;
        private MyButton btn10;
        private MyButton btn20;
        private MyButton btn50;
        private MyButton btn100;
        private MyButton btnCollectMoney;
        string paymentType = ""; //支付方式
        private TextBox tbPaymoney;
        #endregion
        
        #region 会员卡及优惠券相关
        //记录卡状态
        public Hashtable hsCard = new Hashtable();
        private Label label10;
        private Label label17;
        string memberCardName = ""; //会员卡名称
        string consumeCardName = ""; //消费卡名名称
        string yoCardName = ""; //柚卡优满分名称
        string blendPayName = ""; //混合支付名称
        private Label label18;
        int currentIndex = 1;
        MyButton btnPaymentPage = null;
        #endregion

        #region 会员页
        private Label lbCollectMoneyValue;
        private Label label12;
        private MyControl.MyPicture pbMember;
        private Label lb1;
        private Label lbCurrentBalance;
        private Label lbCardInfo;
        private Label label14;
        private Label lbMemberName;
        private Label lbConsumeCardBalance;
        private Label label20;
        private Label lbConsumeCardNo;
        private Label label13;
        private Label lbRealCouponMoney;
        private MyPanel pnlCoupon;
        private Label lbDiscountCouponName;
        private MyPicture pbDelCoupon;
        private Label label3;
        private Label label11;
        private Label lbCurrentIntegral;
        private Label lbMobile;
        private Label lbMemberCardFun;
        private Label label19;
        private Label label15;
        private RoundButton btnSelMember;
        private RoundButton btnClearMember1;
        private MyPanel pnlNoMemeber;
        private RoundButton btnSelMember1;
        private MyPicture picNoCardIco;
        private MyPanel pnlConsume;
        private MyPicture picConsumeCard;
        private RoundButton btnSelMember2;
        private RoundButton btnClearMember2;
        private Label label1;
        private Label lbYocardBalance;
        private Label lbYocard;
        private ImageButton btnManualDiscount;
        private Label lbMemberPriceCostValue;
        private Label label16;
        private Label lbMemberDiscountCostValue;

        int clickBigRMBTimes = 0; //记录点击小数和大额的次数，取值0和1
        bool isInitClickRMB = false; //标识是否是设置支付金额，还是界面初始化的时候调用的
        #endregion
        #region 优惠券支付方式相关
        /// <summary>
        /// DelPayment_Click replaces this with a new empty list whenever the row it removes has
        /// PayId "0".
        /// </summary>
        List<NorralinBillPayment> paymentVoucherList = new List<NorralinBillPayment>(); //优惠券支付对象
        #endregion
        private Label label21;
        private Label lbCardLevel;
        private Label label22;
        private Label lbCardClass;
        private Label label2;
        private TableLayoutPanel pnlPayment;
        private TableLayoutPanel tlpBottom;
        private MyPicture btnCheckOut;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel pnlPay;
        private System.ComponentModel.IContainer components = null;
        /// <param name="realTotalCost">正价金额</param>
        /// <param name="oriTotalCost">原价金额</param>
        /// <param name="norralinBill">账单</param>
        /// <param name="norralinBillDishesList">账单详情</param>
        public frmCheckOut(int locationX, int locationY,decimal realTotalCost, decimal oriTotalCost, NorralinBill norralinBill, List<NorralinBillDishes> norralinBillDishesList, NorralinBillDelivery norralinBillDelivery, decimal payableCost)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;//关闭跨线程错误校验

            btnCheckOut.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            btnCheckOut.Image = ImageResources.checkOutAndPrint;
            
            pnlNoMemeber.BackgroundImage = ImageResources.NoCardBackGround;//没有会员卡背景
            picNoCardIco.Image = ImageResources.NoCardIco;
            picConsumeCard.Image = ImageResources.ConsumeCard;
            pnlNoMemeber.Location = new Point(2, 2);
            pnlConsume.Location = new Point(2, 2);
            pnlNoMemeber.BringToFront();
            // The size comes from BasicClass.Instance().myFrmDish, so that form must exist before
            // this one is built. For example, a dish form 1366 wide and 768 high gives a checkout
            // form 1056 wide and 768 high.
            this.Width = BasicClass.Instance().myFrmDish.Width-310;
            this.Height = BasicClass.Instance().myFrmDish.Height;
            this.Location = new Point(locationX, locationY);
            this.realTotalCost = realTotalCost;
            this.oriTotalCost = oriTotalCost;
            this.norralinBill = norralinBill;
            this.payableCost = payableCost;

            // All three conditions must hold: a non-empty bill number, billStatus 2 and billType
            // 2. Otherwise the flag keeps its false default.
            if (!string.IsNullOrEmpty(norralinBill.billNo) &&
                norralinBill.billStatus == 2 &&
                norralinBill.billType == 2)
            {
                this.isDeliveryOrderedCheckOut = true;
            }
            // The lists and the delivery record are taken through CloneObject.Clone and cast back
            // to their types, instead of keeping the caller's references directly.
            this.BillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(norralinBillDishesList);
            this.oldBillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(norralinBillDishesList);
            this.norralinBillDelivery = (NorralinBillDelivery)CloneObject.Clone(norralinBillDelivery);

            //初始化支付方式
            for (int i = 0; i < 5; i++)
            {
                // Five blank rows are created up front, named paymentItem0 to paymentItem4, in
                // column 0, rows 0 to 4. Both delete controls in a row go to DelPayment_Click,
                // which tells them apart by the sender's Name.
                PaymentItem paymentItem = new PaymentItem();
                paymentItem.PayName = "";
                paymentItem.PayMoney = "";
                paymentItem.PayId = "";
                paymentItem.Name = "paymentItem" + i.ToString();
                paymentItem.picDel.Click += new EventHandler(DelPayment_Click);
                paymentItem.pnDel.Click += new EventHandler(DelPayment_Click);
                paymentItem.Margin = new Padding(0, 0, 0, 0);
                paymentItem.Dock = DockStyle.Fill;
                this.pnlPay.Controls.Add(paymentItem, 0, i);
            }

            // The counter runs across both loops and names the buttons btnPayment1 to btnPayment12
            // row by row. For example, i = 2 and j = 3 gives btnPayment9, placed at column 2, row
            // 1.
            int paymentId = 1;

            for (int i = 1; i <= 2; i++)
            {
                for (int j = 1; j <= 6; j++){
                    MyButton btnPayment = new MyButton();
                    btnPayment.FlatAppearance.BorderSize = 0;
                    btnPayment.BackgroundImage = global::MyResources.ImageResources.payment_pay;
                    btnPayment.Name = "btnPayment" + paymentId;
                    // Each button has a 1-pixel right margin except the sixth in each row, which
                    // gets 0 at the row's right edge.
                    int marginRight = 1;
                    if (j == 6)
                    {
                        marginRight = 0;
                    }
                    // All twelve buttons share one click handler, so that handler has to work out
                    // which button was pressed from the sender.
                    btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
                    btnPayment.Margin = new Padding(0, 1, marginRight, 0);
                    btnPayment.Dock = DockStyle.Fill;
                    this.pnlPayment.Controls.Add(btnPayment, j-1, i - 1);
                    paymentId++;
            }
            }

            pbMember.Image = ImageResources.checkout_member;
            lbConsumeCardBalance.Text = "";
            lbConsumeCardNo.Text = "";
            pnlCoupon.BackgroundImage = global::MyResources.ImageResources.checkout_coupon;
            btnVoucher.BackColor = System.Drawing.Color.Transparent;
            btnVoucher.MouseDownImage = global::MyResources.ImageResources.payment_Voucher;
            btnVoucher.MouseUpImage = global::MyResources.ImageResources.payment_Voucher;
            this.btnVoucher.Text = "";

            btnDiscount.BackColor = System.Drawing.Color.Transparent;
            btnDiscount.MouseDownImage = global::MyResources.ImageResources.payment_Discount;
            btnDiscount.MouseUpImage = global::MyResources.ImageResources.payment_Discount;
            this.btnDiscount.Text = "";

            btnManualDiscount.BackColor = System.Drawing.Color.Transparent;
            btnManualDiscount.MouseDownImage = global::MyResources.ImageResources.payment_manualDiscount;
            btnManualDiscount.MouseUpImage = global::MyResources.ImageResources.payment_manualDiscount;
            this.btnManualDiscount.Text = "";
            this.btnCollectMoney.BackgroundImage = ImageResources.payment_CollectMoney;
            


            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // The handler is attached here, after the designer setup. Setting tbPaymoney.Text to a
            // different value later on, as DelPayment_Click does, also runs it.
            this.tbPaymoney.TextChanged += new EventHandler(tbPaymoney_TextChanged);
            GetGroupSumRecord(); //查询总记录条数
        }

        /// <summary>
        /// Removes a chosen payment when the delete picture or delete panel of a payment row is
        /// clicked. Clicks on rows with a hidden delete picture are ignored.
        /// </summary>
        private void DelPayment_Click(object sender, EventArgs e)
        {
            Control selLinkBtn = (Control)sender;
            PaymentItem paymentItem = null;
            // A sender named "picDel" sits two levels below its PaymentItem. Any other sender is
            // treated as a direct child of the row.
            if (selLinkBtn.Name == "picDel")
            {
                paymentItem = (PaymentItem)selLinkBtn.Parent.Parent;
            }
            else
            {
                paymentItem = (PaymentItem)selLinkBtn.Parent;
            }
            // Only rows whose delete picture is showing are acted on. Blank rows from the
            // constructor fall through with no change.
            if (paymentItem.picDel.Visible == true)
            {
                if (selBtnPayment != null)
                {
                    CmPaymentType cmPaymentType = (CmPaymentType)selBtnPayment.Tag;
                    // If the row belongs to the currently selected method, only the typed amount
                    // is cleared and the method returns. The entry stays in selPaymentList.
                    if (cmPaymentType.cptId == paymentItem.PayId)
                    {
                        tbPaymoney.Text = "";
                        return;
                    }

                }
                // If no payment matches the row's PayId, nothing is removed and the rows are not
                // redrawn.
                NorralinBillPayment norralinBillPayment = this.GetThePayment(paymentItem.PayId);
                if(norralinBillPayment != null)
                {
                    // Deleting the row with PayId "0" also empties paymentVoucherList, so its
                    // entries go along with that row.
                    if (paymentItem.PayId == "0")
                    {
                        this.paymentVoucherList = new List<NorralinBillPayment>();
                    }
                   
                    // The entry is removed before FillPayment and ComputePayInfo(false) run, so
                    // both see the shortened list. Focus then returns to the amount box for the
                    // next entry.
                    selPaymentList.Remove(norralinBillPayment);
                    FillPayment();
                    ComputePayInfo(false);
                    this.tbPaymoney.Focus();
                }
                
            }
        }


    }
}
