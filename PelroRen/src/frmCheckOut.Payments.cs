/*
 * Drives the payment side of the checkout form: a paged grid of twelve payment buttons, a keypad
 * for the amount, and the free-bill, discount, invoice and cancel actions. DisplayPayment fills
 * the buttons from cmPaymentTypeList according to currentIndex. btnPayment_Click either flips the
 * page and redraws, or makes the pressed type the current one in selBtnPayment. Scan-pay types
 * leave the keypad for a remote trade-number request and the FrmWxScanPay dialog, then finish by
 * writing tbPaymoney and calling btnCheckOut_Click; a failed scan with a captured auth code starts
 * CancelBill on a worker thread. Keypad presses go through FillPayMoney, which shares
 * clickBigRMBTimes and isInitClickRMB with btnPayment_Click, and the discount and free-bill
 * actions clear selPaymentList through DelAllPayment before totals are recomputed.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyResources;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PelroRen
{
    public partial class frmCheckOut : Form
    {
        /// <summary>
        /// 加载结账界面支付方式
        /// </summary>
        private void DisplayPayment()
        {
            // Cleared before the loop so that the automatic selection of the page's first button
            // below starts with no button highlighted.
            selBtnPayment = null;
            // Twelve buttons per page. When there are more than twelve types the last slot is the
            // page toggle, so each page holds eleven types and page p starts at list index (p - 1)
            // * 11.
            int paymentRecord = 12;//结账界面支付方式的总条数
            for (int i = 0; i < paymentRecord; i++)
            {
                // Buttons are found by the names btnPayment1 to btnPayment12, so pnlPayment must
                // contain all twelve; a missing one leaves btn null and the next line throws.
                MyButton btn = (MyButton)pnlPayment.Controls["btnPayment" + (i + 1)];//取得支付方式按钮
                // Every button is first reset to a blank, untagged look, so slots left over from
                // the other page show nothing and are ignored by btnPayment_Click, which returns
                // on a null Tag.
                btn.FlatAppearance.BorderSize = 0;
                btn.BackgroundImage = ImageResources.payment_pay;
                btn.ForeColor = Color.FromArgb(0, 0, 0);
                btn.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.Cursor = Cursors.Default;
                btn.Text = "";
                btn.Tag = null;

                // True while slot i still has a type to show on this page. Example with 15 types:
                // on page 1 every slot passes; on page 2 slot i passes only when 12 + i <= 15, so
                // slots 0 to 3 show list items 11 to 14 and the rest stay blank.
                if ((sumPaymentTypeRecord >= (i + 1) + (currentIndex - 1) * (paymentRecord - 1)))
                {
                    // With more than twelve types the last slot becomes the page toggle instead of
                    // a type: next page on page 1, previous page on page 2. With exactly twelve
                    // types this is false and slot 12 shows the twelfth type, so no paging
                    // appears.
                    if ((i + 1) == paymentRecord && sumPaymentTypeRecord > paymentRecord)
                    {
                        btn.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
                        btn.ForeColor = Color.FromArgb(249, 125, 4);

                        if (currentIndex == 1)
                        {
                            btn.BackgroundImage = ImageResources.CheckOut_Page;
                            btn.Text = "下一页";
                        }
                        else
                        {
                            btn.BackgroundImage = ImageResources.CheckOut_Page;
                            btn.Text = "上一页";
                        }
                        // The string tag marks the button as a page toggle for btnPayment_Click;
                        // the loop stops because this is the last slot anyway.
                        btn.Tag = "PageFunction";
                        btn.Cursor = Cursors.Hand;
                        btn.Refresh();
                        break;
                    }
                    else if (currentIndex == 2 && (i + 1) == paymentRecord)
                    {
                        btn.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
                        btn.ForeColor = Color.FromArgb(249, 125, 4);
                        btn.Text = "上一页";
                        btn.BackgroundImage = ImageResources.CheckOut_Page;
                        btn.Tag = "PageFunction";
                        btn.Cursor = Cursors.Hand;
                        btn.Refresh();
                        break;
                    }
                    else
                    {
                        // Slot-to-list mapping is i + (currentIndex - 1) * 11, e.g. slot 2 on page
                        // 2 is list item 13. The type object itself goes into Tag, so
                        // btnPayment_Click works on this same instance.
                        CmPaymentType cmPaymentType = cmPaymentTypeList[i + (currentIndex - 1) * (paymentRecord - 1)];
                        btn.Cursor = Cursors.Hand;
                        btn.Text = cmPaymentType.paymentName;
                        btn.Tag = cmPaymentType;

                        #region 配置现金或微信积分初始化选择现金或微信积分支付方式，不弹出金额键盘
                        // Only the first slot of the page, or the last slot on page 2, is
                        // considered for automatic selection each time the grid is drawn.
                        if ((i == 0 || (i == paymentRecord - 1 && currentIndex == 2)))
                        {
                            bool _isCLickPayment = true;

                            // Card and scan-pay types are not auto-selected, because pressing them
                            // opens member lookup or the remote scan flow; for these the amount
                            // box is emptied and no button is highlighted.
                            if (//微信支付(支付宝反扫),支付宝条码,富友支付刷卡,现在支付刷卡
                                cmPaymentType.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString() ||
                                cmPaymentType.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString() ||
                                cmPaymentType.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString() ||
                                cmPaymentType.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString() ||
                                cmPaymentType.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString() ||
                                cmPaymentType.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
                            {
                                _isCLickPayment = false;
                            }
                            if (!_isCLickPayment)
                            {
                                selBtnPayment = null;
                                tbPaymoney.Text = "";
                            }
                            else
                            {
                                // Any other type is selected by calling the click handler
                                // directly, which highlights it and loads any amount already
                                // entered for it.
                                btnPayment_Click(btn, null);
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    // A slot out of range still becomes the previous-page toggle when it is the
                    // last slot on page 2, so page 1 can always be reached again.
                    if (currentIndex == 2 && (i + 1) == paymentRecord)
                    {
                        btn.BackgroundImage = ImageResources.CheckOut_Page;
                        btn.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
                        btn.ForeColor = Color.FromArgb(249, 125, 4);
                        btn.Text = "上一页";
                        btn.Tag = "PageFunction";
                        btn.Cursor = Cursors.Hand;
                        btn.Refresh();
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// 取消结账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Log.BugInfo("订单ID:" + norralinBill.billId + " 已取消结账！", "", "");
            // The gift-dish table may be null here; it is created empty so the Count test below
            // cannot throw.
            if (reciveMemberInfo.hsSelectGiftDishes == null)
            {
                reciveMemberInfo.hsSelectGiftDishes = new Hashtable();
            }
            // Changes made on this form are undone in the dish form. If lines were removed from
            // BillDishesList or gift dishes were picked, the dish form gets a deep clone of
            // oldBillDishesList and its totals are refreshed from realTotalCost and oriTotalCost;
            // the clone keeps later edits in the dish form from altering oldBillDishesList.
            if (BillDishesList.Count < oldBillDishesList.Count || reciveMemberInfo.hsSelectGiftDishes.Count > 0)
            {
                BasicClass.Instance().myFrmDish.norralinBillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(oldBillDishesList);
                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, true);
            }
            this.Close();
        }

        /// <summary>
        /// 切换支付方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPayment_Click(object sender, EventArgs e)
        {
            MyButton btn = (MyButton)sender;
            // Blank slots carry a null Tag after DisplayPayment and are ignored.
            if (btn.Tag == null)
            {
                return;
            }
            // Page toggle: flips currentIndex between 1 and 2 and redraws; the redraw may call
            // this handler again for the first type on the new page.
            if (btn.Tag + "" == "PageFunction")
            {
                if (currentIndex == 1)
                {
                    currentIndex = currentIndex + 1;
                }
                else
                {
                    currentIndex = currentIndex - 1;
                }
                btnPaymentPage = btn;
                DisplayPayment();
                return;
            }

            // Any other tag is the CmPaymentType stored by DisplayPayment.
            CmPaymentType payment = (CmPaymentType)btn.Tag;
            // Scan-pay path: the amount is collected through a remote trade and the FrmWxScanPay
            // dialog rather than through the keypad.
            if (//微信支付(支付宝反扫),支付宝条码,富友支付刷卡
             payment.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString() ||
             payment.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString() ||
             payment.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString() ||
             payment.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
            {
                // Three guards run before any network work: the payable amount must not be
                // negative, the server must answer CheckServeStatus, and the amount still to
                // collect must not be zero.
                if (Convert.ToDecimal(lbPayableCostValue.Text) < 0)
                {
                    BasicClass.Instance().ErrorBox("应付金额为负数时则不能使用" + payment.paymentName + "支付！");
                    return;
                }

                if (!CheckNetStatus.CheckServeStatus())
                {
                    BasicClass.Instance().ErrorBox("当前网络已断开，联网后才可以使用" + payment.paymentName + "支付！");
                    return;
                }
                if (Convert.ToDecimal(lbCollectMoneyValue.Text) == 0)
                {
                    BasicClass.Instance().ErrorBox("待支付金额为0，不可使用" + payment.paymentName + "支付！");
                    return;
                }
                // If the member has a password and selPaymentList already holds a member-card
                // payment with money above zero, the password dialog must return OK before the
                // scan starts; cancelling it aborts the payment.
                if (!string.IsNullOrEmpty(reciveMemberInfo.cardType) && !string.IsNullOrEmpty(reciveMemberInfo.pwd))
                {
                    bool isCheckPwd = false;

                    foreach (NorralinBillPayment cmlbillPayment in selPaymentList)
                    {
                        if (cmlbillPayment.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString())//会员卡支付
                        { 
                            if (cmlbillPayment.money > 0) {
                                isCheckPwd = true;
                            }
                        }
                    }
                    if (isCheckPwd)
                    {//会员有消费，输入密码
                        frmMemberPwd frm = new frmMemberPwd(reciveMemberInfo.pwd);
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }


                #region 获取交易号
                // A fresh trade number for this payment type is requested from the member API
                // before the scan dialog opens.
                string apiSendData = "";
                string apiReciveData = "";
                string apiUrl = "";
                apiSendData = GetLanvetro8Link.createJsonParams(new ApiMember_GetTradeNo()
                {
                    chainId = BasicClass.Instance().basicInfo.chainId,
                    deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                    restId = BasicClass.Instance().basicInfo.restId,
                    paymentType = payment.paymentType
                });
                apiUrl = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, Lanvetro8Config.scanPayTradeNo);
                ApiMember_ReciveGetTradeNo getTradeNo = null;
                apiReciveData = "";
                // The bool reports whether the post succeeded. On success the body must
                // deserialize with resultCode "200", otherwise its resultDesc is shown and nothing
                // more happens.
                bool bl = SendDataToCloud.SendPostDataToCloud(apiUrl, apiSendData, ref apiReciveData, true, 15);
                if (bl)
                {
                    getTradeNo = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(apiReciveData);
                    if (getTradeNo.resultCode != "200")
                    {
                        Log.BugInfo("获取" + payment.paymentName + "交易号失败！/r/n", apiReciveData, "");
                        BasicClass.Instance().ErrorBox(getTradeNo.resultDesc ?? "");
                        return;
                    }
                }
                else
                {
                    Log.BugInfo("获取" + payment.paymentName + "交易号失败！/r/n", apiReciveData, "");
                    // On a failed post apiReciveData holds the error text; connection-failure
                    // texts are reported as a network outage and anything else as the head-office
                    // service being unavailable.
                    if (apiReciveData.IndexOf("无法连接到远程服务器") > -1 || apiReciveData.IndexOf("连接服务器超时") > -1)
                    {
                        BasicClass.Instance().ErrorBox("当前网络已断开，联网后才可以使用" + payment.paymentName + "！");
                        return;
                    }
                    BasicClass.Instance().ErrorBox("总部服务不可用，请联系总部！");
                    return;
                }
                #endregion
                // Readable label used only in this handler's log lines.
                string paymentTypeStr = "";
                if (payment.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString())
                {//微信条码
                    paymentTypeStr = "微信刷卡支付";
                }
                else if (payment.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString())
                {//支付宝条码
                    paymentTypeStr = "支付宝条码支付";
                }
                else if (payment.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString())
                {//现在支付刷卡
                    paymentTypeStr = "现在支付刷卡";
                }
                else if (payment.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
                {//富友支付刷卡
                    paymentTypeStr = "富友支付刷卡";
                }

                Log.BugInfo(string.Format("获取交易号<{0}>结账--交易号:{1},订单ID:{2}", paymentTypeStr, getTradeNo.tradeNo, norralinBill.billId), "", "");

                try
                {
                    // The dialog is always asked for the full remaining amount shown in
                    // lbCollectMoneyValue, not for what is typed in tbPaymoney.
                    decimal payMoney = decimal.Parse(lbCollectMoneyValue.Text);

                    FrmWxScanPay frmWxScanPay = new FrmWxScanPay(payMoney, getTradeNo.tradeNo, norralinBill.billId, payment.paymentName, payment.paymentType, this.BillDishesList);

                    // The current member id, or an empty string, is handed to the dialog; the
                    // value is read back from frmWxScanPay.mbId after success.
                    if (reciveMemberInfo != null)
                    {
                        frmWxScanPay.mbId = this.reciveMemberInfo.mbId ?? "";
                    }
                    DialogResult dig = frmWxScanPay.ShowDialog();
                    if (dig == DialogResult.OK)
                    {
                        string returnDesc = "支付成功!";
                        // An abnormal check still counts as success, but the bill gets
                        // billAbnormalStatus "2" and the log records it as such.
                        if (frmWxScanPay.isAbnormalCheck)
                        {
                            returnDesc = "标记异常结账!";
                            norralinBill.billAbnormalStatus = "2";

                        }
                        Log.BugInfo(string.Format("<{0}>结账结果--交易号:{1},订单ID:{2},状态:{3}", paymentTypeStr, frmWxScanPay.tradeNo, norralinBill.billId, returnDesc), "", "");

                        // The trade number and member id reported by the dialog replace the bill's
                        // values, so the checkout that follows uses what the scan returned.
                        norralinBill.tradeNo = frmWxScanPay.tradeNo;
                        norralinBill.mbId = frmWxScanPay.mbId;

                        if (selBtnPayment != null)
                        {
                            selBtnPayment.ForeColor = Color.FromArgb(0, 0, 0);
                            selBtnPayment.BackgroundImage = ImageResources.payment_pay;
                        }
                        btn.ForeColor = Color.White;
                        btn.BackgroundImage = ImageResources.payment_pay_selected;
                        selBtnPayment = btn;

                        // Defaults to the full amount; only the ALIPAY_SCANPAY discount case below
                        // changes it.
                        string tbPaymoneyVal = lbCollectMoneyValue.Text;

                        // When the scan result carries a discount, the customer paid totalAmount
                        // minus discountMoney, and that paid amount plus the discount must equal
                        // payMoney. E.g. payMoney 100, totalAmount "100", discountMoney "5" gives
                        // 95 and 95 + 5 = 100, so it passes; totalAmount "98" gives 93 + 5 = 98
                        // and the trade is cancelled.
                        if (payment.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString() && !frmWxScanPay.isAbnormalCheck)
                        {//支付宝条码支付优惠后的支付总额计算是否正确
                            OnlineScanPayResult alipayScanPayResult = frmWxScanPay.AlipayScanPayResult;
                            if (!string.IsNullOrEmpty(alipayScanPayResult.discountCptId))
                            {
                                decimal totalAmount = 0;
                                decimal.TryParse(alipayScanPayResult.totalAmount, out totalAmount);

                                decimal discountMoney = 0;
                                decimal.TryParse(alipayScanPayResult.discountMoney, out discountMoney);

                                // Formatted with "0.##" so at most two decimals reach the amount
                                // box; strings that fail to parse count as zero.
                                tbPaymoneyVal = (totalAmount - discountMoney).ToString("0.##");

                                if (payMoney != (decimal.Parse(tbPaymoneyVal) + discountMoney))
                                {
                                    Log.BugInfo(string.Format("<{0}>结账结果--交易号:{1},订单ID:{2},状态:{3}", paymentTypeStr, frmWxScanPay.tradeNo, norralinBill.billId, "金额计算不对取消交易!\r\n 原金额：" + alipayScanPayResult.totalAmount + " 优惠金额：" + alipayScanPayResult.discountMoney), "", "");

                                    //取消订单
                                    if (!string.IsNullOrEmpty(frmWxScanPay.authCode))
                                    {
                                        // The cancel runs on a separate thread so the form does
                                        // not wait on the remote call. Trade number and amount
                                        // travel as one string joined by the '\x0003' character,
                                        // which CancelBill splits apart again.
                                        Thread threadCancelWx = new Thread(new ParameterizedThreadStart(CancelBill));
                                        string tradeNoAndMoney = frmWxScanPay.tradeNo + '\x0003' + payMoney;
                                        threadCancelWx.Start(tradeNoAndMoney);
                                    }

                                    try
                                    {
                                        frmWxScanPay.Dispose();
                                    }
                                    catch { }

                                    return;
                                }
                                // The discount becomes its own payment entry, beside the paid
                                // amount, 95 in the example above.
                                FillPaymentList(alipayScanPayResult.discountCptId, alipayScanPayResult.discountCptName, alipayScanPayResult.discountMoney, alipayScanPayResult.discountPaymentType);
                            }
                        }

                        try
                        {
                            frmWxScanPay.Dispose();
                        }
                        catch { }

                        // Writes the paid amount and runs the text-changed handler directly, with
                        // null event args, so the amount is applied to the selected button;
                        // checkout then starts at once without another click.
                        tbPaymoney.Text = tbPaymoneyVal;
                        tbPaymoney_TextChanged(tbPaymoney, null);
                        this.Refresh();
                        btnCheckOut_Click(sender, e);
                    }
                    else
                    {
                        // On cancel or failure, a non-empty auth code means the customer's code
                        // was already captured, so the trade is cancelled in the background;
                        // without one nothing is sent.
                        Log.BugInfo(string.Format("<{0}>结账结果--交易号:{1},订单ID:{2},状态:{3}", paymentTypeStr, frmWxScanPay.tradeNo, norralinBill.billId, frmWxScanPay.returnDesc), "", "");

                        //取消订单
                        if (!string.IsNullOrEmpty(frmWxScanPay.authCode))
                        {
                            Thread threadCancelWx = new Thread(new ParameterizedThreadStart(CancelBill));
                            string tradeNoAndMoney = frmWxScanPay.tradeNo + '\x0003' + payMoney;
                            threadCancelWx.Start(tradeNoAndMoney);
                        }

                        try
                        {
                            frmWxScanPay.Dispose();
                        }
                        catch { }

                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the dialog or the amount parsing are only logged, with the
                    // trade number obtained above; no message box is shown.
                    Log.BugInfo("支付失败！\r\n", ex.ToString(), "");
                    Log.BugInfo(string.Format("<{0}>结账结果--交易号:{1},订单ID:{2},状态:{3}", paymentTypeStr, getTradeNo.tradeNo, norralinBill.billId, ex.Message), "", "");
                }
            }
            else
            {
                // Member-card and card types need a member: without a card type the member picker
                // opens instead and this press selects nothing.
                if (payment.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString() || payment.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString())//会员卡或微信积分支付
                {
                    if (Convert.ToDecimal(lbPayableCostValue.Text) < 0)
                    {
                        BasicClass.Instance().ErrorBox("应付金额为负数时则不能使用" + payment.paymentName + "！");
                        tbPaymoney.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(reciveMemberInfo.cardType))
                    {
                        btnSelMember_Click(null, null);
                        return;
                    }
                    // The card type rewrites cptId and paymentType on the CmPaymentType held in
                    // the button's Tag, so the change stays on that button for later presses; card
                    // type "1" takes the hsCard[3] entry and type "2" the hsCard[6] entry.
                    if (reciveMemberInfo.cardType == "1")
                    {
                        payment.cptId = hsCard[3] + "";
                        payment.paymentType = 3 + "";
                    }
                    else if (reciveMemberInfo.cardType == "2")
                    {
                        payment.cptId = hsCard[6] + "";
                        payment.paymentType = 6 + "";
                    }
                }
                // Moves the highlight: the previous selection gets the normal look back and this
                // button becomes selBtnPayment.
                if (selBtnPayment == null)
                {
                    btn.ForeColor = Color.White;
                    btn.BackgroundImage = ImageResources.payment_pay_selected;
                    selBtnPayment = btn;
                }
                else
                {
                    selBtnPayment.ForeColor = Color.FromArgb(0, 0, 0);
                    selBtnPayment.BackgroundImage = ImageResources.payment_pay;

                    btn.ForeColor = Color.White;
                    btn.BackgroundImage = ImageResources.payment_pay_selected;
                    selBtnPayment = btn;
                }
                // Resetting the banknote count means the next banknote press replaces the amount
                // instead of adding to it.
                clickBigRMBTimes = 0;

                // If GetThePayment returns an entry for this cptId, its money is shown with up to
                // three decimals and isInitClickRMB is set, so the first keypad press clears it
                // rather than appending; otherwise the box starts empty.
                NorralinBillPayment norralinBillPayment = GetThePayment(payment.cptId);
                if (norralinBillPayment == null)
                {
                    tbPaymoney.Text = "";
                }
                else
                {
                    isInitClickRMB = true;
                    tbPaymoney.Text = norralinBillPayment.money.ToString("0.###");
                    tbPaymoney.SelectionStart = tbPaymoney.Text.Length;
                }

            }
        }

        /// <summary>
        /// Worker-thread routine started from btnPayment_Click. The parameter is the trade number
        /// and amount joined by '\x0003'; an amount that fails to parse becomes zero.
        /// </summary>
        private void CancelBill(object param)
        {
            string[] tradeNoAndMoneyArr = (param + "").Split('\x0003');
            decimal payMoney = 0;
            decimal.TryParse(tradeNoAndMoneyArr[1] ?? "", out payMoney);
            string tradeNo = tradeNoAndMoneyArr[0] ?? "";

            try
            {
                WX_Refund wx_Refund = new WX_Refund();
                wx_Refund.restId = BasicClass.Instance().basicInfo.restId;
                wx_Refund.chainId = BasicClass.Instance().basicInfo.chainId;
                wx_Refund.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                wx_Refund.userId = BasicClass.Instance().basicInfo.userId;
                wx_Refund.userName = BasicClass.Instance().basicInfo.name;

                wx_Refund.tradeNo = tradeNo;
                wx_Refund.billId = norralinBill.billId;

                string apiSendData = MyCommon.GetLanvetro8Link.createJsonParams(wx_Refund);
                string apiReciveData = "";
                string apiUrl = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, Lanvetro8Config.wxCancel);
                // The response of the cancel post is not read; the local cancel record below is
                // written after it in either case.
                MyCommon.SendDataToCloud.SendPostDataToCloud(apiUrl, apiSendData, ref apiReciveData, true, 30);


                // The local record stores the trade number, the bill id and the amount with
                // execStatus "0" and version 0.
                NorralinBillCancel norralinCancel = new NorralinBillCancel();
                norralinCancel.cbcId = Lanvetro8Config.GetGuid();
                norralinCancel.billId = norralinBill.billId;
                norralinCancel.chainId = BasicClass.Instance().basicInfo.chainId;
                norralinCancel.createBy = BasicClass.Instance().basicInfo.userId;
                // One timestamp serves as both create and update time.
                string optTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                norralinCancel.createTime = optTime;
                norralinCancel.deleteFlag = 0;
                norralinCancel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                norralinCancel.execStatus = "0";
                norralinCancel.loginUername = BasicClass.Instance().basicInfo.name;
                norralinCancel.money = payMoney;
                norralinCancel.note = "";
                norralinCancel.restId = BasicClass.Instance().basicInfo.restId;
                norralinCancel.tradeNo = tradeNo;
                norralinCancel.updateBy = BasicClass.Instance().basicInfo.userId;
                norralinCancel.updateName = BasicClass.Instance().basicInfo.name;
                norralinCancel.updateTime = optTime;
                norralinCancel.version = 0;

                NorralinBillCancel_BLL.Instance().SaveData(norralinCancel);
            }
            catch (Exception exInfo)
            {
                // Any failure is only logged with the trade number; this routine does not retry.
                Log.BugInfo("撤销单失败!交易单号：" + tradeNo + "\r\n", exInfo.ToString(), "");
            }
        }

        /// <summary>
        /// 输入的支付金额
        /// </summary>
        private void FillPayMoney(string payMoney)
        {
            // Set when an existing amount was loaded into the box; the first keypad press clears
            // it so typing starts fresh.
            if (isInitClickRMB)
            {
                tbPaymoney.Text = "";
                isInitClickRMB = false;
            }
            // An empty key clears the box and resets the banknote count.
            if (payMoney == "")
            {//清空重新输入
                clickBigRMBTimes = 0;
                tbPaymoney.Text = payMoney;
                isInitClickRMB = false;
            }
            else
            {
                //金额范围
                if (payMoney == "." && (tbPaymoney.Text.Trim() == "" || tbPaymoney.Text.Trim().IndexOf(".") > -1))
                {
                    // A dot is refused when the box is empty or already holds one.
                    return;
                }
                // The eight-character cap is measured on the box text plus the key's tag, also for
                // banknote keys: "1000000" plus "100" is ten characters, so that banknote press is
                // ignored even though it would add rather than append.
                if ((tbPaymoney.Text + payMoney).Length > 8)
                {
                    return;
                }
                if (payMoney == ".")
                {
                    tbPaymoney.Text += payMoney;
                }
                else
                {
                    // A box holding just "0" takes no more digits or banknotes; only a dot can
                    // follow it.
                    if (tbPaymoney.Text == "0")
                    {
                        return;
                    }
                    // Tags above 9 are banknote keys, and btnBigRMB_Click has already raised
                    // clickBigRMBTimes. The first press replaces the box and later presses add:
                    // 100 then 50 gives "100" then "150". With a negative payable amount each
                    // value is negated, so the same keys give "-100" then "-150".
                    if (int.Parse(payMoney) > 9)
                    {//点击大额纸币
                        if (clickBigRMBTimes == 1)
                        {
                            if (isNegativePayableCost)
                            {
                                payMoney = "-" + payMoney;
                            }
                            tbPaymoney.Text = payMoney;


                        }
                        else if (clickBigRMBTimes > 1)
                        {
                            decimal curPayMoney = 0;
                            decimal.TryParse(tbPaymoney.Text, out curPayMoney);

                            if (isNegativePayableCost)
                            {
                                payMoney = "-" + payMoney;
                            }
                            tbPaymoney.Text = (Convert.ToDecimal(decimal.Parse(payMoney) + curPayMoney)).ToString("0.##");
                        }
                    }
                    else
                    {
                        //除数输入两位后就不能输入了
                        if (tbPaymoney.Text.Substring(tbPaymoney.Text.IndexOf(".") + 1).Length == 2 && tbPaymoney.Text.Trim().IndexOf(".") > -1)
                        {
                            return;
                        }
                        // A digit after banknote presses starts a new amount: the count resets and
                        // the box holds just that digit, negated if the payable amount is
                        // negative.
                        if (clickBigRMBTimes > 0)
                        {
                            clickBigRMBTimes = 0;
                            if (isNegativePayableCost)
                            {
                                payMoney = "-" + payMoney;
                            }
                            tbPaymoney.Text = payMoney;
                        }
                        else
                        {
                            // Otherwise the digit is appended, and the minus sign is added only
                            // before the first character; keys 1 and 2 on a negative payable
                            // amount give "-12".
                            if (isNegativePayableCost && tbPaymoney.Text.Trim() == "")
                            {
                                payMoney = "-" + payMoney;
                            }
                            tbPaymoney.Text += payMoney;
                        }
                    }
                }
                // Moves the caret to the end after every change so appended keys land after the
                // existing text.
                tbPaymoney.SelectionStart = tbPaymoney.Text.Length;
            }
        }

        /// <summary>
        /// 输入直接输入的金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)
        {
            // The key's Tag is passed as text; a null Tag becomes an empty string, which
            // FillPayMoney treats as clear.
            MyButton btn = (MyButton)sender;
            FillPayMoney(btn.Tag + "");
        }
        /// <summary>
        /// 输入点击大额纸币的金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBigRMB_Click(object sender, EventArgs e)
        {
            MyButton btn = (MyButton)sender;
            // Counted before FillPayMoney runs, so the first banknote press arrives with count 1
            // and replaces the box.
            clickBigRMBTimes++;
            FillPayMoney(btn.Tag + "");
        }

        /// <summary>
        /// 收款总额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCollectMoney_Click(object sender, EventArgs e)
        {
            // Copies the whole remaining amount into the box, leaving the banknote count and the
            // initial-clear flag unchanged.
            tbPaymoney.Text = lbCollectMoneyValue.Text;
        }

        /// <summary>
        /// 是否开具发票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIsInvoice_Click(object sender, EventArgs e)
        {
            //0 默认选中 1未选中
            if (btnIsInvoice.Tag + "" == "0")
            {
                // The Tag holds the invoice state, and all three colours are set together so hover
                // and press show the same shade as the resting button.
                btnIsInvoice.Tag = "1";
                btnIsInvoice.BackColor = ColorTranslator.FromHtml("#181818");
                btnIsInvoice.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#181818");
                btnIsInvoice.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#181818");
            }
            else
            {
                btnIsInvoice.Tag = "0";
                btnIsInvoice.BackColor = ColorTranslator.FromHtml("#464545");
                btnIsInvoice.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#464545");
                btnIsInvoice.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#464545");
            }
        }

        /// <summary>
        /// 清除结账界面所有的支付方式及相关操作
        /// </summary>
        private void DelAllPayment()
        {
            // Empties the payment list and blanks every row in pnlPay; every control in that panel
            // must be a PaymentItem, since the foreach casts each one.
            selPaymentList.Clear();
            foreach (PaymentItem objItem in pnlPay.Controls)
            {
                objItem.PayName = "";
                objItem.PayId = "";
                objItem.PayMoney = "";
            }
        }

        /// <summary>
        /// 免单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFreeBill_Click(object sender, EventArgs e)
        {
            if (isDeliveryOrderedCheckOut)
            {
                return;
            }

            // A negative payable amount is detected by the leading minus sign of the label text.
            if (lbPayableCostValue.Text.StartsWith("-"))
            {
                BasicClass.Instance().ErrorBox("应付金额为负数时，不可以免单！");
                return;
            }

            // Permission_ID_3 must pass IsPermissionSucess before anything else happens.
            if (!BasicClass.Instance().IsPermissionSucess("Permission_ID_3", null))
            {
                return;
            }
            bool isFreeBillPer = false;//是否有免单权限
            // The confirmation prompt is shown when the maintenance login, the trial version or
            // the cashier's permission list grants Permission_ID_3; declining the prompt stops the
            // free bill.
            if (BasicClass.Instance().blMaintainAccountLogin || BasicClass.Instance().isTrialVesrion)
            {
                isFreeBillPer = true;
            }
            else
            {
                //免单权限
                isFreeBillPer = BasicClass.Instance().alAuthorityPermission.Contains(BasicClass.Instance().hsCashierPermission["Permission_ID_3"] + "");
            }
            if (isFreeBillPer)
            {
                if (!BasicClass.Instance().IsMsgBox("确认免单吗？"))
                {
                    return;
                }
            }

            // Member, vouchers, payments and any chosen discount are all removed before the totals
            // are recomputed, so the recomputed totals reflect none of them.
            if (!string.IsNullOrEmpty(reciveMemberInfo.mcId))
            {
                btnClearMember_Click(null, null);
            }

            paymentVoucherList = new List<NorralinBillPayment>();

            DelAllPayment();

            //优惠不管现在还是以后都不处理
            if (!string.IsNullOrEmpty(lbDiscountName.Tag + ""))
            {
                lbDiscountName.Text = "无";
                lbDiscountName.Tag = "";
                // The label goes back to none and ComputeDiscount receives 100 along with it;
                // manualDiscount is zeroed as well.
                ComputeDiscount(100);
            }
            manualDiscount = 0;
            ComputePayInfo(true);
            // Checkout is started with btnFreeBill as the sender rather than this handler's
            // sender.
            btnCheckOut_Click(btnFreeBill, e);
        }

        /// <summary>
        /// 优惠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            if (isDeliveryOrderedCheckOut)
            {
                return;
            }
            // The amount box is emptied before the discount dialog opens; the dialog is owned by
            // the dish form and starts from the current discount id.
            tbPaymoney.Text = "";
            frmDiscount frm = new frmDiscount();
            frm.discounId = lbDiscountName.Tag + "";

            if (frm.ShowDialog(BasicClass.Instance().myFrmDish) == DialogResult.OK)
            {
                #region 优惠折扣改变却存在卡券需要初始化卡券处理
                lbDiscountName.Text = frm.discountName;
                lbDiscountName.Tag = frm.discounId;
                // An empty discount name is shown as none.
                if (lbDiscountName.Text == "")
                {
                    lbDiscountName.Text = "无";
                }

                // The extra coupon handling below applies only to member card type "1".
                if ((reciveMemberInfo.cardType ?? "") == "1")
                {
                    //有优惠且结账界面已经在处理优惠券，不需要初始化卡券处理菜品焦虑-----------------------------
                    if (!string.IsNullOrEmpty(lbDiscountName.Tag + ""))
                    {//有优惠
                        // With a discount chosen, CanUseCoupon(true) runs and any selected gift
                        // dishes are undone by restoring a clone of oldBillDishesList in the dish
                        // form; the flow then continues to the generic recompute at the end.
                        CanUseCoupon(true);
                        //优惠券需要去除所有套餐和所有赠品，
                        if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.GiftCoupon).ToString())
                        {
                            if (reciveMemberInfo.hsSelectGiftDishes == null)
                            {
                                reciveMemberInfo.hsSelectGiftDishes = new Hashtable();
                            }
                            if (reciveMemberInfo.hsSelectGiftDishes.Count > 0)
                            {
                                BasicClass.Instance().myFrmDish.norralinBillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(oldBillDishesList);
                                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, true);
                            }
                        }
                    }
                    else
                    {
                        // Without a discount, CanUseCoupon(false) runs and a selected gift coupon
                        // is applied again instead.
                        CanUseCoupon(false);
                        if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.GiftCoupon).ToString())
                        {
                            if (reciveMemberInfo.hsSelectGiftDishes == null)
                            {
                                reciveMemberInfo.hsSelectGiftDishes = new Hashtable();
                            }
                            if (reciveMemberInfo.hsSelectGiftDishes.Count > 0)
                            {
                                bool isCanMemberPrice = false;
                                bool isCanDiscount = false;

                                // isCanDiscount takes precedence when the card class allows
                                // discounts; isCanMemberPrice is checked only otherwise, so at
                                // most one of the two is true.
                                if (reciveMemberInfo.memberCardClass != null && (reciveMemberInfo.memberCardClass.isCanDiscount ?? "") == "1")
                                {
                                    isCanDiscount = true;
                                }
                                else
                                {
                                    if (reciveMemberInfo.memberCardClass != null && (reciveMemberInfo.memberCardClass.isCanMemberPrice ?? "") == "1")
                                    {
                                        isCanMemberPrice = true;
                                    }
                                }

                                // The dish form's list is reset from oldBillDishesList,
                                // UseGiftCoupon updates the four cost totals by reference, and the
                                // result is cloned back into BillDishesList before ComputePayInfo;
                                // a card without a class passes discount 100. The return skips
                                // ComputeDiscount below.
                                BasicClass.Instance().myFrmDish.norralinBillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(oldBillDishesList);
                                BasicClass.Instance().myFrmDish.UseGiftCoupon(reciveMemberInfo.hsSelectGiftDishes, ref realTotalCost,
                                                                                    ref oriTotalCost, ref memberPriceDiscountCost, ref memberDiscountCost,
                                                                                    isCanMemberPrice, isCanDiscount, reciveMemberInfo.memberCardClass != null ? reciveMemberInfo.memberCardClass.discount : 100);
                                BillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(BasicClass.Instance().myFrmDish.norralinBillDishesList);
                                ComputePayInfo(false);

                                return;
                            }
                        }
                        else
                        {
                            // For a discount coupon on the member, payments are cleared if any
                            // exist, then ComputeDiscount and ComputeDiscountCoupon run in that
                            // order and the generic path is skipped.
                            if (!string.IsNullOrEmpty(reciveMemberInfo.mcoId))
                            {
                                if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.DiscountCoupon).ToString())
                                {
                                    if (selPaymentList.Count > 0)
                                    {
                                        paymentVoucherList = new List<NorralinBillPayment>();
                                        DelAllPayment();
                                        ComputePayInfo(false);
                                    }
                                    ComputeDiscount(frm.mainDiscount);
                                    ComputeDiscountCoupon();
                                    return;
                                }
                            }
                        }
                    }
                }
                #endregion
                // Generic path: existing payments and vouchers are dropped and pay info is
                // recomputed before the new main discount is applied, so no entry is left at the
                // old amount.
                if (selPaymentList.Count > 0)
                {
                    paymentVoucherList = new List<NorralinBillPayment>();
                    DelAllPayment();
                    ComputePayInfo(false);
                }
                ComputeDiscount(frm.mainDiscount);
            }
        }



    }
}
