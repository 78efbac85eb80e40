/*
 * Shows a modal dialog that settles a bill against a member card or a gift/consume card through
 * the cloud member API. On Load it starts a background thread running ScanPay, disables Cancel and
 * starts a timer that animates the status label. ScanPay requests a trade number, records a local
 * trade order, posts the checkout, then writes balances and change amounts back into the bill and
 * payment-list objects the constructor received. On success it shows a confirmation and sets
 * DialogResult OK; on a reported failure it stops the timer, re-enables Cancel and shows the
 * error. Cancel and form closing both stop the timer and abort the thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using MyModel;
using Newtonsoft.Json;
using MyCommon;
using MyBLL;
using MyPrint;

namespace PelroRen
{
    public class FrmMemberPay : MyControl.MyFrmBox
    {
        #region 变量
        /// <summary>
        /// 订单模型
        /// </summary>
        NorralinBill norralinBill = null;
        /// <summary>
        /// 会员基础信息模型
        /// </summary>
        ApiMember_ReciveMemberInfo reciveMemberInfo = null;
        /// <summary>
        /// 实际会员卡金额
        /// </summary>
        decimal mbMoney = 0;
        /// <summary>
        /// 实际礼品卡金额
        /// </summary>
        decimal ccMoney = 0;
        /// <summary>
        /// 订单菜品集合
        /// </summary>
        List<NorralinBillDishes> BillDishesList = null;
        /// <summary>
        /// 会员支付方式
        /// </summary>
        List<ApiMember_Paymet> memberPaymentList = null;
        /// <summary>
        /// 当前添加的支付方式
        /// </summary>
        List<NorralinBillPayment> norralinBillPaymentList = null;
        /// <summary>
        /// 一级消费卡
        /// </summary>
        CmPaymentType yocardPayment = null;
        /// <summary>
        /// 支付交易号
        /// </summary>
        public string tradeNo = "";
        /// <summary>
        /// 找零的金额，不一定是会员的支付金额
        /// </summary>
        public string chageMoney = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// Only references are stored, so the changes ScanPay later makes to norralinBill and to
        /// items of norralinBillPaymentList are seen by whoever passed them in. reciveMemberInfo
        /// must be non-null because cardType is read first. A cardType of "1" shows mbMoney under
        /// the member card name, "2" shows ccMoney under the consume card name; any other value
        /// leaves chageMoney empty and lbPayMoney at its designer text.
        /// </summary>
        public FrmMemberPay(
            string memberCardName,
            string consumeCardName,
            decimal mbMoney,
            decimal ccMoney,
            NorralinBill norralinBill,
            ApiMember_ReciveMemberInfo reciveMemberInfo,
            List<NorralinBillDishes> BillDishesList,
            List<ApiMember_Paymet> memberPaymentList,
            List<NorralinBillPayment> norralinBillPaymentList,
            CmPaymentType yocardPayment)
        {
            InitializeComponent();
            // This static switch turns off the cross-thread check for every control in the
            // process, which is what lets ScanPay set lbInfo, BtnCancle and timer1 directly from
            // th1.
            Control.CheckForIllegalCrossThreadCalls = false;

            //窗口标题
            if (reciveMemberInfo.cardType == "1")
            {
                // The "0.##" format drops trailing zeros, e.g. 46.30 becomes "46.3" and 46.00
                // becomes "46".
                this.chageMoney = mbMoney.ToString("0.##");
                lbPayMoney.Text = mbMoney.ToString("0.##") + "元";
                base.SetTitle(memberCardName+"支付");
            }
            else if (reciveMemberInfo.cardType == "2")
            {
                this.chageMoney = ccMoney.ToString("0.##");
                lbPayMoney.Text = ccMoney.ToString("0.##") + "元";
                base.SetTitle(consumeCardName+"支付");
            }
            base.HideBtnClose();
            this.norralinBill = norralinBill;
            this.reciveMemberInfo = reciveMemberInfo;
            this.mbMoney = mbMoney;
            this.ccMoney = ccMoney;
            this.BillDishesList = BillDishesList;
            this.memberPaymentList = memberPaymentList;
            this.norralinBillPaymentList = norralinBillPaymentList;
            this.yocardPayment = yocardPayment;
        }
        #endregion

        #region 扫码
        /// <summary>
        /// Runs on th1 and makes three ordered steps: get a trade number, insert the local trade
        /// order, post the checkout. Each failure stops the timer, re-enables Cancel, puts the
        /// message in lbInfo and returns, leaving the dialog open.
        /// </summary>
        private void ScanPay()
        {
            string err = "";
            string jsonData = "";
            string apiUrl = "";
            CmLocalTradeOrder localTradeOrderModel = null;
            try
            {
                #region 获取交易号
                ApiMember_GetTradeNo apiMemberGetTradeNo = new ApiMember_GetTradeNo()
                {
                    restId = BasicClass.Instance().basicInfo.restId,
                    chainId = BasicClass.Instance().basicInfo.chainId,
                    deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                    mbId = this.norralinBill.mbId,
                    memberPayCode = this.reciveMemberInfo.memberPayCode
                };
                jsonData = GetLanvetro8Link.createJsonParams(apiMemberGetTradeNo);
                apiUrl = BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberGetCheckOutTradeNo;
                ApiMember_ReciveGetTradeNo getTradeNoResult = null;
                // The err argument doubles as the output: on success it carries the response body
                // that is deserialized next, on failure the error text shown to the user.
                if (SendDataToCloud.SendPostDataToCloud(apiUrl, jsonData, ref err, true, 10))
                {
                    getTradeNoResult = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(err);
                    if (getTradeNoResult.resultCode != "200")
                    {
                        Log.BugInfo("会员卡/礼品卡结账获取交易号失败!", err, "");
                        timer1.Stop();
                        BtnCancle.Enabled = true;
                        lbInfo.Text = getTradeNoResult.resultDesc ?? "";
                        return;
                    }
                }
                else
                {
                    Log.BugInfo("会员卡/礼品卡结账获取交易号失败!", err, "");
                    timer1.Stop(); 
                    BtnCancle.Enabled = true;
                    lbInfo.Text = err;
                    return;
                }
                // Once tradeNo is non-empty, BtnCancle_Click asks for confirmation before closing.
                tradeNo = getTradeNoResult.tradeNo;
                #endregion

                #region 入库当前交易号
                // The local record is inserted with status TOS_001 and money 0 before the checkout
                // call, so the trade number is stored even if checkout fails; later
                // AlterLocalTradeOrder calls move it to TOS_003 on failure or TOS_002 on success.
                localTradeOrderModel = new CmLocalTradeOrder();
                localTradeOrderModel.ltoId = Lanvetro8Config.GetGuid();
                localTradeOrderModel.chainId = BasicClass.Instance().basicInfo.chainId;
                localTradeOrderModel.restId = BasicClass.Instance().basicInfo.restId;
                localTradeOrderModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                localTradeOrderModel.tradeNo = this.tradeNo;
                localTradeOrderModel.billId = this.norralinBill.billId;
                localTradeOrderModel.mobile = this.norralinBill.mbMobile;
                localTradeOrderModel.createTime = System.DateTime.Now.ToString();
                localTradeOrderModel.createBy = BasicClass.Instance().basicInfo.userId;
                localTradeOrderModel.updateTime = System.DateTime.Now.ToString();
                localTradeOrderModel.updateBy = BasicClass.Instance().basicInfo.userId;
                localTradeOrderModel.onLinePaymentType = EnumClass.OnLinePaymentTypeEnum.OPT_100.ToString();
                localTradeOrderModel.tradeOrderType = EnumClass.TradeOrderTypeEnum.TOT_003.ToString();
                localTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_001.ToString();
                localTradeOrderModel.money = 0;
                CmLocalTradeOrder_BLL.Instance().AddLocalTradeOrder(localTradeOrderModel);
                #endregion

                #region 会员结账
                decimal mbCurrentBalance = 0;
                decimal ccCurrentBalance = 0;
                int currentIntegral = 0;
                ApiMember_CheckOut checkOut = new ApiMember_CheckOut();
                checkOut.restId = BasicClass.Instance().basicInfo.restId;
                checkOut.chainId = BasicClass.Instance().basicInfo.chainId;
                checkOut.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                checkOut.memberPayCode = reciveMemberInfo.memberPayCode;
                // Both amounts are sent whatever the cardType, formatted the same way as the
                // displayed amount.
                checkOut.money = mbMoney.ToString("0.##");
                checkOut.ccMoney = ccMoney.ToString("0.##");
                checkOut.isInvoice = this.norralinBill.isInvoice.ToString();
                // Left unset unless a yocard payment type was passed in.
                if (this.yocardPayment != null)
                {
                    checkOut.isCanUseYocardConsume = "1";
                }

                #region 使用优惠劵
                // A coupon id on the bill takes priority. Only when it is empty and gift coupons
                // were selected are coupons collected from dishes with dishSatus 3 and mcoId above
                // 0, e.g. dishes with mcoId 12 at 8.5 and mcoId 15 at 10 give "12,15" and
                // "8.5,10". If no dish matches, realCouponMoneys ends up empty rather than the
                // bill's own amount.
                string mcoIds = norralinBill.mcoId ?? "";
                string realCouponMoneys = norralinBill.realCouponMoney.ToString("0.##");
                if (string.IsNullOrEmpty(mcoIds) && reciveMemberInfo.selGiftCoupon != null)
                {
                    if (reciveMemberInfo.selGiftCoupon.Count > 0)
                    {
                        realCouponMoneys = "";
                        foreach (NorralinBillDishes item in BillDishesList)
                        {
                            if (item.dishSatus == 3)
                            {
                                if (item.mcoId > 0)
                                {
                                    mcoIds = mcoIds + item.mcoId.ToString() + ",";
                                    realCouponMoneys = realCouponMoneys + item.currentTotalCost.ToString("0.##")  + ",";
                                }
                            }
                        }
                    }
                }

                // Removes the trailing separator added after the last collected id.
                checkOut.mcoId = mcoIds.TrimEnd(',');
                checkOut.realCouponMoney = realCouponMoneys.TrimEnd(',');
                #endregion

                checkOut.mbId = norralinBill.mbId;
                checkOut.mcId = norralinBill.mcId;
                checkOut.ccId = norralinBill.ccId;
                checkOut.ccNo = norralinBill.ccNo;
                checkOut.billId = this.norralinBill.billId;
                checkOut.mobile = this.norralinBill.mbMobile;
                checkOut.isReturnBill = "0";
                checkOut.memberPayment = memberPaymentList;
                checkOut.tradeNo = this.tradeNo;
                checkOut.userId = BasicClass.Instance().basicInfo.userId;
                checkOut.userName = BasicClass.Instance().basicInfo.name;

                jsonData = GetLanvetro8Link.createJsonParams(checkOut);
                apiUrl = BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberCheckOut;
                // A transport failure is written to the local record as TOS_003 with the error
                // text in notes before the dialog reports it.
                if (!SendDataToCloud.SendPostDataToCloud(apiUrl, jsonData, ref err, true, 20))
                {
                    localTradeOrderModel.updateTime = System.DateTime.Now.ToString();
                    localTradeOrderModel.notes = err;
                    localTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_003.ToString();
                    CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(localTradeOrderModel);
                    Log.BugInfo("会员卡/礼品卡结账失败!", err, "");
                    timer1.Stop();
                    BtnCancle.Enabled = true;
                    lbInfo.Text = err;
                    return;
                }

                var checkOutResult = JsonConvert.DeserializeObject<ApiMember_ReciveTradeOrder>(err);
                if (checkOutResult.resultCode != "200")//更新失败状态
                {
                    localTradeOrderModel.updateTime = System.DateTime.Now.ToString();
                    localTradeOrderModel.notes = checkOutResult.resultDesc ?? "";
                    localTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_003.ToString();
                    CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(localTradeOrderModel);
                    Log.BugInfo("会员卡/礼品卡结账失败!", err, "");
                    timer1.Stop();
                    BtnCancle.Enabled = true;
                    lbInfo.Text = "结账失败！" + localTradeOrderModel.notes;
                    return;
                }

                // Success path: the record gets the charged amounts, the ids returned by the
                // server and the new balances.
                localTradeOrderModel.money = mbMoney;
                localTradeOrderModel.ccMoney = ccMoney;
                localTradeOrderModel.mbId = checkOutResult.mbId;
                localTradeOrderModel.mcId = checkOutResult.mcId;
                // TryParse sets its out value to 0 when the text is missing or not a number, so an
                // absent balance is stored as 0.
                Decimal.TryParse(checkOutResult.ccCurrentBalance, out ccCurrentBalance);
                Decimal.TryParse(checkOutResult.currentBalance, out mbCurrentBalance);
                Int32.TryParse(checkOutResult.currentIntegral, out currentIntegral);
                localTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_002.ToString();
                localTradeOrderModel.ccCurrentBalance = ccCurrentBalance;
                localTradeOrderModel.currentBalance = mbCurrentBalance;
                localTradeOrderModel.currentIntegral = currentIntegral;
                CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(localTradeOrderModel);
                #endregion

                #region 处理子帐套
                // Only member card and consume card entries are touched. If the server reports the
                // yocard was used, a member card entry is relabelled as the yocard payment type
                // and gets no balance split; the check still reads the entry's type from before
                // relabelling. Every other matching entry receives the real and given balance
                // amounts.
                decimal realBalanceMoney = 0;
                decimal giveBalanceMoney = 0;
                Decimal.TryParse(checkOutResult.realBalanceMoney, out realBalanceMoney);
                Decimal.TryParse(checkOutResult.giveBalanceMoney, out giveBalanceMoney);
                if (norralinBillPaymentList != null)
                {
                    foreach (var item in norralinBillPaymentList)
                    {
                        if (item.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString()
                            || item.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString())
                        {
                            if ((checkOutResult.isUsedYocardConsume ?? "") == "1" 
                                && item.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString())
                            {
                                item.cptId = this.yocardPayment.cptId;
                                item.cptName = this.yocardPayment.paymentName;
                                item.paymentType = this.yocardPayment.paymentType;
                            }
                            else
                            {
                                item.giveBalanceMoney = giveBalanceMoney;
                                item.realBalanceMoney = realBalanceMoney;
                            }
                        }
                    }
                } 
                #endregion
                
                #region 更新当前订单会员信息
                // addIntegral from the response is stored as the bill's mcChangeIntegral;
                // unparsable values become 0.
                decimal mcChangeMoney = 0;
                int mcChangeIntegral = 0;
                decimal ccChangeMoney = 0;
                decimal.TryParse(checkOutResult.mcChangeMoney, out mcChangeMoney);
                int.TryParse(checkOutResult.addIntegral, out mcChangeIntegral);
                decimal.TryParse(checkOutResult.ccChangeMoney, out ccChangeMoney);
                norralinBill.mcChangeMoney = mcChangeMoney;
                norralinBill.mcChangeIntegral = mcChangeIntegral;
                norralinBill.ccChangeMoney = ccChangeMoney;
                norralinBill.ccCurrentBalance = ccCurrentBalance;
                norralinBill.currentBalance = mbCurrentBalance;
                norralinBill.currentIntegral = currentIntegral;
                norralinBill.memberTradeNo = this.tradeNo;
                // When the yocard paid, the member card change amount is reset to 0 and the yocard
                // balance is recorded instead.
                if ((checkOutResult.isUsedYocardConsume ?? "") == "1")
                {
                    decimal yocardBalance = 0;
                    decimal.TryParse(checkOutResult.yocardBalance, out yocardBalance);
                    norralinBill.yocardBalance = yocardBalance;
                    norralinBill.mcChangeMoney = 0;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // A ThreadAbortException raised by Cancel or closing also lands here; the runtime
                // rethrows it when the catch block ends. This path leaves the timer running, and
                // its next tick re-enables Cancel if it is disabled.
                Log.BugInfo("会员卡/礼品卡结账失败!", ex.ToString(), "");
                this.lbInfo.Text = ex.Message;
                return;
            }

            // These UI writes still come from th1, which the cross-thread switch in the
            // constructor allows.
            this.BtnCancle.Visible = false;
            lbInfo.ForeColor = ColorTranslator.FromHtml("#ff8423");
            timer1.Stop();
            this.lbInfo.Text = "已支付成功";
            // This runs on the worker thread, so the pause keeps "已支付成功" visible for one second
            // before DialogResult, set on the UI thread, closes the dialog.
            Thread.Sleep(1000);
            // BeginInvoke queues the assignment on the UI thread; setting DialogResult on a modal
            // form closes it, which in turn runs FrmWxScanPay_FormClosing.
            this.BeginInvoke(new Action(() => base.DialogResult = DialogResult.OK));
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 取消
        /// </summary>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            // Before a trade number exists nothing has been sent for checkout, so the dialog
            // closes without asking; afterwards the user must confirm with OK.
            if (!string.IsNullOrEmpty(tradeNo))//显示询问框
            {
                FrmIsMsg frmmsg = new FrmIsMsg("取消后支付成功的金额会原路退回！")
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                DialogResult isVoid = frmmsg.ShowDialog(this);
                if (isVoid != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                } 
            }
            try
            {
                // Stopping and aborting here and again in FormClosing (raised by Close) repeats
                // the same steps; any exception from either is swallowed.
                this.timer1.Stop();

                if (th1 != null)
                {
                    th1.Abort();
                }
            }
            catch
            {
            }
            this.Close();
        }
        #endregion

        #region 定时器
        /// <summary>
        /// The first tick comes after the designer interval of 3000 ms, so Cancel stays disabled
        /// for about three seconds after Load; that tick re-enables it and shortens the interval to
        /// 1000 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (BtnCancle.Enabled == false)
            {
                this.timer1.Interval = 1000;
                BtnCancle.Enabled = true;

            }

            // Each tick appends one ellipsis; once the text grows to exactly infoText it restarts
            // from the short form, so the line cycles instead of growing without end. Error texts
            // written by ScanPay never equal infoText.
            if (lbInfo.Text == infoText)
            {
                lbInfo.Text = "正在获取支付结果…";
            }
            lbInfo.Text = lbInfo.Text + "…";
        } 
        #endregion

        #region 关闭窗体时
        /// <summary>
        /// Wired to FormClosing in InitializeComponent, so it runs for Close, for a DialogResult
        /// set on the modal form and for the window being closed by other means.
        /// </summary>
        private void FrmWxScanPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.timer1.Stop();

                if (th1 != null)
                {
                    th1.Abort();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 加载事件
        private void FrmMemberPay_Load(object sender, EventArgs e)
        {
            // The worker starts before Cancel is disabled and the timer starts; IsBackground lets
            // the process exit even if the thread is still waiting on the cloud.
            th1 = new Thread(ScanPay);
            th1.IsBackground = true;
            th1.Start();
            BtnCancle.Enabled = false;
            this.timer1.Start();
        } 
        #endregion

        #region 变量
        /// <summary>
        /// Upper bound for the status animation in timer1_Tick; the label resets when it reaches
        /// this exact text.
        /// </summary>
        string infoText = "正在获取支付结果…………………………………………";
        private IContainer components = null;
        /// <summary>
        /// 线程
        /// </summary>
        private Thread th1 = null;
        private System.Windows.Forms.Label lbPayMoney;
        public MyControl.MyButton BtnCancle;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also disposes the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初始化控件
        /// <summary>
        /// timer1 is created with components as its container, and the FormClosing and Load
        /// handlers wired here start and stop the payment thread.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbPayMoney = new System.Windows.Forms.Label();
            this.BtnCancle = new MyControl.MyButton();
            this.lbInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbPayMoney
            // 
            this.lbPayMoney.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPayMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(125)))), ((int)(((byte)(4)))));
            this.lbPayMoney.Location = new System.Drawing.Point(178, 107);
            this.lbPayMoney.Name = "lbPayMoney";
            this.lbPayMoney.Size = new System.Drawing.Size(308, 40);
            this.lbPayMoney.TabIndex = 6;
            this.lbPayMoney.Text = "46.30元";
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = System.Drawing.Color.White;
            this.BtnCancle.Location = new System.Drawing.Point(141, 267);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(200, 56);
            this.BtnCancle.TabIndex = 9;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbInfo.Location = new System.Drawing.Point(50, 180);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(436, 30);
            this.lbInfo.TabIndex = 10;
            this.lbInfo.Text = "正在获取支付结果…";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(50, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 31);
            this.label2.TabIndex = 12;
            this.label2.Text = "应付金额：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMemberPay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.lbPayMoney);
            this.KeyPreview = true;
            this.Name = "FrmMemberPay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWxScanPay_FormClosing);
            this.Load += new System.EventHandler(this.FrmMemberPay_Load);
            this.Controls.SetChildIndex(this.lbPayMoney, 0);
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.Controls.SetChildIndex(this.lbInfo, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);

        } 
        #endregion
    }
}
