/*
 * Reprices the checkout bill and attaches members to it. It recomputes the real and original
 * totals from a working list of bill dishes under one of several pricing rules: a whole-bill
 * discount, a member discount, member prices or a member coupon. The result is written into
 * BillDishesList, the totals are mirrored into BasicClass.Instance().myFrmDish through
 * RefreshTotalCost, and ComputePayInfo is then called to update payment. oldBillDishesList is the
 * source that the discount passes clone from, while myFrmDish's list and totals serve as the
 * undiscounted fallback. A member is found through frmPayMemberCard or a cloud POST to the member
 * lookup endpoint; the result replaces reciveMemberInfo, fills the member labels and coupon
 * display, and then selects a card payment button. The shared fields realTotalCost, oriTotalCost,
 * memberDiscountCost and memberPriceDiscountCost are zeroed at the start of the repricing methods
 * before they accumulate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using MyModel;
using Newtonsoft.Json;
using MyCommon;
using PelroRen.canyin_frontdesk;
using MyControl;
using MyResources;


namespace PelroRen
{
    public partial class frmCheckOut : Form
    {
        /// <summary>
        /// 整单折扣
        /// </summary>
        private void ComputeDiscount(int mainDiscount)
        {
            // Applies a whole-bill discount given as a percentage, where 100 means no discount.
            // The four shared totals are zeroed first so neither branch inherits member savings or
            // sums from an earlier pass. The discounting branch rebuilds them dish by dish, while
            // the 100 branch takes them back from myFrmDish.
            realTotalCost = 0;
            oriTotalCost = 0;
            memberPriceDiscountCost = 0;
            memberDiscountCost = 0;
            // Any value other than 100 reprices a clone of oldBillDishesList, so the source rows
            // keep their base prices and a later call with another percentage starts again from
            // the same rows.
            if (mainDiscount != 100)
            {
                List<MyModel.NorralinBillDishes> norralinBillDishesList_temp;
                norralinBillDishesList_temp = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(oldBillDishesList);
                for (int i = 0; i < norralinBillDishesList_temp.Count; i++)
                {
                    MyModel.NorralinBillDishes norralinBillDishes = norralinBillDishesList_temp[i];
                    if (norralinBillDishes.dishSatus == 3)//已退菜
                    {
                        // Rows with status 3 are dropped from the working list entirely. Stepping
                        // i back by one keeps the next row, which has shifted into this index,
                        // from being skipped, and a plain index loop is used because a foreach
                        // would throw on the changing list.
                        norralinBillDishesList_temp.Remove(norralinBillDishes);
                        i--;
                        continue;
                    }
                    // A dishSetDiv 3 row without remark dishes adds nothing and stays unchanged.
                    // One that has remark dishes falls through to the branches below, which price
                    // only its remark part.
                    if (norralinBillDishes.dishSetDiv == 3 && (norralinBillDishes.isHasRemarkDish ?? "") != "1")
                        continue;
                    // Status 1 rows are counted at their existing price and never discounted. For
                    // a dishSetDiv 3 row only the remark total is added, because the row's own
                    // cost is not part of the sum.
                    if (norralinBillDishes.dishSatus == 1)
                    {
                        if (norralinBillDishes.dishSetDiv == 3)
                        {
                            realTotalCost += norralinBillDishes.remarkDishTotalPrice;
                            oriTotalCost += norralinBillDishes.remarkDishTotalPrice;
                        }
                        else
                        {
                            realTotalCost += norralinBillDishes.currentTotalCost + norralinBillDishes.remarkDishTotalPrice;
                            oriTotalCost += norralinBillDishes.baseTotalCost + norralinBillDishes.remarkDishTotalPrice;
                        }
                    }
                    else
                    {
                        // Only rows flagged isDiscount are repriced. Non-discountable rows still
                        // add their existing totals in the else branch so the bill total stays
                        // complete.
                        if (norralinBillDishes.isDiscount)//可折扣的菜才打折
                        {
                            // Rows with status 4, and dishSetDiv 3 rows with remark dishes,
                            // contribute only their remark dishes, and the row's own cost is not
                            // added. Each remark dish is discounted on its own when it is
                            // discountable.
                            if ((norralinBillDishes.dishSatus == 4 || norralinBillDishes.dishSetDiv == 3) && (norralinBillDishes.isHasRemarkDish ?? "") == "1")
                            {
                                //协助做法无论是否赠送都需要算进总价中
                                foreach (MyModel.NorralinBillDishes itemRemarkDish in norralinBillDishes.remarkDishList)
                                {
                                    if (itemRemarkDish.isDiscount == false)
                                    {
                                        realTotalCost += itemRemarkDish.currentTotalCost;
                                        oriTotalCost += itemRemarkDish.baseTotalCost;
                                    }
                                    else
                                    {
                                        //当前价格并不是单价
                                        itemRemarkDish.currentUnitPrice = Convert.ToDecimal((itemRemarkDish.baseUnitPrice * mainDiscount / 100).ToString("F2"));
                                        // The unit price was first cut to two decimals through its
                                        // F2 string. It is then multiplied by the quantity and
                                        // rounded again, and the base total still goes into
                                        // oriTotalCost unchanged.
                                        itemRemarkDish.currentTotalCost = Math.Round(itemRemarkDish.currentUnitPrice * itemRemarkDish.unitNum, 2);
                                        // discountType is set to 0 and discount to the percentage,
                                        // overwriting whatever the cloned item carried.
                                        itemRemarkDish.discountType = 0;
                                        itemRemarkDish.discount = mainDiscount;
                                        realTotalCost += itemRemarkDish.currentTotalCost;
                                        oriTotalCost += itemRemarkDish.baseTotalCost;
                                    }
                                }
                            }
                            else if (norralinBillDishes.dishSatus == 0)
                            {
                                // Example: a base unit price of 12.35 at 85 gives 10.4975, which
                                // is stored as 10.50. With unitNum 3 the current total becomes
                                // 31.50, while oriTotalCost gains the untouched base total.
                                norralinBillDishes.currentUnitPrice = Convert.ToDecimal((norralinBillDishes.baseUnitPrice * mainDiscount / 100).ToString("F2"));
                                norralinBillDishes.currentTotalCost = Math.Round(norralinBillDishes.currentUnitPrice * norralinBillDishes.unitNum, 2);
                                norralinBillDishes.discountType = 0;
                                norralinBillDishes.discount = mainDiscount;
                                realTotalCost += norralinBillDishes.currentTotalCost;
                                oriTotalCost += norralinBillDishes.baseTotalCost;
                                // remarkDishTotalPrice is not used in this path. Instead the
                                // remark dishes are walked one by one: non-discountable ones keep
                                // their current total, and discountable ones get the same
                                // percentage as the main dish.
                                if ((norralinBillDishes.isHasRemarkDish ?? "") == "1")//有协助做法重新计算协助做法
                                {
                                    foreach (MyModel.NorralinBillDishes itemRemarkDish in norralinBillDishes.remarkDishList)
                                    {
                                        if (itemRemarkDish.isDiscount == false)
                                        {
                                            realTotalCost += itemRemarkDish.currentTotalCost;
                                            oriTotalCost += itemRemarkDish.baseTotalCost;
                                        }
                                        else
                                        {
                                            itemRemarkDish.currentUnitPrice = Convert.ToDecimal((itemRemarkDish.baseUnitPrice * mainDiscount / 100).ToString("F2"));
                                            //当前价格并不是单价
                                            itemRemarkDish.currentTotalCost = Math.Round(itemRemarkDish.currentUnitPrice * itemRemarkDish.unitNum, 2);
                                            itemRemarkDish.discountType = 0;
                                            itemRemarkDish.discount = mainDiscount;
                                            realTotalCost += itemRemarkDish.currentTotalCost;
                                            oriTotalCost += itemRemarkDish.baseTotalCost;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-discountable rows add their unchanged totals. Status 4 and
                            // dishSetDiv 3 rows with remark dishes add the remark total only, and
                            // status 0 rows add the dish plus its remark total.
                            if ((norralinBillDishes.dishSatus == 4 || norralinBillDishes.dishSetDiv == 3) && (norralinBillDishes.isHasRemarkDish ?? "") == "1")
                            {
                                realTotalCost += norralinBillDishes.remarkDishTotalPrice;
                                oriTotalCost += norralinBillDishes.remarkDishTotalPrice;
                            }
                            else if (norralinBillDishes.dishSatus == 0)
                            {
                                realTotalCost += norralinBillDishes.currentTotalCost + norralinBillDishes.remarkDishTotalPrice;
                                oriTotalCost += norralinBillDishes.baseTotalCost + norralinBillDishes.remarkDishTotalPrice;
                            }
                        }
                    }
                }

                // The working list becomes the checkout's list. A shorter count means status 3
                // rows were removed, so myFrmDish receives a clone of the trimmed list and
                // RefreshTotalCost is called with true. Otherwise only the totals are pushed.
                BillDishesList = norralinBillDishesList_temp;
                if (BillDishesList.Count < oldBillDishesList.Count)
                {
                    BasicClass.Instance().myFrmDish.norralinBillDishesList = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(BillDishesList);
                    BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, true);
                    ComputePayInfo(false);
                }
                else
                {
                    BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost);
                    ComputePayInfo(false);
                }
            }
            else
            {
                //判断是否整单折扣取消了使用赠品券(如果取消重算总价,如果没取消不用重算)
                if (BillDishesList.Count == oldBillDishesList.Count)
                {
                    // Equal counts mean the checkout list still has the original rows, so the
                    // totals and the list are taken straight from myFrmDish.
                    realTotalCost = BasicClass.Instance().myFrmDish.realTotalCost;
                    oriTotalCost = BasicClass.Instance().myFrmDish.oriTotalCost;
                    BillDishesList = BasicClass.Instance().myFrmDish.norralinBillDishesList;
                    BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost);
                }
                else
                {
                    // A different count means an earlier pass trimmed rows. myFrmDish gets a clone
                    // of oldBillDishesList back and is refreshed, and the totals used afterwards
                    // are read back from it.
                    BasicClass.Instance().myFrmDish.norralinBillDishesList = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(oldBillDishesList);
                    BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, true);
                    realTotalCost = BasicClass.Instance().myFrmDish.realTotalCost;
                    oriTotalCost = BasicClass.Instance().myFrmDish.oriTotalCost;
                    BillDishesList = BasicClass.Instance().myFrmDish.norralinBillDishesList;
                }
                //整单折扣会员其他还是要享受会员折扣(原来只重算列了一次总价没考虑会员价和会员折扣,导致结账单会员无法结账)
                if (reciveMemberInfo.memberCardClass != null)
                {
                    // Member benefits are reapplied after the whole-bill discount is removed,
                    // unless a discount coupon is selected. Member discount takes precedence, and
                    // member price is used only when the card allows no member discount. The
                    // ComputePayInfo call below runs in every case.
                    if (reciveMemberInfo.couponType != ((int)EnumClass.CouponType.DiscountCoupon).ToString())
                    {
                        if ((reciveMemberInfo.memberCardClass.isCanDiscount ?? "") == "1")//会员折扣
                        {
                            MemberDiscount(reciveMemberInfo.memberCardClass.discount);
                        }
                        else
                        {
                            if ((reciveMemberInfo.memberCardClass.isCanMemberPrice ?? "") == "1")//会员价
                            {
                                memberPriceDiscount();
                            }
                        }
                    }
                }
                //换回正价了
                ComputePayInfo(false);
            }
        }       

        private void frmCheckOut_Load(object sender, EventArgs e)
        {
            // An invoice-flagged bill marks the invoice button as selected by setting its Tag to
            // "1". Its normal, pressed and hover backgrounds are all given the same dark colour,
            // so hovering does not hide the state.
            if (norralinBill.isInvoice == 1)
            {
                btnIsInvoice.Tag = "1";
                btnIsInvoice.BackColor = ColorTranslator.FromHtml("#181818");
                btnIsInvoice.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#181818");
                btnIsInvoice.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#181818");
            }
        }

        private void btnVoucher_Click(object sender, EventArgs e)
        {
            // The checks run in order and each stops with a message before the dialog opens: no
            // voucher payment type is configured, the payable amount is negative, or five payment
            // methods are already chosen. The limit of five matches the five slots FillPayment
            // fills.
            if (string.IsNullOrEmpty(Convert.ToString(paymentType)))
            {
                BasicClass.Instance().ErrorBox("总部没有设置代金券");
            }
            else if (isNegativePayableCost)
            {
                BasicClass.Instance().ErrorBox("应付金额为负数时,不可使用代金券!");
            }
            else if (selPaymentList.Count == 5)
            {
                BasicClass.Instance().ErrorBox("只能组合5种支付方式，进行结账！");
            }
            else
            {

                frmKimsvolume frmKim = new frmKimsvolume();
                decimal svolumeTotalCost = 0;
                // The current voucher list is handed to the dialog so it can show earlier
                // selections. On OK the returned list replaces it wholesale.
                frmKim.listBillPayment = paymentVoucherList;//进入代金券页面回显操作
                DialogResult result = frmKim.ShowDialog(BasicClass.Instance().myFrmDish);
                if (result == DialogResult.OK)
                {
                    paymentVoucherList = frmKim.listBillPayment;
                    svolumeTotalCost = frmKim.svolumeTotalCost;
                    // The voucher total is formatted with at most two decimals, so 50.00 shows as
                    // "50" and 12.50 as "12.5". A total of zero becomes an empty amount, which
                    // FillPaymentList receives in place of "0".
                    string str1 = Convert.ToString(svolumeTotalCost.ToString("0.##"));
                    if (Convert.ToString(svolumeTotalCost.ToString("0.##")) == "0")
                        str1 = "";
                    FillPaymentList("0", "代金券", str1, 4.ToString());
                    ComputePayInfo(false);
                }


            }
        }
        private void frmCheckOut_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard shortcuts call the button handlers directly: F2 collects money, Escape
            // cancels and F1 checks out. Only F1 passes its button as the sender.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    btnCollectMoney_Click(null, null);
                    break;
                case Keys.Escape:
                    btnCancel_Click(null, null);
                    break;
                case Keys.F1:
                    btnCheckOut_Click(btnCheckOut, null);
                    break;
            }
        }
        /// <summary>
        /// 把所有的支付放在上面，点击支付之后会去查所有的支付，相当于刷新
        /// </summary>
        private void FillPayment()
        {
            // Redraws the payment slots from selPaymentList. Slots are found by the names
            // paymentItem0 to paymentItem4, so the list must hold at most five entries. Slots past
            // the last payment are blanked so a removed payment does not stay on screen.
            int rows = 0;

            foreach (MyModel.NorralinBillPayment norralinBillPayment in selPaymentList)
            {
                MyControl.PaymentItem paymentItem = (MyControl.PaymentItem)pnlPay.Controls["paymentItem" + rows.ToString()];
                paymentItem.PayId = norralinBillPayment.cptId;
                paymentItem.PayName = norralinBillPayment.cptName;
                // Amounts show up to three decimals with trailing zeros dropped, so 20.50 shows as
                // "20.5".
                paymentItem.PayMoney = norralinBillPayment.money.ToString("0.###");
                rows++;
            }

            for (int i = rows; i < 5; i++)
            {
                MyControl.PaymentItem paymentItem = (MyControl.PaymentItem)pnlPay.Controls["paymentItem" + i.ToString()];
                paymentItem.PayMoney = "";
                paymentItem.PayId = "";
                paymentItem.PayName = "";
            }

        }

        private void btnSelMember_Click(object sender, EventArgs e)
        {
            // The payable amount is read from its label text, so that label must already hold a
            // number. Member and gift cards are refused before any dialog opens.
            if (Convert.ToDecimal(lbPayableCostValue.Text) < 0)
            {
                BasicClass.Instance().ErrorBox("应付金额为负数时则不能使用会员卡/礼品卡支付!");
                return;
            }
            List<MyModel.ApiBillDish> apiBillDishList = new List<MyModel.ApiBillDish>();
            decimal prePayableCost = 0;
            decimal canUseDiscountBillMoney = 0;
            // The dish list and the two sums sent to the card dialog come from oldBillDishesList,
            // not from the currently discounted list, so the card service sees base amounts.
            GetTransactionDishes(ref apiBillDishList, ref prePayableCost, ref canUseDiscountBillMoney);
            frmPayMemberCard frmPayMemberCard = new frmPayMemberCard(blendPayName, payableCost, apiBillDishList, prePayableCost, canUseDiscountBillMoney,yoCardName);
            DialogResult dialogResult = frmPayMemberCard.ShowDialog(this);
            // Cancelling the card dialog leaves the current member untouched. The old member is
            // cleared only further down, after every lookup has succeeded.
            if (dialogResult != DialogResult.OK)
            {
                tbPaymoney.Focus();
                return;
            }
            MyModel.ApiMember_ReciveMemberInfo reciveMemberInfoFinal = frmPayMemberCard.reciveMemberInfo;

            // When the card has supplementary cards, the main card is put first in the list as a
            // master entry, with its balance parsed (0 if the text does not parse). Choosing the
            // master keeps the info already returned, while choosing another card triggers a fresh
            // lookup by its mcId.
            if (reciveMemberInfoFinal.suppCardList != null)
            {
                if (reciveMemberInfoFinal.suppCardList.Count > 0)
                {
                    MyModel.ApiMember_SuppCard suppCard = new MyModel.ApiMember_SuppCard();
                    suppCard.cardNo = reciveMemberInfoFinal.cardNo;
                    suppCard.mcId = reciveMemberInfoFinal.mcId;
                    suppCard.isMasterCard = true;
                    decimal currentBalance = 0;
                    decimal.TryParse(reciveMemberInfoFinal.currentBalance, out currentBalance);
                    suppCard.currentBalance = currentBalance;

                    reciveMemberInfoFinal.suppCardList.Insert(0, suppCard);
                    FrmAssociatedCard frmAssociatedCard =
                        new FrmAssociatedCard(reciveMemberInfoFinal.suppCardList, reciveMemberInfoFinal.name,
                            reciveMemberInfoFinal.mobile, Location.X, Location.Y);
                    if (frmAssociatedCard.ShowDialog() == DialogResult.OK)
                    {
                        MyModel.ApiMember_SuppCard selSuppCard = frmAssociatedCard.selectedBtn.suppCard;
                        if (!selSuppCard.isMasterCard) //查副卡信息
                        {
                            // The request carries the device and store identifiers from basicInfo,
                            // the three amounts formatted with up to two decimals, the transaction
                            // dishes and the chosen card's mcId. isSelectYocardBalance is sent as
                            // "1" only when yoCardName is set.
                            MyModel.ApiMember_FindMemberInfo findMemberInfo = new MyModel.ApiMember_FindMemberInfo();
                            findMemberInfo.chainId = BasicClass.Instance().basicInfo.chainId;
                            findMemberInfo.verSeq = 55;
                            findMemberInfo.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                            findMemberInfo.restId = BasicClass.Instance().basicInfo.restId;
                            findMemberInfo.userId = BasicClass.Instance().basicInfo.userId;
                            findMemberInfo.payableCost = payableCost.ToString("0.##");
                            findMemberInfo.canUseDiscountBillMoney = canUseDiscountBillMoney.ToString("0.##");
                            findMemberInfo.prePayableCost = prePayableCost.ToString("0.##");
                            findMemberInfo.billDishList = apiBillDishList;
                            findMemberInfo.mcId = selSuppCard.mcId;
                            if (!string.IsNullOrEmpty(yoCardName))
                            {
                                findMemberInfo.isSelectYocardBalance = "1";
                            }
                            string requstStr = GetLanvetro8Link.createJsonParams(findMemberInfo);
                            string responseStr = "";
                            // The POST uses a 30 second timeout. A transport failure and a
                            // resultCode other than "200" are each logged with the mcId and shown
                            // to the user, and the handler ends with focus back on the amount box.
                            bool isGoRun = SendDataToCloud.SendPostDataToCloud(BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberFindInfo, requstStr, ref responseStr,
                                true, 30);
                            if (isGoRun)
                            {
                                reciveMemberInfoFinal = JsonConvert.DeserializeObject<MyModel.ApiMember_ReciveMemberInfo>(responseStr);
                                if (reciveMemberInfoFinal.resultCode != "200")//查会员信息失败
                                {
                                    Log.BugInfo("查副卡信息失败!\r\n" + findMemberInfo.mcId, ":" + reciveMemberInfoFinal.resultDesc);
                                    BasicClass.Instance().ErrorBox(reciveMemberInfoFinal.resultDesc);
                                    tbPaymoney.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                Log.BugInfo("查副卡信息失败!\r\n" + findMemberInfo.mcId, ":" + responseStr);
                                BasicClass.Instance().ErrorBox(responseStr);
                                tbPaymoney.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {
                        tbPaymoney.Focus();
                        return;
                    }
                }
            }

            // The previous member is cleared before the new info is stored, so benefits from two
            // members never stack.
            btnClearMember_Click(null, null);

            reciveMemberInfo = reciveMemberInfoFinal;

            // Card type "1" fills the member profile and coupons, and card type "2" shows the
            // consumption card panel instead. Any other type shows neither but still runs
            // MemberPaymentClick.
            if (reciveMemberInfo.cardType == "1")
            {
                FillMemberBasicInfo();
                FillMemberCoupon();
            }
            else if (reciveMemberInfo.cardType == "2")
            {
                pnlConsume.BringToFront();
                string consumeCardNo = reciveMemberInfo.cardNo;
                // The displayed number keeps the first four characters and everything from index
                // 12, with eight asterisks between, so a 16 character number shows its first and
                // last four. The card number must be at least 12 characters long. The unmasked
                // number and the mcId are kept on the label's Tag and AccessibleDescription.
                consumeCardNo = consumeCardNo.Substring(0, 4) + "********" + consumeCardNo.Substring(12);
                lbConsumeCardNo.Text = consumeCardNo;
                lbConsumeCardNo.Tag = reciveMemberInfo.cardNo;
                lbConsumeCardNo.AccessibleDescription = reciveMemberInfo.mcId;
                lbConsumeCardBalance.Text = reciveMemberInfo.currentBalance;
            }
            tbPaymoney.Focus();
            MemberPaymentClick();
        }
        /// <summary>
        /// Loads a member by mcId through the cloud member lookup, with no dialog. A failure only
        /// writes a log entry and returns, leaving the current member and the screen unchanged.
        /// </summary>
        public void InitMemberInfo(string mcId)
        {


            List<MyModel.ApiBillDish> apiBillDishList = new List<MyModel.ApiBillDish>();
            decimal prePayableCost = 0;
            decimal canUseDiscountBillMoney = 0;
            // The two sums start at zero here because GetTransactionDishes adds onto the values
            // passed in rather than resetting them.
            GetTransactionDishes(ref apiBillDishList, ref prePayableCost, ref canUseDiscountBillMoney);
            MyModel.ApiMember_FindMemberInfo findMemberInfo = new MyModel.ApiMember_FindMemberInfo();
            findMemberInfo.cardType = null;
            findMemberInfo.mcId = mcId;
            findMemberInfo.chainId = BasicClass.Instance().basicInfo.chainId;
            findMemberInfo.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            findMemberInfo.restId = BasicClass.Instance().basicInfo.restId;
            findMemberInfo.verSeq = 55;
            findMemberInfo.userId = BasicClass.Instance().basicInfo.userId;
            findMemberInfo.payableCost = payableCost.ToString("0.##");
            findMemberInfo.canUseDiscountBillMoney = canUseDiscountBillMoney.ToString("0.##");
            findMemberInfo.prePayableCost = prePayableCost.ToString("0.##");
            findMemberInfo.billDishList = apiBillDishList;
            if (!string.IsNullOrEmpty(yoCardName))
            {
                findMemberInfo.isSelectYocardBalance = "1";
            }
            string requstStr = GetLanvetro8Link.createJsonParams(findMemberInfo);
            string responseStr = "";
            bool isGoRun =
                SendDataToCloud.SendPostDataToCloud(BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberFindInfo,
                    requstStr, ref responseStr,
                    true, 30);
            if (!isGoRun)
            {
                Log.BugInfo("查会员信息失败!\r\n" + findMemberInfo.mcId, ":" + responseStr);
                return;
            }
            MyModel.ApiMember_ReciveMemberInfo reciveMemberInfoFinal =
                JsonConvert.DeserializeObject<MyModel.ApiMember_ReciveMemberInfo>(responseStr);
            if (reciveMemberInfoFinal.resultCode != "200") //查会员信息失败
            {
                Log.BugInfo("查会员信息失败!\r\n" + findMemberInfo.mcId, ":" + reciveMemberInfoFinal.resultDesc);
                return;
            }
            // The current member is cleared only when one is loaded, judged by a non-empty
            // cardType, so reciveMemberInfo must not be null at this point.
            if (!string.IsNullOrEmpty(reciveMemberInfo.cardType))
            {
                btnClearMember_Click(null, null);
            }
            reciveMemberInfo = reciveMemberInfoFinal;

            FillMemberBasicInfo();
            FillMemberCoupon();
            // The card payment button is selected only when the bill total is positive. A zero or
            // negative bill loads the member without switching payment.
            if (realTotalCost > 0)
                MemberPaymentClick();

        }
        private void pbMember_Click(object sender, EventArgs e)
        {
            // Does nothing unless a member with an mbId is loaded. The member function dialog
            // opens at this form's position and size.
            if (reciveMemberInfo == null)
                return;
            if (string.IsNullOrEmpty(reciveMemberInfo.mbId))
                return;
            frmMemberFunction frmMemberFunction = new frmMemberFunction(reciveMemberInfo);
            frmMemberFunction.Location = new Point(this.Location.X, this.Location.Y);
            frmMemberFunction.Size = new Size(this.Width, this.Height); ;
            if (frmMemberFunction.ShowDialog() == DialogResult.OK)
            {
                // If the dialog asks for no reload, only the profile labels are repainted.
                // Otherwise the member is reloaded by mcId, and pbDelCoupon_Click runs afterwards
                // when the coupon label equalled char1 before the reload.
                if (!frmMemberFunction.isRefreshMember)
                {
                    FillMemberBasicInfo();
                    return;
                }
                bool isSelCoupon = false;
                if (lbRealCouponMoney.Text == char1)
                {
                    isSelCoupon = true;
                }
                InitMemberInfo(reciveMemberInfo.mcId);
                if (isSelCoupon)
                    pbDelCoupon_Click(null, null);
            }
        }

        /// <summary>
        /// 页面载入时如果是会员/储值卡，则刷卡按钮点击
        /// </summary>
        private void MemberPaymentClick()
        {
            // When currentIndex is 2 and btnPaymentPage exists, that button is clicked through
            // btnPayment_Click before the payment buttons are scanned.
            if (currentIndex == 2 && btnPaymentPage != null)
                btnPayment_Click(btnPaymentPage, null);
            // Every control in pnlPayment is cast to MyButton. Buttons with no Tag or the
            // "PageFunction" tag are skipped, and the first button whose payment type is
            // consumption card or member card is clicked, ending the scan.
            foreach (MyButton item in pnlPayment.Controls)
            {
                if (item.Tag == null)
                    continue;
                if (Convert.ToString(item.Tag) == "PageFunction")
                    continue;
                MyModel.CmPaymentType cmPaymentType = (MyModel.CmPaymentType)item.Tag;
                if (cmPaymentType == null)
                    continue;
                if (cmPaymentType.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString() || cmPaymentType.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString())
                {
                    btnPayment_Click(item, null);
                    break;
                }
            }
        }

        /// <summary>
        /// 载入会员基本信息
        /// </summary>
        private void FillMemberBasicInfo()
        {
            // All labels are blanked first so fields the new member lacks do not keep the previous
            // member's values.
            lbMemberName.Text = "";
            lbCurrentBalance.Text = "";
            lbCardInfo.Text = "";
            lbMobile.Text = "";
            lbYocardBalance.Text = "";
            lbCardClass.Text = "";
            lbCardLevel.Text = "";
            decimal currentBalance = 0;
            decimal.TryParse(reciveMemberInfo.currentBalance, out currentBalance);
            decimal frozenAmount = 0;
            decimal.TryParse(reciveMemberInfo.frozenAmount, out frozenAmount);
            // The shown balance is the current balance minus the frozen amount, each parsed with
            // TryParse so unreadable text counts as 0. For example, 200 and 50 show "150", and 200
            // with an unparsable frozen amount shows "200".
            lbCurrentBalance.Text = (currentBalance - frozenAmount).ToString("0.##");
            string currentIntegral = "0";
            if (!string.IsNullOrEmpty(reciveMemberInfo.currentIntegral))
            {
                currentIntegral = reciveMemberInfo.currentIntegral;
            }
            lbCurrentIntegral.Text = currentIntegral;
            if (string.IsNullOrEmpty(reciveMemberInfo.name))
            {
                lbMemberName.Text = "无姓名";
            }
            else
            {
                // Names are passed through CharClass.GetChar with 8, and an empty name shows "无姓名"
                // instead.
                lbMemberName.Text = CharClass.GetChar(reciveMemberInfo.name, 8);
            }
            string mobile = reciveMemberInfo.mobile ?? "";

            decimal yocardBalance;
            // The yocard labels are visible only when the member info has a yocard balance. An
            // unparsable balance displays as 0.
            if (string.IsNullOrEmpty(reciveMemberInfo.yocardBalance))
            {
                lbYocard.Visible = false;
                lbYocardBalance.Visible = false;
            }
            else
            {
                lbYocard.Visible = true;
                lbYocardBalance.Visible = true;
                yocardBalance = 0;
                decimal.TryParse(reciveMemberInfo.yocardBalance ?? "", out yocardBalance);
                lbYocardBalance.Text = yocardBalance.ToString("0.##");
            }
            if (!string.IsNullOrEmpty(mobile))
            {
                // The mobile label is moved to start 5 pixels before the right edge of the name
                // label, so its position follows the name's width.
                lbMobile.Location = new Point(lbMemberName.Location.X + lbMemberName.Width - 5, lbMemberName.Location.Y);
                lbMobile.Text = "(" + mobile + ")";
            }

            //会员权益
            MyModel.CmMemberCardClass memberCardClass = reciveMemberInfo.memberCardClass;
            string funText = "";
            // The rights text lists stored value, points, member price and member discount with
            // its percentage, in that order, joined by commas, and the trailing comma is trimmed
            // below. For example, a class allowing points and member price shows "积分,会员价". A null
            // card class leaves the text and the class label empty.
            if (memberCardClass != null)
            {
                if (memberCardClass.isCanPaid == "1")
                {
                    funText = "储值,";
                }
                if (memberCardClass.isCanIntegral == "1")
                {
                    funText += "积分,";
                }
                if (memberCardClass.isCanMemberPrice == "1")
                {
                    funText += "会员价,";
                }
                if (memberCardClass.isCanDiscount == "1")
                {
                    funText += "会员折扣(" + memberCardClass.discount.ToString() + "%)";
                }
                lbCardClass.Text = memberCardClass.name;
            }

            lbCardLevel.Text = reciveMemberInfo.memberLevel;
            lbMemberCardFun.Text = funText.TrimEnd(',');
            string physicalCardInfo = "暂无实体卡";
            // The card number is shown only when a number exists and isPhysicalCard is "1";
            // otherwise the fixed "暂无实体卡" text stays.
            if (!string.IsNullOrEmpty(reciveMemberInfo.cardNo) && reciveMemberInfo.isPhysicalCard == "1")
            {
                physicalCardInfo = reciveMemberInfo.cardNo;
            }
            lbCardInfo.Text = physicalCardInfo;
        }

        /// <summary>
        /// 载入会员可使用的代金券信息
        /// </summary>
        private void FillMemberCouponInfo(bool isInitSelectCoupon)
        {
            // Displays the member's coupon according to its type, and with isInitSelectCoupon also
            // records it as the selected coupon on reciveMemberInfo. A value in lbDiscountName.Tag
            // gives the coupon panel its alternate background and skips the repricing done here
            // for discount and full coupons. A coupon type other than the three handled ones
            // changes nothing.
            if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.DiscountCoupon).ToString())//折扣券
            {
                lbDiscountCouponName.Visible = true;
                decimal couponDiscount = 0;
                decimal.TryParse(reciveMemberInfo.couponDiscount, out couponDiscount);
                // couponDiscount is divided by 10 for display, so 85 shows "8.5折" and 80 shows
                // "8折".
                lbDiscountCouponName.Text = (Convert.ToDecimal(couponDiscount / 10)).ToString("0.#") + "折";
                decimal couponDiscountReduction = 0;
                decimal.TryParse(reciveMemberInfo.canReductionMoney, out couponDiscountReduction);
                lbRealCouponMoney.Text = string.Format("{0}元", couponDiscountReduction.ToString("0.##"));
                lbDiscountCouponName.BringToFront();


                if (isInitSelectCoupon)
                {

                    // The selected discount coupon copies mcoId, the parsed amounts, the type and
                    // bdIds from the member info. selFullCouponList is cleared so only one kind of
                    // coupon is selected at a time.
                    MyModel.MemberCoupon selDiscountCoupon = new MemberCoupon();
                    selDiscountCoupon.mcoId = this.reciveMemberInfo.mcoId;
                    decimal couponMoney = 0;
                    decimal.TryParse(this.reciveMemberInfo.couponMoney, out couponMoney);
                    selDiscountCoupon.couponMoney = couponMoney.ToString("0.##");
                    selDiscountCoupon.couponDiscount = this.reciveMemberInfo.couponDiscount;
                    decimal canReductionMoney = 0;
                    decimal.TryParse(this.reciveMemberInfo.canReductionMoney, out canReductionMoney);
                    selDiscountCoupon.canReductionMoney = canReductionMoney;
                    selDiscountCoupon.couponType = reciveMemberInfo.couponType;
                    selDiscountCoupon.bdIds = reciveMemberInfo.bdIds;
                    this.reciveMemberInfo.selDiscountCoupon = selDiscountCoupon;
                    this.reciveMemberInfo.selFullCouponList = null;
                    if (!string.IsNullOrEmpty(Convert.ToString(lbDiscountName.Tag)))
                    {
                        CanUseCoupon(true);
                    }
                    else
                    {
                        CanUseCoupon(false);
                    }
                }
                // Without a value in lbDiscountName.Tag, ComputeDiscountCoupon reprices this
                // form's bill for the discount coupon.
                if (string.IsNullOrEmpty(Convert.ToString(lbDiscountName.Tag)))
                {
                    //该页面的结账单计算
                    ComputeDiscountCoupon();
                }
            }
            else if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.FullCoupon).ToString())//满减券
            {
                lbDiscountCouponName.Visible = false;
                decimal couponMoney = 0;
                decimal.TryParse(reciveMemberInfo.couponMoney, out couponMoney);
                lbRealCouponMoney.Text = couponMoney.ToString("0.##") + "元";

                if (isInitSelectCoupon)
                {
                    // A full-reduction coupon is recorded as a one-item list, and the discount
                    // coupon and bdIds are cleared so nothing from an earlier discount coupon
                    // remains.
                    reciveMemberInfo.selFullCouponList = new List<MyModel.MemberCoupon>();
                    MyModel.MemberCoupon selFullCoupon = new MyModel.MemberCoupon();
                    selFullCoupon.mcoId = this.reciveMemberInfo.mcoId;
                    selFullCoupon.couponType = this.reciveMemberInfo.couponType;
                    decimal couponMoneyTemp = 0;
                    decimal.TryParse(reciveMemberInfo.couponMoney, out couponMoneyTemp);
                    selFullCoupon.couponMoney = couponMoneyTemp.ToString("0.##");
                    this.reciveMemberInfo.selFullCouponList.Add(selFullCoupon);
                    this.reciveMemberInfo.selDiscountCoupon = null;
                    this.reciveMemberInfo.bdIds = "";
                    if (!string.IsNullOrEmpty(Convert.ToString(lbDiscountName.Tag)))
                    {
                        CanUseCoupon(true);
                    }
                    else
                    {
                        CanUseCoupon(false);
                    }
                }
                // The full coupon does not reprice dishes itself. Member discount, or member price
                // when discount is not allowed, is applied first, and ComputePayInfo then runs in
                // every case.
                if (string.IsNullOrEmpty(Convert.ToString(lbDiscountName.Tag)) && reciveMemberInfo.memberCardClass != null)
                {
                    if (reciveMemberInfo.memberCardClass.isCanDiscount == "1") //会员折
                    {
                        MemberDiscount(reciveMemberInfo.memberCardClass.discount);
                    }
                    else
                    {
                        if (reciveMemberInfo.memberCardClass.isCanMemberPrice == "1")//会员价
                        {
                            memberPriceDiscount();
                        }
                    }
                }
                ComputePayInfo(false);
            }
            else if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.GiftCoupon).ToString())//赠品券
            {
                lbDiscountCouponName.Visible = true;
                lbDiscountCouponName.Text = "赠品券";
                // The label counts the selected gift coupons, so selGiftCoupon must not be null.
                lbRealCouponMoney.Text = string.Format("已选{0}张", reciveMemberInfo.selGiftCoupon.Count);
                lbDiscountCouponName.BringToFront();
                bool isMenbrerPrice = false;//是否是会员价
                bool isMemberDiscount = false;//是否是会员折扣(与会员价是一个优先级,否则会员价会冲掉会员折扣)
                // Member discount and member price are only decided here as flags and are applied
                // inside UseGiftCoupon together with the gift dishes. With a value in
                // lbDiscountName.Tag both flags stay false.
                if (!string.IsNullOrEmpty(Convert.ToString(lbDiscountName.Tag)))
                {
                    CanUseCoupon(true);
                }
                else
                {
                    CanUseCoupon(false);
                    if (reciveMemberInfo.memberCardClass != null && reciveMemberInfo.memberCardClass.isCanDiscount == "1") //会员折
                    {
                        isMemberDiscount = true;
                    }
                    else
                    {
                        if (reciveMemberInfo.memberCardClass != null && reciveMemberInfo.memberCardClass.isCanMemberPrice == "1")//会员价
                        {
                            isMenbrerPrice = true;
                        }
                    }
                }
                // UseGiftCoupon updates the four totals through ref, and without a card class it
                // is passed a discount of 100. The checkout list then becomes a clone of
                // myFrmDish's list after the gift dishes are applied.
                BasicClass.Instance().myFrmDish.UseGiftCoupon(reciveMemberInfo.hsSelectGiftDishes, ref realTotalCost, ref oriTotalCost, ref memberPriceDiscountCost, ref memberDiscountCost, isMenbrerPrice, isMemberDiscount, reciveMemberInfo.memberCardClass != null ? reciveMemberInfo.memberCardClass.discount : 100);
                BillDishesList = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(BasicClass.Instance().myFrmDish.norralinBillDishesList);
                ComputePayInfo(false);
            }
        }
        /// <summary>
        /// [第一步 获取需要查询查询可用券的菜肴集合]获取交易菜集合
        /// </summary>
        /// <param name="apiBillDishList"></param>
        /// <param name="prePayableCost">减免前原始金额(暂时没什么卵用)</param>
        /// <param name="canUseDiscountBillMoney">可折扣的原始金额(掌用)</param>
        private void GetTransactionDishes(ref List<MyModel.ApiBillDish> apiBillDishList, ref decimal prePayableCost, ref decimal canUseDiscountBillMoney)
        {
            // Reports only rows that are not dishSetDiv 3 and whose status is not 1, 3 or 4.
            // apiBillDishList is replaced, but the two sums are added onto the incoming values.
            // Example: dishes with base totals 30 (discountable) and 20 (not) add 50 to
            // prePayableCost and 30 to canUseDiscountBillMoney.
            apiBillDishList = new List<MyModel.ApiBillDish>();
            foreach (MyModel.NorralinBillDishes norralinBillDishes in oldBillDishesList)
            {
                if (norralinBillDishes.dishSetDiv == 3 || norralinBillDishes.dishSatus == 1 || norralinBillDishes.dishSatus == 3 || norralinBillDishes.dishSatus == 4)
                    continue;
                prePayableCost += norralinBillDishes.baseTotalCost;
                if (norralinBillDishes.isDiscount)
                {
                    canUseDiscountBillMoney += norralinBillDishes.baseTotalCost;
                }
                MyModel.ApiBillDish apiBillDish = new MyModel.ApiBillDish();
                apiBillDish.bdId = norralinBillDishes.bdId;
                apiBillDish.categoryId = norralinBillDishes.categoryId;
                apiBillDish.daId = norralinBillDishes.daId;
                // Costs are sent as strings with at most two decimals, so 12.50 becomes "12.5".
                apiBillDish.currentTotalCost = norralinBillDishes.currentTotalCost.ToString("0.##");
                apiBillDish.baseTotalCost = norralinBillDishes.baseTotalCost.ToString("0.##");
                apiBillDishList.Add(apiBillDish);
            }
        }

        /// <summary>
        /// 当右边券选的与中间内容选的不一样时会冲突，所以在此设为可用券时显示不一样的图片
        /// </summary>
        private void CanUseCoupon(bool isHasDiscount)
        {
            // true sets checkout_coupon_no as the panel background, and false sets
            // checkout_coupon.
            if (isHasDiscount)
            {
                pnlCoupon.BackgroundImage = ImageResources.checkout_coupon_no;
            }
            else
            {
                pnlCoupon.BackgroundImage = ImageResources.checkout_coupon;
            }
        }

        /// <summary>
        /// 会员折扣
        /// </summary>
        private void MemberDiscount(int discountValue)
        {
            // Applies the member card discount as a percentage to a clone of oldBillDishesList. A
            // value of 100 instead restores myFrmDish's list and totals and clears
            // memberDiscountCost. Both branches end with RefreshTotalCost(false) and
            // ComputePayInfo.
            realTotalCost = 0;
            oriTotalCost = 0;
            memberPriceDiscountCost = 0;
            memberDiscountCost = 0;
            if (discountValue != 100)
            {
                // Unlike ComputeDiscount, no rows are removed here, so rows of every status stay
                // in the list.
                List<MyModel.NorralinBillDishes> discountDishesList = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(oldBillDishesList);
                foreach (MyModel.NorralinBillDishes billDishes in discountDishesList)
                {
                    // dishSetDiv 3 rows add only their remark total, and only when they have
                    // remark dishes.
                    if (billDishes.dishSetDiv == 3)
                    {
                        if ((billDishes.isHasRemarkDish ?? "") == "1")
                        {
                            realTotalCost += billDishes.remarkDishTotalPrice;
                            oriTotalCost += billDishes.remarkDishTotalPrice;
                        }
                        continue;
                    }
                    // Status 1 rows are counted as they are. Discountable status 0 rows are
                    // repriced, and the drop from base total is added to memberDiscountCost.
                    // Example: base unit price 20, discount 88 and unitNum 2 give 17.60 each, a
                    // total of 35.20 and a saving of 4.80 against a base total of 40.
                    if (billDishes.dishSatus == 1)
                    {
                        realTotalCost += billDishes.currentTotalCost;
                        oriTotalCost += billDishes.baseTotalCost;
                    }
                    else if (billDishes.dishSatus == 0)
                    {
                        if (billDishes.isDiscount)//可折扣的菜才打会员折
                        {
                            billDishes.currentUnitPrice = Convert.ToDecimal((billDishes.baseUnitPrice * discountValue / 100).ToString("F2"));
                            billDishes.currentTotalCost = Math.Round(billDishes.currentUnitPrice * billDishes.unitNum, 2);
                            billDishes.discountType = (int)EnumClass.DishDiscountType.memberDiscount;
                            billDishes.discount = discountValue;
                            memberDiscountCost += billDishes.baseTotalCost - billDishes.currentTotalCost;
                        }
                        realTotalCost += billDishes.currentTotalCost;
                        oriTotalCost += billDishes.baseTotalCost;
                    }
                    // Every row that is not dishSetDiv 3 adds its remark total at its existing
                    // price, so remark dishes do not get the member discount. Rows with a status
                    // other than 0 or 1 contribute only this amount.
                    realTotalCost += billDishes.remarkDishTotalPrice;
                    oriTotalCost += billDishes.remarkDishTotalPrice;
                }
                BillDishesList = discountDishesList;
                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, false);
                ComputePayInfo(false);
            }
            else
            {
                memberDiscountCost = 0;
                realTotalCost = BasicClass.Instance().myFrmDish.realTotalCost;
                oriTotalCost = BasicClass.Instance().myFrmDish.oriTotalCost;
                BillDishesList = BasicClass.Instance().myFrmDish.norralinBillDishesList;
                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, false);
                ComputePayInfo(false);
            }
        }

        /// <summary>
        /// 会员价
        /// </summary>
        private void memberPriceDiscount()
        {
            // Applies member unit prices to a clone of myFrmDish's current list rather than
            // oldBillDishesList. memberDiscountCost is not reset here.
            realTotalCost = 0;
            oriTotalCost = 0;
            memberPriceDiscountCost = 0;
            List<MyModel.NorralinBillDishes> memberPriceDishesList = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(BasicClass.Instance().myFrmDish.norralinBillDishesList);
            foreach (MyModel.NorralinBillDishes billDishes in memberPriceDishesList)
            {
                if (billDishes.dishSetDiv == 3)
                {
                    if ((billDishes.isHasRemarkDish ?? "") == "1")
                    {
                        realTotalCost += billDishes.remarkDishTotalPrice;
                        oriTotalCost += billDishes.remarkDishTotalPrice;
                    }
                    continue;
                }
                // Status 0 and 1 rows with a memberUnitPrice are repriced at that price, parsed
                // with decimal.Parse, whatever their isDiscount flag. The saving of base total
                // minus new total goes into memberPriceDiscountCost. Example: base total 40,
                // member unit price 18 and unitNum 2 give 36 and a saving of 4.
                if (billDishes.dishSatus == 0 || billDishes.dishSatus == 1)
                {
                    if (!string.IsNullOrEmpty(billDishes.memberUnitPrice))//有会员价的菜按会员价计算
                    {
                        billDishes.currentUnitPrice = decimal.Parse(billDishes.memberUnitPrice);
                        billDishes.currentTotalCost = Math.Round(billDishes.unitNum * billDishes.currentUnitPrice, 2);
                        memberPriceDiscountCost += billDishes.baseTotalCost - billDishes.currentTotalCost;
                        billDishes.discountType = (int)EnumClass.DishDiscountType.memberPriceDiscount;
                    }
                    realTotalCost += billDishes.currentTotalCost;
                    oriTotalCost += billDishes.baseTotalCost;
                }
                realTotalCost += billDishes.remarkDishTotalPrice;
                oriTotalCost += billDishes.remarkDishTotalPrice;
            }
            // The saving label is updated either way. The list and myFrmDish change only when the
            // saving is non-zero; with no saving, BillDishesList stays as it was, realTotalCost
            // and oriTotalCost keep the sums from this loop, and ComputePayInfo is not called.
            lbMemberPriceCostValue.Text = memberPriceDiscountCost.ToString("0.##");
            if (memberPriceDiscountCost != 0)
            {
                BillDishesList = memberPriceDishesList;
                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, false);
                ComputePayInfo(false);
            }
        }
    }
}
