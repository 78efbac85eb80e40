/*
 * Runs the member-card top-up dialog: the constructor stores the member id and mobile, wires the
 * close handlers and prepares the embedded RecPayInfo payment panel. On confirm, btnSave_Click
 * rejects some payment types and checks through LoadVerification that the entered payments exactly
 * equal the top-up amount. It then requests a trade number from the member cloud API once, stores
 * a local trade order, and posts the recharge with payment lines built by
 * GetApiMemberCardRecharge. Afterwards it updates the local order status, writes a system log,
 * prints a receipt and finishes through RecMemberSuccess. The local order lives in a field for the
 * dialog's lifetime, so repeated clicks after a failure reuse it.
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
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelroRen.canyin_frontdesk.control;
using PelroRen.canyin_frontdesk.member;

namespace PelroRen.canyin_frontdesk
{
    public class frmRecMember : MyFrmBox
    {
        private ImageButton btnClose;
        public MyButton btnCancel;
        public MyButton btnSave;
        private RecPayInfo recPayInfo1;
        private Label label1;
        /// <summary>
        /// 会员id
        /// </summary>
        private string MbId = "";
        /// <summary>
        /// Member mobile; sent with the trade-number request and the recharge, stored on the local
        /// order, masked for the system log and printed on the receipt.
        /// </summary>
        private string mobile = "";
        /// <summary>
        /// Filled from the recharge response (0 if unparsable) and read by RecMemberSuccess; public
        /// so the caller can read the new balance after an OK result.
        /// </summary>
        public decimal currentBalance = 0;
        /// <summary>
        /// Copied as text from the recharge response and passed on in RecMemberSuccess.
        /// </summary>
        public string currentIntegral = "";
        DataTable GetCmStoreRuleTable = new DataTable();
        /// <summary>
        /// Local trade order for this dialog; its tradeNo stays empty until the first successful
        /// trade-number request, which is what btnSave_Click checks to decide whether to request
        /// one.
        /// </summary>
        CmLocalTradeOrder norralinTradeOrderModel = new CmLocalTradeOrder();
        CmMemberCardClass cmMemberCard = new CmMemberCardClass();//会员卡规则
        /// <summary>
        /// Set from the constructor argument, which is also pushed into recPayInfo1.
        /// </summary>
        private bool isCanIntegralFlag = false;//是否可以积分
        DataTable billTable = new DataTable();
        /// <summary>
        /// 充值成功后标记
        /// </summary>
        public bool isToFrmDish = false;
        private IContainer components = null;

        /// <summary>
        /// checkOutForm true hides part of the payment panel through HideFun; canIntegralFlag is
        /// stored here and on the panel.
        /// </summary>
        public frmRecMember(string MbId, string mobile, bool canIntegralFlag,bool checkOutForm)
        {
            InitializeComponent();
            this.MbId = MbId;
            this.mobile = mobile;
            this.isCanIntegralFlag = canIntegralFlag;

            btnClose.BackColor = Color.Transparent;
            btnClose.MouseDownImage = ImageResources.Close;
            btnClose.MouseUpImage = ImageResources.Close;
            btnClose.Cursor = Cursors.Hand;

            // The transparent label in the top-right corner shares this handler, so it acts as a
            // second close area.
            btnClose.Click += new EventHandler(btnClose_Click);
            label1.Click += new EventHandler(btnClose_Click);
            // The panel is loaded with this form as owner before its store rules are loaded and
            // before its integral flag is set.
            recPayInfo1.RecPayInfo_Load(null, this);
            recPayInfo1.GetCmStoreRuleInitLoad();
            recPayInfo1.isCanIntegralFlag = canIntegralFlag;
            this.SetTitle("充值");
            btnSave.Focus();
            if (checkOutForm)
            {
                recPayInfo1.HideFun();
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 获取充值交易码上传实体
        /// </summary>
        public void GetApiMemberGetTradeNo(ref ApiMember_GetTradeNo getTradeNoModel)
        {
            // The ref argument is replaced by a new instance, so whatever object the caller passed
            // in is discarded; only identity fields and the member id and mobile are set.
            getTradeNoModel = new ApiMember_GetTradeNo();
            getTradeNoModel.restId = BasicClass.Instance().basicInfo.restId;
            getTradeNoModel.chainId = BasicClass.Instance().basicInfo.chainId;
            getTradeNoModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            getTradeNoModel.mbId = this.MbId;
            getTradeNoModel.mobile = this.mobile;
        }
        /// <summary>
        /// 会员卡充值实体
        /// </summary>
        public void GetApiMemberCardRecharge(decimal refMoney, string tradeNo, ref ApiMember_CardRecharge getCardRechargeModel)
        {
            getCardRechargeModel = new ApiMember_CardRecharge();
            getCardRechargeModel.restId = BasicClass.Instance().basicInfo.restId;
            getCardRechargeModel.chainId = BasicClass.Instance().basicInfo.chainId;
            getCardRechargeModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            // Formats with up to two decimals and no trailing zeros, e.g. 100.50 becomes "100.5"
            // and 100 becomes "100".
            getCardRechargeModel.money = refMoney.ToString("0.##");
            getCardRechargeModel.isInvoice = recPayInfo1.picInvoiceFlag ? "1" : "0";
            getCardRechargeModel.mbId = MbId.Trim();
            getCardRechargeModel.tradeNo = tradeNo;
            getCardRechargeModel.userId = BasicClass.Instance().basicInfo.userId;
            getCardRechargeModel.userName = BasicClass.Instance().basicInfo.name;
            getCardRechargeModel.mobile = mobile;
            List<ApiMember_Paymet> memberPayment = new List<ApiMember_Paymet>();
            // The foreach casts every child of the payment panel to MemberPayway, so the panel is
            // expected to hold only those controls.
            foreach (MemberPayway Control in recPayInfo1.panelPayMethod.Controls)
            {
                decimal money = 0;
                decimal.TryParse(Control.tbValue.Text, out money);
                // Blank or non-numeric fields parse to 0 and are skipped; for kept lines the
                // trimmed text is sent as typed, not the parsed value.
                if (money > 0)
                {
                    ApiMember_Paymet memberPaymet = new ApiMember_Paymet();
                    memberPaymet.cptId = Control.cmPaymentType.cptId;
                    memberPaymet.paymentType = Control.cmPaymentType.paymentType;
                    memberPaymet.money = Control.tbValue.Text.Trim();
                    memberPaymet.payName = Control.payName;
                    memberPayment.Add(memberPaymet);
                }
            }
            getCardRechargeModel.memberPayment = memberPayment;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            // If any payment line with a positive amount uses member card, Alipay discount, coupon
            // or consumption card, the click ends here without a message.
            bool noPayWayFlag = false;
            decimal money11 = 0;
            //选中的支付方式
            foreach (MemberPayway Control in recPayInfo1.panelPayMethod.Controls)
            {
                money11 = 0;
                decimal.TryParse(Control.tbValue.Text, out money11);
                if (money11 > 0)
                {
                    if (Control.cmPaymentType.paymentType == ((int)MyCommon.EnumClass.PaymentType.MEMBER_CARD).ToString() ||
                       Control.cmPaymentType.paymentType == ((int)MyCommon.EnumClass.PaymentType.ALIPAY_DISCOUNT).ToString() ||
                        Control.cmPaymentType.paymentType == ((int)MyCommon.EnumClass.PaymentType.COUPON).ToString() ||
                       Control.cmPaymentType.paymentType == ((int)MyCommon.EnumClass.PaymentType.CONSUM_CARD).ToString())
                    {
                        noPayWayFlag = true;
                        break;
                    }
                }
            }

            if (noPayWayFlag)
            {
                return;
            }


            decimal price = 0;
            // A missing or non-numeric amount parses to 0, which LoadVerification rejects.
            decimal.TryParse(recPayInfo1.txtMoneyFlag.Trim(), out price);
            string JsonParams = "";
            string retString = "";
            if (LoadVerification())
            {
                // The trade number is only requested when the field is still empty.
                // norralinTradeOrderModel lives as long as the dialog, so a retry after a failed top-up
                // reuses the same trade number and local record instead of creating new ones.
                if (string.IsNullOrEmpty(norralinTradeOrderModel.tradeNo))
                {
                    #region 生成充值交易码
                    ApiMember_GetTradeNo getTradeNoModel = new ApiMember_GetTradeNo();
                    GetApiMemberGetTradeNo(ref getTradeNoModel);
                    JsonParams = GetLanvetro8Link.createJsonParams(getTradeNoModel);
                    string getTradeUrl = BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberGetRechargeTradeNo;
                    ApiMember_ReciveGetTradeNo getTradeModel = null;
                    if (SendDataToCloud.SendPostDataToCloud(getTradeUrl, JsonParams, ref retString, true, 1200))
                    {
                        getTradeModel = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(retString);
                        // The result code is compared as the string "200"; any other value shows
                        // the server's description and stops before a local order is written.
                        if (getTradeModel.resultCode != "200")
                        {
                            Log.BugInfo("会员卡充值失败\r\n", retString ?? "");
                            BasicClass.Instance().ErrorBox(getTradeModel.resultDesc ?? "");
                            return;
                        }
                    }
                    else
                    {
                        Log.BugInfo("会员卡充值失败\r\n", retString ?? "");
                        BasicClass.Instance().ErrorBox(retString);
                        return;
                    }

                    //记录交易码本地记录
                    norralinTradeOrderModel.ltoId = Lanvetro8Config.GetGuid();
                    norralinTradeOrderModel.chainId = BasicClass.Instance().basicInfo.chainId;
                    norralinTradeOrderModel.restId = BasicClass.Instance().basicInfo.restId;
                    norralinTradeOrderModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                    norralinTradeOrderModel.tradeNo = getTradeModel.tradeNo;
                    norralinTradeOrderModel.mobile = this.mobile;
                    norralinTradeOrderModel.createTime = System.DateTime.Now.ToString();
                    norralinTradeOrderModel.createBy = BasicClass.Instance().basicInfo.userId;
                    norralinTradeOrderModel.updateTime = System.DateTime.Now.ToString();
                    norralinTradeOrderModel.updateBy = BasicClass.Instance().basicInfo.userId;
                    norralinTradeOrderModel.onLinePaymentType = MyCommon.EnumClass.OnLinePaymentTypeEnum.OPT_100.ToString();
                    norralinTradeOrderModel.tradeOrderType = MyCommon.EnumClass.TradeOrderTypeEnum.TOT_002.ToString();
                    norralinTradeOrderModel.tradeOrderStatus = MyCommon.EnumClass.TradeOrderStatusEnum.TOS_001.ToString();
                    // On a retry that reuses the trade number this amount is not rewritten until
                    // the recharge succeeds.
                    norralinTradeOrderModel.money = price;
                    CmLocalTradeOrder_BLL.Instance().AddLocalTradeOrder(norralinTradeOrderModel);
                    #endregion
                }

                #region 会员卡充值
                ApiMember_CardRecharge cardReChargeModel = null;
                // Uses the same parsed price that LoadVerification just checked, and the stored
                // trade number whether it is new or reused.
                GetApiMemberCardRecharge(price, norralinTradeOrderModel.tradeNo, ref cardReChargeModel);

                JsonParams = GetLanvetro8Link.createJsonParams(cardReChargeModel);
                string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberRecharge;
                // A transport failure stores the returned text in the order notes and marks the
                // order TOS_003, keeping its trade number for the next attempt.
                if (!SendDataToCloud.SendPostDataToCloud(url, JsonParams, ref retString, false, 1200))
                {
                    norralinTradeOrderModel.notes = retString;
                    norralinTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_003.ToString();
                    CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(norralinTradeOrderModel);
                    Log.BugInfo("会员卡充值失败\r\n", retString ?? "");
                    BasicClass.Instance().ErrorBox("充值失败！");
                    return;
                }
                ApiMember_ReciveTradeOrder reciveTradeOrderModel = JsonConvert.DeserializeObject<ApiMember_ReciveTradeOrder>(retString);
                // A reply with a code other than "200" is handled like a transport failure, except
                // that the notes hold the server's description.
                if (reciveTradeOrderModel.resultCode != "200")
                {
                    norralinTradeOrderModel.notes = reciveTradeOrderModel.resultDesc ?? "";
                    norralinTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_003.ToString();
                    CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(norralinTradeOrderModel);
                    Log.BugInfo("会员卡充值失败\r\n", retString ?? "");
                    BasicClass.Instance().ErrorBox("充值失败！");
                    return;
                }

                // Rewritten on success, so after a retry with a changed amount the order ends with
                // the amount that went through; member and card ids come from the response.
                norralinTradeOrderModel.money = price;
                norralinTradeOrderModel.mbId = reciveTradeOrderModel.mbId;
                norralinTradeOrderModel.mcId = reciveTradeOrderModel.mcId;
                norralinTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_002.ToString();
                CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(norralinTradeOrderModel);
                #endregion

                #region 记录日志+打印小票
                // Masks the middle digits, e.g. "12345678901" becomes "123****8901"; any trimmed
                // mobile shorter than 11 characters logs an empty string.
                string confidentialMobile = this.mobile.Trim().Length >= 11
                     ? string.Format("{0}****{1}", this.mobile.Trim().Substring(0, 3), this.mobile.Trim().Substring(7, 4)) : string.Empty;
                BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("为{0}的会员充值金额{1}元", confidentialMobile, reciveTradeOrderModel.realRechargeMoney));
                #region 打印小票
                MemberRechargeOrder memberBillModel = new MemberRechargeOrder();
                memberBillModel.tradeNo = norralinTradeOrderModel.tradeNo;
                memberBillModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                memberBillModel.operationName = BasicClass.Instance().basicInfo.name;
                memberBillModel.mobile = this.mobile;
                memberBillModel.createTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                memberBillModel.rechargeMoney = reciveTradeOrderModel.rechargeMoney;
                memberBillModel.realRechargeMoney = reciveTradeOrderModel.realRechargeMoney;
                memberBillModel.currentBalance = reciveTradeOrderModel.currentBalance;
                // Also fills the public balance field; a value that does not parse leaves it at 0.
                decimal.TryParse(reciveTradeOrderModel.currentBalance, out currentBalance);
                memberBillModel.currentIntegral = reciveTradeOrderModel.currentIntegral;
                currentIntegral = reciveTradeOrderModel.currentIntegral;
                memberBillModel.addIntegral = reciveTradeOrderModel.addIntegral;
                memberBillModel.giveMoney = reciveTradeOrderModel.giveMoney;
                // The receipt lists the payment lines actually sent in the request, i.e. only
                // those with a positive amount.
                memberBillModel.memberPayment = cardReChargeModel.memberPayment;

                string JsonParamsStr = "";
                // The phone display setting is copied onto basicInfo before printing, with null
                // turned into an empty string.
                BasicClass.Instance().basicInfo.isAllDisplayTel = BasicClass.Instance().displayTelSetting.setInformation ?? "";
                PrintRechargeBill.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, memberBillModel, false, ref JsonParamsStr);
                #endregion

                BasicClass.Instance().SuccessBox("充值成功！");
                RecMemberSuccess();
                #endregion
            }


        }

        public void RecMemberSuccess()
        {
            // Only when the panel's checkout option is set is the new balance handed to the dish
            // form's member info and its eat handler invoked.
            if (recPayInfo1.picCheckFlag)//结账
            {
                this.isToFrmDish = true;
                // Formatted with up to two decimals, e.g. 250.00 becomes "250".
                BasicClass.Instance().myFrmDish.myFrmMember.reciveMemberInfo.currentBalance = currentBalance.ToString("0.##");
                BasicClass.Instance().myFrmDish.myFrmMember.reciveMemberInfo.currentIntegral = currentIntegral.ToString();
                BasicClass.Instance().myFrmDish.btnEat_Click(null, null);
            }
            // Setting DialogResult closes the dialog when it was shown modally, returning OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 加载验证
        /// </summary>
        public bool LoadVerification()
        {
            // Requires a positive top-up amount exactly equal to the panel's payment total; e.g.
            // amount 100 with payments 80 fails as insufficient, with 120 as too large, each after
            // showing an error box.
            decimal price = 0;
            //充值金额
            decimal.TryParse(recPayInfo1.txtMoneyFlag.Trim(), out price);

            if (price <= 0)
            {
                BasicClass.Instance().ErrorBox("请输入充值金额！");
                return false;
            }
            if (recPayInfo1.payCardMoeny < price)
            {
                BasicClass.Instance().ErrorBox("支付金额不足！");
                return false;
            }
            if (recPayInfo1.payCardMoeny > price)
            {
                BasicClass.Instance().ErrorBox("支付金额大于充值金额！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the designer component container when disposing from code, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; btnCancel carries DialogResult.Cancel, so it closes a modal dialog
        /// without a handler, while btnSave is wired to btnSave_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnClose = new ImageButton();
            this.btnCancel = new MyButton();
            this.btnSave = new MyButton();
            this.recPayInfo1 = new RecPayInfo();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.ForeColor = Color.Transparent;
            this.label1.Location = new Point(872, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 50);
            this.label1.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackColor = Color.Silver;
            this.btnClose.BorderColor = Color.Empty;
            this.btnClose.ClickImage = null;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("宋体", 12F);
            this.btnClose.Location = new Point(13, 14);
            this.btnClose.MouseDownImage = null;
            this.btnClose.MouseUpImage = null;
            this.btnClose.MouseUpImageName = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(24, 22);
            this.btnClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 1;
            this.btnClose.TabStop = false;
            this.btnClose.TextAlignment = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(70, 70, 69);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(70, 70, 69);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(70, 70, 69);
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 70, 69);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(450, 514);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 56);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(46, 204, 94);
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = Color.FromArgb(46, 204, 94);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 204, 94);
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.FromArgb(46, 204, 94);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(339, 514);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 56);
            this.btnSave.TabIndex = 76;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // recPayInfo1
            // 
            this.recPayInfo1.BackColor = Color.White;
            this.recPayInfo1.Location = new Point(6, 62);
            this.recPayInfo1.Name = "recPayInfo1";
            this.recPayInfo1.Size = new Size(906, 353);
            this.recPayInfo1.TabIndex = 78;
            // 
            // frmRecMember
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(924, 600);
            this.Controls.Add(this.recPayInfo1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "frmRecMember";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmRecMember";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.recPayInfo1, 0);
            ((ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
