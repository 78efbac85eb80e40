/*
 * Settles a checkout bill and keeps the payment panel in step with what the cashier types. Typing
 * an amount flows from tbPaymoney_TextChanged into FillPaymentList, which edits selPaymentList by
 * cptId, and then into ComputePayInfo, which writes the payable, received, change and
 * still-to-collect labels. btnCheckOut_Click reads those label texts back as its amounts, so
 * ComputePayInfo must have run after the last edit. The click handler then turns selPaymentList
 * into payment records, fills norralinBill, may run member password and member-pay dialogs, saves
 * through CheckOut_Bll and prints on a background thread. GetGroupSumRecord builds the payment
 * buttons and fills hsCard and the card names that the other two paths read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

using MyPrint;
using MyModel;
using MyCommon;
using MyBLL;
using MyResources;

namespace PelroRen
{
    public partial class frmCheckOut : Form
    {
        #region 结账按钮
        /// <summary>
        /// Handles both the checkout and the free-bill buttons. Each failed check returns before
        /// anything is saved, and only a successful save sets DialogResult to OK.
        /// </summary>
        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            bool isFreeBill = false;
            Control control = (Control)sender;
            // Free-bill mode is picked only by the sender's Name. A free bill skips the
            // short-payment check and the member binding, and its change is forced to 0.
            if (control.Name == "btnFreeBill")
            {
                isFreeBill = true;
            }
            //选择分单结账模式，当所付金额少于应付金额，则默认为所付金额就行查询
            if (BasicClass.myBasicClass.fastCheckSetting.setInformation == "1" && !isFreeBill)
            {
                // When the fast-check setting is "1", a selected button whose cptId is not yet in
                // selPaymentList gets the outstanding amount. Writing lbCollectMoneyValue into
                // tbPaymoney fires tbPaymoney_TextChanged, which adds the entry and recomputes the
                // labels before the checks below read them.
                if (selBtnPayment != null)
                {
                    CmPaymentType cmPaymentType = (CmPaymentType)(selBtnPayment).Tag;
                    // Scan types and OTHER are left out, so those buttons are never auto-filled
                    // with the outstanding amount.
                    if (!((cmPaymentType.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString()) || (cmPaymentType.paymentType == ((int)EnumClass.PaymentType.OTHER).ToString()) || (cmPaymentType.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString()) || (cmPaymentType.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString()) || (cmPaymentType.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())))
                    {
                        bool isContain = false;
                        foreach (NorralinBillPayment pay in selPaymentList)
                        {
                            if (pay.cptId == cmPaymentType.cptId)
                            {
                                isContain = true;
                            }
                        }
                        if (isContain == false)
                        {
                            tbPaymoney.Text = lbCollectMoneyValue.Text;
                        }
                    }
                }
            }
            // Negative change means less was paid than is payable, and this blocks only when
            // payable is positive. Example: payable 50, received 30 gives change -20, so checkout
            // is refused.
            if (Convert.ToDecimal(lbOddChangeValue.Text) < 0 && !isFreeBill && Convert.ToDecimal(lbPayableCostValue.Text) > 0)//支付金额不足
            {
                BasicClass.myBasicClass.ErrorBox("支付金额不足，不能结账！");
                return;
            }
           else if (Convert.ToDecimal(lbPayableCostValue.Text) < 0 && selPaymentList.Count==0)
            {
                BasicClass.myBasicClass.ErrorBox("请选择支付方式！");
                return;
            }
            if (Convert.ToDecimal(lbPayableCostValue.Text) < 0)
            {
                // On a refund, real minus payable must not be negative. With payable -50, real -30
                // gives 20 and is allowed, while real -60 gives -10 and is refused.
                if (Convert.ToDecimal(lbRealCostValue.Text) - Convert.ToDecimal(lbPayableCostValue.Text) < 0)
                {
                    BasicClass.myBasicClass.ErrorBox("退回金额不能大于产品实际金额！");
                    return;
                }
            
            }
            //非外卖账单结账状态为1，外卖账单带出原外卖单的状态值
            int notifyToCloud = 0;
            // Only non-delivery checkouts take a new bill number and call number here. The
            // notifyToCloud value GetMaxBillNo returns by ref is later passed to
            // IsCheckOutSuccess; on delivery checkouts it stays 0 and the existing billNo is kept.
            if (!isDeliveryOrderedCheckOut)
            {
                string callNo = "";
                string maxBillNo = BasicClass.myBasicClass.GetMaxBillNo(ref callNo,ref notifyToCloud);
                // An empty number ends the checkout before any record is built, since every
                // payment record below copies billNo.
                if (string.IsNullOrEmpty(maxBillNo))
                {
                    BasicClass.myBasicClass.MsgBox("获取账单号失败！");
                    return;
                }
                norralinBill.billNo = maxBillNo;
                norralinBill.callNo = callNo;
                norralinBill.createTime = BasicClass.myBasicClass.GetCurrentDateTime();
            }

            decimal ccPayMoney = 0;//储值卡支付金额
            decimal memberPayMoney = 0;//会员卡支付金额
            List<ApiMember_Paymet> listApiPament = new List<ApiMember_Paymet>();//调用会员接口传入的支付方式信息（请求会员接口）
            // payCashMoney is a field rather than a local because PrintTicketMethod reads it on
            // another thread to decide whether to open the cash drawer.
            payCashMoney = 0;//现金支付金额
            decimal blendPayMoney = 0;
            bool isBlendPay = false;//是否组合支付
            // The record list is rebuilt on every click, so an earlier failed or cancelled attempt
            // leaves no stale payment records behind.
            norralinBillPaymentList = new List<NorralinBillPayment>();
            //记录账单所付下的各支付方式信息
            foreach (NorralinBillPayment billPayment in selPaymentList)
            {
                // Each non-zero entry becomes a fresh record tied to this bill's billId and
                // billNo. Zero-money entries produce no record and are not sent to the member API.
                NorralinBillPayment billPaymnet = billPayment;
                decimal currentpaymentItemMoneyAmt = billPaymnet.money;
                if (currentpaymentItemMoneyAmt == 0)
                    continue;
                NorralinBillPayment billPaymnetNew = new NorralinBillPayment();
                ApiMember_Paymet apiMemPament = new ApiMember_Paymet();
                // cptId "0" is the voucher entry. Instead of one record it expands into one COUPON
                // record per item of paymentVoucherList, each with that item's money. Voucher
                // records are not added to listApiPament.
                if (billPaymnet.cptId == "0")
                {
                    foreach (NorralinBillPayment payVoucher in paymentVoucherList)
                    {
                        billPaymnetNew = new NorralinBillPayment();
                        billPaymnetNew.dbpId = Lanvetro8Config.GetGuid();
                        billPaymnetNew.chainId = BasicClass.myBasicClass.basicInfo.chainId;
                        billPaymnetNew.restId = BasicClass.myBasicClass.basicInfo.restId;
                        billPaymnetNew.deviceNo = BasicClass.myBasicClass.basicInfo.deviceNo;
                        billPaymnetNew.billId = norralinBill.billId;
                        billPaymnetNew.billNo = norralinBill.billNo;
                        billPaymnetNew.paymentType = ((int)EnumClass.PaymentType.COUPON).ToString();
                        billPaymnetNew.cptId = payVoucher.cptId;
                        billPaymnetNew.cptName = payVoucher.cptName;
                        billPaymnetNew.money = payVoucher.money;
                        billPaymnetNew.payTime = payVoucher.payTime;
                        billPaymnetNew.payTime = BasicClass.myBasicClass.GetCurrentDateTime();
                        billPaymnetNew.createTime = BasicClass.myBasicClass.GetCurrentDateTime();
                        billPaymnetNew.createBy = BasicClass.myBasicClass.basicInfo.userId;
                        billPaymnetNew.updateBy = BasicClass.myBasicClass.basicInfo.userId;
                        billPaymnetNew.updateTime = BasicClass.myBasicClass.GetCurrentDateTime();
                        norralinBillPaymentList.Add(billPaymnetNew);
                    }
                }
                else
                {
                    billPaymnetNew.dbpId = Lanvetro8Config.GetGuid();
                    billPaymnetNew.chainId = BasicClass.myBasicClass.basicInfo.chainId;
                    billPaymnetNew.restId = BasicClass.myBasicClass.basicInfo.restId;
                    billPaymnetNew.deviceNo = BasicClass.myBasicClass.basicInfo.deviceNo;
                    billPaymnetNew.billId = norralinBill.billId;
                    billPaymnetNew.billNo = norralinBill.billNo;
                    billPaymnetNew.paymentType = billPaymnet.paymentType;
                    billPaymnetNew.cptId = billPaymnet.cptId;
                    billPaymnetNew.cptName = billPaymnet.cptName;
                    billPaymnetNew.money = currentpaymentItemMoneyAmt;
                    billPaymnetNew.payTime = billPaymnet.createTime;
                    billPaymnetNew.createTime = BasicClass.myBasicClass.GetCurrentDateTime();
                    billPaymnetNew.createBy = BasicClass.myBasicClass.basicInfo.userId;
                    billPaymnetNew.updateBy = BasicClass.myBasicClass.basicInfo.userId;
                    billPaymnetNew.updateTime = BasicClass.myBasicClass.GetCurrentDateTime();
                    // Each amount variable keeps the money of the last matching entry, not a sum
                    // over entries of that type.
                    if (billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.CASH).ToString())
                    {
                        payCashMoney = billPaymnetNew.money;
                    }
                    if (billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString())
                    {
                        decimal.TryParse(lbConsumeCardBalance.Text, out ccPayMoney);
                        ccPayMoney = billPaymnet.money;
                    }
                    if (billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString())
                    {
                        decimal.TryParse(reciveMemberInfo.currentBalance, out memberPayMoney);
                        memberPayMoney = billPaymnet.money;
                    }
                    // isBlendPay covers only the four scan types. It later decides whether mbId
                    // survives when no member card is bound.
                    if (billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString() || billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString() || billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString() || billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
                    {
                        isBlendPay = true;
                    }
                    // blendPayMoney also includes OTHER. A non-zero value skips the member
                    // password prompt and is the amount cancelled when the member-pay dialog is
                    // abandoned.
                    if (billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString() || billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString() || billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.OTHER).ToString() || billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString() || billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
                    {
                        blendPayMoney = billPaymnetNew.money;
                    }
                    norralinBillPaymentList.Add(billPaymnetNew);
                    apiMemPament.cptId = billPaymnetNew.cptId;
                    apiMemPament.paymentType = billPaymnetNew.paymentType;
                    // Cash sent to the member API is net of change. Paid 100 with change 12.5
                    // gives "87.5". The "0.##" format drops trailing zeros, so 20.00 is sent as
                    // "20".
                    if (billPaymnetNew.paymentType == ((int)EnumClass.PaymentType.CASH).ToString())
                    {
                        decimal oddChange = 0;
                        decimal.TryParse(lbOddChangeValue.Text,out oddChange);
                        apiMemPament.money = (billPaymnetNew.money-oddChange).ToString("0.##");
                    }
                    else
                    {
                        apiMemPament.money = billPaymnetNew.money.ToString("0.##");
                    }
                    listApiPament.Add(apiMemPament);
                }
            }
            // Status 1 is one of the two states for which PrintTicketMethod opens the cash drawer.
            norralinBill.billStatus = 1;
            // The discount label already includes manualDiscount (see ComputePayInfo), so it is
            // taken out again here. A label of 15 with manualDiscount 0.5 stores discountCost
            // 14.5.
            norralinBill.discountCost = Convert.ToDecimal(lbDiscountCostValue.Text) - manualDiscount;//优惠金额 = 整单优惠+手动抹零
            norralinBill.manualDiscount = manualDiscount;//手动抹零
            norralinBill.molingModeCost = Convert.ToDecimal(lbMolingModeCost.Text);
            norralinBill.payableCost = Convert.ToDecimal(lbPayableCostValue.Text);
            norralinBill.realCost = Convert.ToDecimal(lbRealCostValue.Text);
            //消费卡支付需记录消费卡卡号和id
            if (ccPayMoney > 0 )
            {
                // Card id and number are recorded only when a CONSUM_CARD entry carried money. A
                // null Tag becomes "" through the string concatenation.
                norralinBill.ccId = lbConsumeCardNo.AccessibleDescription ?? "";
                norralinBill.ccNo = lbConsumeCardNo.Tag + "";
            }
            else
            {
                norralinBill.ccId = "";
                norralinBill.ccNo = "";
            }
            // Coupon fields are reset first, so a retry or a bill without coupons carries none
            // over from an earlier attempt.
            norralinBill.mcoId = "";
            norralinBill.couponCount = 0;
            norralinBill.realCouponMoney = 0;

            // Member details go on the bill only for cardType "1" with an mcId on a bill that is
            // not free. The physical card number is added only when isPhysicalCard is "1".
            if (!string.IsNullOrEmpty(reciveMemberInfo.mcId) && !isFreeBill && reciveMemberInfo.cardType == "1")
            {
                norralinBill.mbId = reciveMemberInfo.mbId??"";
                norralinBill.mcId = reciveMemberInfo.mcId??"";
                norralinBill.mbMobile = reciveMemberInfo.mobile??"";
                norralinBill.mbMemberName = reciveMemberInfo.name??"";
                norralinBill.mbCardNo = "";
                if (reciveMemberInfo.isPhysicalCard == "1")
                {
                    norralinBill.mbCardNo = reciveMemberInfo.cardNo??"";
                }
                // Coupons count only when no discount scheme is chosen, that is when
                // lbDiscountName.Tag is empty. couponCount counts comma-separated ids, so "a,b,c"
                // gives 3. The amount comes from the realCouponMoney that ComputePayInfo wrote.
                if (!string.IsNullOrEmpty(reciveMemberInfo.mcoId) && !isFreeBill && string.IsNullOrEmpty(lbDiscountName.Tag + ""))
                {
                    norralinBill.mcoId = reciveMemberInfo.mcoId;
                    norralinBill.couponCount = reciveMemberInfo.mcoId.Split(',').Length;
                    decimal realCouponMoney = 0;
                    decimal.TryParse(reciveMemberInfo.realCouponMoney, out realCouponMoney);
                    norralinBill.realCouponMoney = realCouponMoney;
                }
            }
            else
            {
                //账单切换会员或者清除当前账单账单上的会员
                if (!isBlendPay)
                {
                    // mbId keeps its current value when a scan type was used. The other member
                    // fields are always cleared in this branch.
                    norralinBill.mbId = "";
                }
                norralinBill.mcId = "";
                norralinBill.mbMobile = "";
                norralinBill.mbCardNo = "";
                norralinBill.mbMemberName = "";
            }
            if (isFreeBill)
            {
                norralinBill.oddChange = 0;
            }
            else
            {
                norralinBill.oddChange = Convert.ToDecimal(lbOddChangeValue.Text);
            }
            // Change can only be paid out of cash. Cash 20 with change 30 gives -10 and is
            // refused. With no cash entry payCashMoney is 0, so any positive change is refused
            // too.
            if ((payCashMoney - norralinBill.oddChange) < 0&&payCashMoney>=0)
            {
                BasicClass.myBasicClass.ErrorBox("现金付款必须大于找零！");
                return;
            }
            else
            {
                // An empty member object lets the checks below read null fields instead of failing
                // on a null reference.
                if (reciveMemberInfo == null)
                {
                    reciveMemberInfo = new ApiMember_ReciveMemberInfo();
                }
                // The member-pay dialog runs only when a card id or member id is on the bill.
                // Otherwise the bill goes straight to the discount fields and the save.
                if (!string.IsNullOrEmpty(norralinBill.ccId) || !string.IsNullOrEmpty(reciveMemberInfo.mbId))
                {
                    //如果会员需要输入密码
                    if (!string.IsNullOrEmpty(reciveMemberInfo.pwd) && !string.IsNullOrEmpty(reciveMemberInfo.mbId) && memberPayMoney != 0 && blendPayMoney==0)
                    {
                        // The password prompt appears only for a member with a pwd who paid by
                        // member card with no scan or OTHER amount. Cancelling it returns before
                        // the member-pay dialog opens.
                        frmMemberPwd frmMemberPwd = new frmMemberPwd(reciveMemberInfo.pwd);
                        if (frmMemberPwd.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    //增加支付宝会员支付方式（此支付方式区别于现金支付）
                    CmPaymentType YOCardPayment = null;
                    // The YOCARD option is offered only when GetGroupSumRecord found a YOCARD
                    // type, the member has a yocardBalance and a member-card amount was entered.
                    // Its cptId comes from hsCard.
                    if (!string.IsNullOrEmpty(yoCardName) && !string.IsNullOrEmpty(reciveMemberInfo.yocardBalance) && memberPayMoney>0)
                    {
                        YOCardPayment = new CmPaymentType();
                        YOCardPayment.paymentName = yoCardName;
                        YOCardPayment.cptId = hsCard[(int)EnumClass.PaymentType.YOCARD] + "";
                        YOCardPayment.paymentType = ((int)EnumClass.PaymentType.YOCARD).ToString();
                    }
                    // The dialog receives the live norralinBill, payment record list and API list
                    // objects, so changes it makes to them carry into the save below.
                    FrmMemberPay frmMemberPay = new FrmMemberPay(memberCardName, consumeCardName, memberPayMoney, ccPayMoney, norralinBill, reciveMemberInfo, BillDishesList, listApiPament, norralinBillPaymentList, YOCardPayment);
                    // A result other than OK unwinds the attempt. The bill's member and card
                    // result fields are zeroed so a retry starts from a clean state.
                    if (frmMemberPay.ShowDialog(this) != DialogResult.OK)
                    {
                       
                        //退款成功，将账单变更退款信息初始化
                        if (!string.IsNullOrEmpty(frmMemberPay.tradeNo))
                        {
                            Thread cancelBillThread = new Thread(new ParameterizedThreadStart(CancelBill));
                            string paramList = frmMemberPay.tradeNo + '\u0003' + frmMemberPay.chageMoney;
                            cancelBillThread.Start(paramList);
                        }
                        if (!string.IsNullOrEmpty(norralinBill.tradeNo) && blendPayMoney>0)
                        {
                            Thread cancelBillThread = new Thread(new ParameterizedThreadStart(CancelBill));
                            string paramList = norralinBill.tradeNo + '\u0003' + blendPayMoney.ToString("0.##");
                            cancelBillThread.Start(paramList);
                            //去掉当前付款方式
                            bool isContainCCHelpPayment = false;
                            // Only the first scan-type entry is removed; OTHER entries stay. The
                            // break right after Remove also stops the foreach from continuing over
                            // a list it has just changed.
                            foreach (NorralinBillPayment pay in selPaymentList)
                            {
                                NorralinBillPayment norralinBillPayment = pay;
                                if (norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString() || norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString() || norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString() || norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())
                                {
                                    selPaymentList.Remove(norralinBillPayment);
                                    isContainCCHelpPayment = true;
                                    break;
                                }
                            }
                            if (isContainCCHelpPayment)
                            {
                                // FillPayment runs after the entry list shrinks, the same way
                                // FillPaymentList calls it after an add or a removal.
                                FillPayment();
                            }
                            // The text is cleared while selBtnPayment is still set.
                            // tbPaymoney_TextChanged therefore fires with "" and removes that
                            // button's entry before the button is released below.
                            tbPaymoney.Text = "";
                            tbPaymoney.Focus();
                            if (selBtnPayment != null)
                            {
                                // The button is redrawn with the default look and cleared, so
                                // later typing is ignored until a payment button is picked again.
                                selBtnPayment.ForeColor = Color.FromArgb(0, 0, 0);
                                selBtnPayment.BackgroundImage = ImageResources.payment_pay;
                                selBtnPayment.Refresh();
                                selBtnPayment = null;
                            }
                        }
                        norralinBill.mcChangeMoney = 0;
                        norralinBill.mcChangeIntegral = 0;
                        norralinBill.ccChangeMoney = 0;
                        norralinBill.ccCurrentBalance = 0;
                        norralinBill.currentBalance = 0;
                        norralinBill.currentIntegral = 0;
                        norralinBill.memberTradeNo = "";
                        norralinBill.yocardBalance = 0;
                        norralinBill.tradeNo = "";
                        // Errors from Dispose are swallowed so the cancel path always reaches its
                        // return.
                        try
                        {
                            frmMemberPay.Dispose();
                        }
                        catch
                        {
                        }
                        return;
                    }
                }
                string[] discountStrArr = (lbDiscountName.Tag+"").Split('\u0003');
                if (discountStrArr.Length == 2)
                {
                    norralinBill.ccdId = discountStrArr[0]??"";
                    norralinBill.discount = int.Parse(discountStrArr[1] ?? "");
                }
                else
                {
                    norralinBill.ccdId = "";
                    norralinBill.discount = 100;
                }
                norralinBill.memberPriceDiscountMoney = memberPriceDiscountCost;
                norralinBill.memberDiscountMoney = memberDiscountCost;
                // A non-zero member discount overrides the scheme discount with the member card
                // class's value.
                if (memberDiscountCost != 0)
                {
                    norralinBill.discount = reciveMemberInfo.memberCardClass.discount;
                }
                norralinBill.discountName = lbDiscountName.Text;
                norralinBill.payTime = BasicClass.myBasicClass.GetCurrentDateTime();
                norralinBill.molingMode = (int)BasicClass.myBasicClass.molingMode;
                norralinBill.isFreeBill = isFreeBill;
                norralinBill.realTotalCost = realTotalCost;
                norralinBill.oriTotalCost = oriTotalCost;
                // btnIsInvoice.Tag must hold an integer string, since int.Parse throws on anything
                // else, including "".
                norralinBill.isInvoice = int.Parse(btnIsInvoice.Tag+"");
                // The log branches below compare returnType only after IsCheckOutSuccess, which
                // receives this same bill object.
                norralinBill.returnType = 1;
                //取得营业日起始时间计算营业日
                norralinBill.updateTime = BasicClass.myBasicClass.GetCurrentDateTime();
                string lastSettlementDate = "";
                string lastClearMemberBirthTime = "";
                string LastClearConsumeCardBirthTime = "";
                // GetSettlement fills three values, but only lastSettlementDate is used here.
                // businessBelongDay comes from it while billBelongDay comes from the current time,
                // so the two days can differ. Convert.ToDateTime throws if the date is empty.
                BasicClass.myBasicClass.GetSettlement(ref lastSettlementDate, ref lastClearMemberBirthTime, ref LastClearConsumeCardBirthTime);
                norralinBill.businessBelongDay = Convert.ToDateTime(lastSettlementDate).ToString("yyyy-MM-dd");
                norralinBill.billBelongDay = Convert.ToDateTime(BasicClass.myBasicClass.GetCurrentDateTime()).ToString("yyyy-MM-dd");
                bool isOpenEstiMate = false;
                if (BasicClass.myBasicClass.estimateAmountSetting.setInformation == "1")
                {
                    isOpenEstiMate = true;
                }
                // Saves the bill, dishes, payments and delivery data in one call.
                // isHasEstimateDish is passed by ref and is read again below.
                bool isSuccess = CheckOut_Bll.Instance().IsCheckOutSuccess(norralinBill, BillDishesList, norralinBillPaymentList, norralinBillDelivery, isDeliveryOrderedCheckOut, notifyToCloud, BasicClass.myBasicClass.cloudUrlPrefix, isOpenEstiMate,ref isHasEstimateDish);
                if (isSuccess)
                {
                    if (norralinBill.returnType == (int)EnumClass.returnType.returnBill)
                    {
                        BasicClass.myBasicClass.Add_Sys_log(((int)EnumClass.OperationType.RETURN_PRODUCT).ToString(), norralinBill.billNo + "退品结账");
                    }
                    else if (norralinBill.returnType == (int)EnumClass.returnType.returnDish)
                    {
                        BasicClass.myBasicClass.Add_Sys_log(((int)EnumClass.OperationType.CHANGE_DISH).ToString(), norralinBill.billNo + "退换品结账");
                    }
                    if (norralinBill.isFreeBill)
                    {
                        BasicClass.myBasicClass.Add_Sys_log(((int)EnumClass.OperationType.IS_FREE_BILL).ToString(), "将" + norralinBill.billNo + "免单");
                    }
                    // When the save did not report an estimate dish, a change in dish count still
                    // triggers a scan of the old list for isEstimate items. Dish keys are
                    // refreshed only when one is found.
                    if (BasicClass.myBasicClass.estimateAmountSetting != null && BasicClass.myBasicClass.estimateAmountSetting.setInformation == "1" && isHasEstimateDish==false)
                    {
                        if (oldBillDishesList.Count != BillDishesList.Count)
                        { //产品有变动
                            foreach (NorralinBillDishes item in oldBillDishesList)
                            {
                                if (item.isEstimate)
                                {
                                    isHasEstimateDish = true;
                                    break;
                                }
                            }
                        }
                        if (isHasEstimateDish)
                        { //有预计出品时间的产品，更新菜品备货
                         CmDishKey_BLL.Instance().RefreshCmDishKey();
                        }
                    }
                    // Printing runs on a background thread so the form can close without waiting
                    // for the printers. The thread reads norralinBill and payCashMoney.
                    Thread printTicket = new Thread(new ThreadStart(PrintTicketMethod));
                    // As a background thread, the print job does not keep the process alive after
                    // the window closes.
                    printTicket.IsBackground = true;
                    printTicket.Start();
                    // The change dialog is modal and shows while printing continues. The success
                    // box appears only when there is no change to hand back.
                    if (norralinBill.oddChange > 0)
                    {
                        FrmOddChange frmOddChange = new FrmOddChange(lbPayableCostValue.Text, lbRealCostValue.Text, lbOddChangeValue.Text);
                        frmOddChange.ShowDialog();
                    }
                    // Setting DialogResult on the modal checkout form closes it once this handler
                    // returns.
                    this.DialogResult = DialogResult.OK;
                    if (norralinBill.oddChange <= 0)
                    {
                        BasicClass.myBasicClass.SuccessBox("结账成功!");
                    }
                }
                else
                {
                    // 账单没有保存，撤销已完成的会员卡交易（重新结账时会员卡会再扣一次）
                    if (!string.IsNullOrEmpty(norralinBill.memberTradeNo))
                    {
                        // The amount cancelled is the member amount plus the card amount: 30 and
                        // 20 give "50". memberTradeNo is cleared so a later failure does not
                        // cancel the same trade twice.
                        new Thread(new ParameterizedThreadStart(CancelBill)).Start(norralinBill.memberTradeNo + '\u0003' + (memberPayMoney + ccPayMoney).ToString("0.##"));
                        norralinBill.memberTradeNo = "";
                    }
                    BasicClass.myBasicClass.MsgBox("结账失败!");
                }
            }
        }
        //打印小票
        private void PrintTicketMethod()
        {
            //现金支付时先打开钱箱
            {
                // The drawer opens only for a non-zero cash amount on a bill with status 1 or 3.
                // The click handler sets status 1 before saving.
                if (payCashMoney != 0)
                {
                    //如果是外卖账单完全结账只有当完全结账时才开钱箱
                    if (norralinBill.billStatus == 1 || norralinBill.billStatus == 3)
                    {
                        BasicClass.myBasicClass.OpenDrawer(BasicClass.myBasicClass.alAutoDrawer);
                    }
                }
            }
            string info = "";
            #region 打印厨打小票
            // Kitchen tickets print only for non-delivery checkouts, and always before the
            // front-desk ticket. Both print calls share the info string by ref.
            if (!isDeliveryOrderedCheckOut)
            {
                try
                {
                    PrintKichen.Instance().PrintKichenTicket(BasicClass.myBasicClass.basicInfo,BasicClass.myBasicClass.printingProductionLineList,
                        norralinBill, BillDishesList, norralinBillDelivery, BasicClass.myBasicClass.kichenPrintDishNameSetting.setInformation??"", BasicClass.myBasicClass.kichenTicketSeqSetting.setInformation??"", ref info);
                    Thread.Sleep(500);
                }
                catch (Exception ee)
                {
                    // Each print step catches and logs its own exception. An unhandled exception
                    // on this thread would end the process, and a failed kitchen ticket must not
                    // stop the front-desk ticket.
                    Log.BugInfo("厨打小票失败 ！", ee.ToString(), "");
                }
            }
            #endregion

            #region 打印财务小票
            try
            {
                // The display-tel setting is copied onto the shared basicInfo, which is what
                // PrintFrontDeskTicket receives. A null setting becomes "".
                BasicClass.myBasicClass.basicInfo.isAllDisplayTel = BasicClass.myBasicClass.displayTelSetting.setInformation ?? "";
                PrintCheckOut.Instance().PrintFrontDeskTicket(BasicClass.myBasicClass.basicInfo, BasicClass.myBasicClass.frontDeskPrintList, norralinBill, BillDishesList,
                    norralinBillPaymentList, norralinBillDelivery, false, isDeliveryOrderedCheckOut, ref info);
            }
            catch (Exception ee)
            {
                Log.BugInfo("小票打印失败 ！", ee.ToString(), "");
            }
            #endregion
        }
        #endregion

        #region 输入支付方式应收
        //输入文本有改变相应改支付方式文本
        private void tbPaymoney_TextChanged(object sender, EventArgs e)
        {
            //支付方式列表
            if (selBtnPayment != null)
            {
                // The button's CmPaymentType is changed in place. A member or consume card button,
                // including the combined "-1" button from GetGroupSumRecord, is rewritten to
                // MEMBER_CARD or CONSUM_CARD according to the member's cardType. Its cptId is
                // taken from hsCard, so the entry is keyed by the real card cptId.
                CmPaymentType cmPaymentType = (CmPaymentType)(selBtnPayment).Tag;
                int type = Convert.ToInt32(cmPaymentType.paymentType);
                //当为会员支付时，我们强制将支付方式换成相应的会员卡或者储值卡的支付方式，如果选择组合支付，那么就按照会员实际支付的方式记录
                if (type == (int)EnumClass.PaymentType.CONSUM_CARD || type == (int)EnumClass.PaymentType.MEMBER_CARD)
                {
                    if (reciveMemberInfo.cardType == "1")
                    {
                        cmPaymentType.cptId = hsCard[(int)EnumClass.PaymentType.MEMBER_CARD] + "";
                        cmPaymentType.paymentType = ((int)EnumClass.PaymentType.MEMBER_CARD).ToString();
                    }
                    else if (reciveMemberInfo.cardType == "2")
                    {
                        cmPaymentType.cptId = hsCard[(int)EnumClass.PaymentType.CONSUM_CARD] + ""; ;
                        cmPaymentType.paymentType = ((int)EnumClass.PaymentType.CONSUM_CARD).ToString();
                    }
                }
                string cptId = cmPaymentType.cptId;
                string paymentName = cmPaymentType.paymentName;
                //会员卡或者储值卡支付，记录支付名称也强制转换成相应的类型
                if (cmPaymentType.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString())
                {
                    // Card payments are recorded under the configured card names, not the button's
                    // own name.
                    paymentName = consumeCardName;
                }
                else if (cmPaymentType.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString())
                {
                    paymentName = memberCardName ;
                }
                // Empty text removes the entry in FillPaymentList. Text that is not a number yet,
                // such as a lone "." or "-", counts as empty.
                string pay = tbPaymoney.Text.Trim();
                decimal payValue;
                if (!decimal.TryParse(pay, out payValue)) pay = "";
                string paymentType = cmPaymentType.paymentType;
                // Adds, updates or removes this cptId's entry, then refreshes every amount label
                // from the new list.
                FillPaymentList(cptId, paymentName, pay, paymentType);
                //刷新应收、实收、找零金额
                ComputePayInfo(false);
            }
                
        }
        //获取选中付款
        //用于界面刷新
        private NorralinBillPayment GetThePayment(string payId)
        {
            // Returns the first entry with this cptId, or null when there is none.
            foreach (NorralinBillPayment pay in selPaymentList)
            {
                if (pay.cptId == payId)
                {
                    return pay;
                }
            }
            return null;
        }
        //添加支付方式信息
        private void FillPaymentList(string payId, string payName, string payMoney, string paymentType)
        {
            // Entries are keyed by cptId. Empty money removes the entry, a new cptId adds one and
            // an existing cptId is updated in place. Only an add or a removal reaches FillPayment.
            NorralinBillPayment norralinPayOld = GetThePayment(payId);
            // 没有付款信息--增加记录
            if (payMoney=="")//金额为空则删除付款项
            {
                if (norralinPayOld != null)
                {
                    selPaymentList.Remove(norralinPayOld);
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (norralinPayOld == null)
                {
                    // At most five entries are allowed. The sixth add clears tbPaymoney, which
                    // fires TextChanged again with "", finds no entry for this cptId and returns.
                    if (selPaymentList.Count == 5)
                    {
                        BasicClass.myBasicClass.ErrorBox("只能组合5种支付方式，进行结账！");
                        tbPaymoney.Text = "";
                        return;
                    }
                    NorralinBillPayment payment = new NorralinBillPayment();
                    payment.cptId = payId;
                    // decimal.Parse succeeds here because tbPaymoney_TextChanged passes only text
                    // that TryParse accepted, or "".
                    payment.money = decimal.Parse(payMoney);
                    payment.paymentType = paymentType;
                    payment.createTime = BasicClass.myBasicClass.GetCurrentDateTime();
                    payment.cptName = payName;
                    selPaymentList.Add(payment);
                }
                else
                {
                    norralinPayOld.money = decimal.Parse(payMoney);//更新付款信息
                    norralinPayOld.paymentType = paymentType;
                    norralinPayOld.createTime = BasicClass.myBasicClass.GetCurrentDateTime();
                    norralinPayOld.cptName = payName;
                    //更新付款框的显示
                    foreach (MyControl.PaymentItem item in pnlPay.Controls)
                    {
                        if ((item.PayId ?? "") == payId)
                        {
                            item.PayMoney = payMoney;
                            break;
                        }
                    }
                    return;
                }
            }

            FillPayment();
        }

        //计算各支付方式金额
        private decimal FillRealCost()
        {
            //获取实收金额
            decimal realCostValue = 0;
            //现金付款金额
            decimal paymentCash = 0;
            try
            {
                // Sums every entry's money into lbRealCostValue. It returns the money of the last
                // COUPON entry, or 0 when there is none.
                foreach (NorralinBillPayment pay in selPaymentList)//计算支付方式的金额
                {
                    realCostValue += pay.money;//计算实际金额
                    // Enum.Parse throws on a paymentType that is not a PaymentType name or number.
                    // The catch then reports the failure and leaves lbRealCostValue unchanged.
                    if ((EnumClass.PaymentType)Enum.Parse(typeof(EnumClass.PaymentType), pay.paymentType) == ((EnumClass.PaymentType.COUPON)))
                    {
                        paymentCash = pay.money;
                    }
                }
                lbRealCostValue.Text = realCostValue.ToString("0.##");

            }
            catch (Exception ee)
            {
                BasicClass.myBasicClass.MsgBox("选择付款信息失败!");
                Log.BugInfo("付款信息失败！", ee.ToString(), "");
            }
            return paymentCash;
        }

        /// <summary>
        /// 计算应收，实收和找零金额欧
        /// </summary>
        public void ComputePayInfo(bool isFreeBill)
        {
            // cashPay holds the COUPON entry's money returned by FillRealCost. FillRealCost must
            // run first because it also refreshes lbRealCostValue, which the change math below
            // reads.
            decimal cashPay = FillRealCost();
            
            lbMemberPriceCostValue.Text = memberPriceDiscountCost.ToString("0.##");//这句需要放在FillRealCost方法后，因为memberPriceDiscountCost值可能会在FillRealCost方法后改变
            //优惠劵金额
            decimal couponMoney = 0;
            // Coupon money applies only with no discount scheme, a member coupon present and a
            // bill that is not free. FullCoupon uses couponMoney and DiscountCoupon uses
            // canReductionMoney, and a value that fails to parse counts as 0.
            if (string.IsNullOrEmpty(lbDiscountName.Tag+"") && !string.IsNullOrEmpty(reciveMemberInfo.mcoId) && !isFreeBill)
            {
                if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.FullCoupon).ToString())
                {
                    decimal discountMoney = 0;
                    decimal.TryParse(reciveMemberInfo.couponMoney, out discountMoney);
                    couponMoney = discountMoney;//优惠劵全免金额
                }
                else if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.DiscountCoupon).ToString())
                {
                    decimal canReductionMoney = 0;
                    decimal.TryParse(reciveMemberInfo.canReductionMoney, out canReductionMoney);
                    couponMoney = canReductionMoney;//优惠劵优惠金额
                }
            }
            //优惠之后金额
            decimal discountMolingCost = 0;
            // Rounding is applied only to a negative total or a positive remainder after coupon
            // and manual discount. Example: total 100.3 and coupon 10, with MoLingCal returning
            // 0.3, gives payable 100.3 - 0.3 - 10 = 90.
            if (realTotalCost < 0 || (realTotalCost - couponMoney - manualDiscount > 0 && realTotalCost > 0))
            {
                discountMolingCost = BasicClass.myBasicClass.MoLingCal(realTotalCost - couponMoney - manualDiscount);
            }
            lbMolingModeCost.Text = discountMolingCost.ToString("0.##");
            reciveMemberInfo.realCouponMoney = couponMoney.ToString("0.##");
            //应收金额
            decimal payableCost = realTotalCost - discountMolingCost - couponMoney - manualDiscount;
            // A coupon larger than the bill caps payable at 0 and records the bill total as the
            // coupon money used. A coupon of 120 on a total of 100 records 100.
            if (couponMoney > 0 && payableCost < 0)
            {
                reciveMemberInfo.realCouponMoney = realTotalCost.ToString("0.##");
                payableCost = 0;
            }
            // A manual discount larger than what remains likewise floors payable at 0.
            if (payableCost < 0 && manualDiscount > 0)
            {
                payableCost = 0;
            }
            lbPayableCostValue.Text = payableCost.ToString("0.##");
            /*实时显示应收剩余或者找零金额*/
            decimal realCostValue = 0;
            realCostValue = payableCost - cashPay;
            // The customer display gets the amount still due, floored at 0 when a COUPON entry
            // covers more than payable.
            if (realCostValue < 0 && cashPay > 0)
                realCostValue = 0;
            //显示实时的应收金额或者找零金额
            BasicClass.myBasicClass.SendCustomerDisplayData(realCostValue);
            /*实时显示应收剩余或者找零金额-END*/
            //判断应收是否为负数
            isNegativePayableCost = lbPayableCostValue.Text.StartsWith("-");

            //实收金额大于应收金额并且应收金额不是负数
            if (cashPay > Convert.ToDecimal(lbPayableCostValue.Text) && !lbPayableCostValue.Text.StartsWith("-"))
            {
                // When the COUPON entry exceeds a non-negative payable, change is taken against
                // that entry and nothing is left to collect.
                lbOddChangeValue.Text = (Convert.ToDecimal(lbRealCostValue.Text) - cashPay).ToString("0.##");//找零
                lbCollectMoneyValue.Text = "0";//应收
            }
            else
            {
                // Otherwise change is received minus payable and the amount to collect is payable
                // minus received.
                lbOddChangeValue.Text = (Convert.ToDecimal(lbRealCostValue.Text) - Convert.ToDecimal(lbPayableCostValue.Text)).ToString("0.##");//找零
                decimal collectMoneyValue = Convert.ToDecimal(lbPayableCostValue.Text) - Convert.ToDecimal(lbRealCostValue.Text);//应收
                // The amount to collect is set to 0 when its sign is opposite to payable's.
                // Payable 50 with received 60 gives -10, which becomes 0. Payable -50 with
                // received -20 gives -30, which is kept.
                if ((isNegativePayableCost && collectMoneyValue > 0) || (!isNegativePayableCost && collectMoneyValue < 0))
                {
                    collectMoneyValue = 0;
                }
                lbCollectMoneyValue.Text = collectMoneyValue.ToString("0.##");
            }
            lbMemberDiscountCostValue.Text = memberDiscountCost.ToString("0.##");//会员折扣
            // Example: original 120, real 100, manual 0.5, member price 5 and member discount 8
            // give 120 - 100 + 0.5 - 5 - 8 = 7.5.
            lbDiscountCostValue.Text = (oriTotalCost - realTotalCost + manualDiscount - memberPriceDiscountCost - memberDiscountCost).ToString("0.##");//优惠金额=原始金额-实际金额+手动抹零-会员价优惠金额-会员折扣优惠
            BasicClass.myBasicClass.myFrmDish.FillSecondScreenPayInfo(lbPayableCostValue.Text, lbRealCostValue.Text, lbOddChangeValue.Text);
        }
        #endregion

        /// <summary>
        /// 获得需要显示的支付方式总和
        /// </summary>
        public void GetGroupSumRecord()
        {
            // The button list is rebuilt from the global payment types. COUPON and the three card
            // types get no button of their own, and the card types record their names and cptIds
            // in hsCard instead.
            cmPaymentTypeList = new List<CmPaymentType>();
            int tempNum = 0;
            int cardType = 0;
            int allIndex = 0;
            CmPaymentType mytmppaytype;
            foreach (CmPaymentType cp in BasicClass.myBasicClass.cmPaymentTypeList)
            {
                //记录所有类型使用最大数
                int.TryParse(cp.paymentType, out tempNum);
                if (tempNum == (int)EnumClass.PaymentType.COUPON)
                {
                    // The COUPON type only sets the paymentType field, but it still advances
                    // allIndex below.
                    paymentType = tempNum.ToString();
                }
                else
                {
                    mytmppaytype = new CmPaymentType();
                    if (tempNum == (int)EnumClass.PaymentType.MEMBER_CARD)
                    {
                        // cardType is the position the member card held among the buttons plus
                        // COUPON. Example: CASH, COUPON, MEMBER_CARD, BANK gives cardType 2 and a
                        // button list of CASH and BANK.
                        cardType = allIndex;
                        memberCardName = cp.paymentName;
                        hsCard.Add(tempNum, cp.cptId);
                        // The continue skips allIndex++, so card types do not shift the positions
                        // of later buttons.
                        continue; //不在list中才添加，不然组合支付会打印出2个会员卡支付
                    }
                    else if (tempNum == (int)EnumClass.PaymentType.CONSUM_CARD)
                    {
                        consumeCardName = cp.paymentName;
                        hsCard.Add(tempNum, cp.cptId);
                        continue; //不在list中才添加，不然组合支付会打印出2个会员卡支付
                    }
                    else if (tempNum == (int)EnumClass.PaymentType.YOCARD)
                    {
                        yoCardName = cp.paymentName;
                        hsCard.Add(tempNum, cp.cptId);
                        continue; //不在list中才添加，不然组合支付会打印出2个会员卡支付
                    }
                    //定义一个CmPaymentType ，因为cp(first element) 不能insert到list，会使后面的元素覆盖cp
                    mytmppaytype.paymentName = cp.paymentName ?? "";
                    mytmppaytype.cptId = cp.cptId ?? "";
                    mytmppaytype.showSeq = cp.showSeq ?? "";
                    mytmppaytype.paymentType = cp.paymentType ?? "";
                    cmPaymentTypeList.Add(mytmppaytype); 
                }
                allIndex++;
            }
            //记录会员卡支付种类，多种时用于组合使用
            if (hsCard.Count > 0)
            {
                mytmppaytype = new CmPaymentType();
                blendPayName = "";
                if (!string.IsNullOrEmpty(memberCardName))
                {
                    blendPayName = memberCardName + "/";
                }
                if (!string.IsNullOrEmpty(consumeCardName))
                {
                    blendPayName = blendPayName + consumeCardName + "/";
                }
                if (!string.IsNullOrEmpty(yoCardName))
                {
                    blendPayName += yoCardName;
                }
                blendPayName = blendPayName.TrimEnd('/');
                mytmppaytype.paymentName = blendPayName;
                // The cptId "-1" and MEMBER_CARD type are placeholders that tbPaymoney_TextChanged
                // replaces with the real card type and cptId.
                mytmppaytype.cptId = "-1";//需要一个cptId，作为每个会员卡cptId的前缀
                mytmppaytype.showSeq = "";
                mytmppaytype.paymentType = ((int)EnumClass.PaymentType.MEMBER_CARD).ToString();

                //这里插入组合支付付款方式
                if (cardType > cmPaymentTypeList.Count && cmPaymentTypeList.Count <12)
                {
                    cmPaymentTypeList.Add(mytmppaytype);
                }
                else
                {
                    //添加会员卡支付，而且卡种类大于一种，则将支付方式设置在界面右上角,不覆盖其他支付方式
                    if (cardType > 10 && cmPaymentTypeList.Count > 11)
                    {
                        // With more than 11 buttons, a late card position is clamped to 10 so the
                        // combined button stays among the first slots.
                        cardType = 10;
                    }
                    cmPaymentTypeList.Insert(cardType, mytmppaytype);
                }
            }
            // sumPaymentTypeRecord includes the combined card button when one was added.
            sumPaymentTypeRecord = cmPaymentTypeList.Count;
            //显示支付方式信息
            DisplayPayment();
        }
    }
}
