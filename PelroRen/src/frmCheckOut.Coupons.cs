/*
 * Handles coupons and member pricing for the checkout form: picking, applying and removing a
 * coupon, clearing the member, and setting a manual discount. Nearly all state is shared through
 * reciveMemberInfo. An empty mcoId together with an empty selGiftCoupon table means no coupon is
 * applied, and couponType records which kind is active. A discount coupon is applied by
 * ComputeDiscountCoupon, which works on a clone of the dish form's norralinBillDishesList.
 * Clearing restores that list from oldBillDishesList, which serves as the untouched baseline. A
 * non-empty lbDiscountName.Tag blocks coupon selection and removal, and most paths finish with
 * ComputePayInfo(false) to recompute the amounts due.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using MyResources;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI;
using System.Windows.Forms;

namespace PelroRen
{
    public partial class frmCheckOut : Form
    {
        /// <summary>
        /// 优惠券
        /// </summary>
        private void ComputeDiscountCoupon()
        {
            // Turns the comma-separated bdIds into a list and skips empty parts, so "12,,15" gives
            // {"12","15"} and a null or empty bdIds gives an empty list; an empty list means the
            // coupon applies to the whole order.
            ArrayList arrBDID = new ArrayList();
            foreach (string bdId in (reciveMemberInfo.bdIds ?? "").Split(new char[] { ',' }))
                if (!string.IsNullOrEmpty(bdId)) arrBDID.Add(bdId);

            // Both totals are rebuilt from scratch in the loop below, and any member-price saving
            // is dropped because a coupon replaces it.
            realTotalCost = 0;
            oriTotalCost = 0;
            memberPriceDiscountCost = 0;
            lbMemberPriceCostValue.Text = "0";

            // couponDiscount is a whole-number percent string such as "85"; if it does not parse,
            // the discount stays 0.
            int dishDiscount = 0;
            int.TryParse(reciveMemberInfo.couponDiscount, out dishDiscount);

            // Works on a clone so the dish form's list is changed only when it is written back
            // below.
            List<NorralinBillDishes> HandleBillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(BasicClass.Instance().myFrmDish.norralinBillDishesList);
            for (int i = 0; i < HandleBillDishesList.Count; i++)
            {
                NorralinBillDishes item = HandleBillDishesList[i];
                // Whole-order discount coupon branch; bdIds is empty.
                if (arrBDID.Count == 0)
                {
                    // Gifted dishes are taken out of the working list altogether under a
                    // whole-order discount coupon.
                    if (item.dishSatus == (int)EnumClass.DishSatus.byGiveDish)
                    {
                        HandleBillDishesList.Remove(item);
                        // Steps the index back after Remove so the item that moved into slot i is
                        // not skipped.
                        i--;
                        continue;
                    }
                    else
                    {
                        // Dishes already priced by a marketing activity go back to base price
                        // first, so the coupon discount is not stacked on an earlier one.
                        if ((item.discountType == (int)EnumClass.DishDiscountType.marketingActivityDaySpecial || item.discountType == (int)EnumClass.DishDiscountType.marketingActivityDiscount) && item.dishSatus == 0)
                        {
                            item.currentTotalCost = item.baseTotalCost;
                            item.currentUnitPrice = item.baseUnitPrice;
                        }
                        // Set dishes, dishes not flagged isDiscount, and dishes whose dishSatus is
                        // not 0 keep their current discountType and discount.
                        if (item.dishSetDiv != (int)EnumClass.DishSetDivEnum.SETDISH
                            && item.isDiscount && item.dishSatus == 0)
                        {
                            item.discountType = (int)EnumClass.DishDiscountType.discountCoupon;
                            item.discount = dishDiscount;
                        }
                    }
                }
                else
                {
                    // Item-specific coupon: only dishes whose bdId is listed are reset to base
                    // price and marked, and their dishSatus is not checked.
                    if (arrBDID.Contains(item.bdId))
                    {
                        item.currentTotalCost = item.baseTotalCost;
                        item.currentUnitPrice = item.baseUnitPrice;
                        item.discountType = (int)EnumClass.DishDiscountType.discountCoupon;
                        item.discount = dishDiscount;
                    }
                }

                // A set dish adds only its remark-dish price, and only when isHasRemarkDish is
                // "1"; its own price is not summed here.
                if (item.dishSetDiv == (int)EnumClass.DishSetDivEnum.SETDISH)
                {
                    if ((item.isHasRemarkDish ?? "") == "1")
                    {
                        realTotalCost += item.remarkDishTotalPrice;
                        oriTotalCost += item.remarkDishTotalPrice;
                    }
                }
                else
                {
                    // Only dishes with dishSatus 0 or 1 count toward the totals. This method only
                    // records discount and discountType on each item and does not recompute
                    // currentTotalCost.
                    if (item.dishSatus == 0 || item.dishSatus == 1)
                    {
                        realTotalCost += item.currentTotalCost;
                        oriTotalCost += item.baseTotalCost;
                    }
                    // Remark-dish prices are added for every non-set dish, whatever its status.
                    realTotalCost += item.remarkDishTotalPrice;
                    oriTotalCost += item.remarkDishTotalPrice;
                }
            }


            BillDishesList = HandleBillDishesList;
            // A shorter list means gifted dishes were removed above, so the trimmed list is
            // written back to the dish form before refreshing.
            if (BillDishesList.Count < oldBillDishesList.Count)
            {
                BasicClass.Instance().myFrmDish.norralinBillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(BillDishesList);
                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, true);
                ComputePayInfo(false);
            }
            else
            {
                // No dishes were removed, so the dish form keeps its own list and only its totals
                // are refreshed.
                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, false);
                ComputePayInfo(false);
            }
        }

        /// <summary>
        /// Shows the member panel and sets up the coupon label. Without a chosen coupon, card
        /// pricing is applied: discount takes priority over member price. With a chosen coupon, its
        /// details are shown instead.
        /// </summary>
        private void FillMemberCoupon()
        {
            pnlMember.BringToFront();
            lbRealCouponMoney.Text = "";
            lbDiscountCouponName.Text = "";
            // No coupon chosen: the label shows char1 when at least one usable coupon list has
            // entries, otherwise char2.
            if (string.IsNullOrEmpty(reciveMemberInfo.mcoId))
            {
                lbDiscountCouponName.Visible = false;
                bool couponOrder = false;
                if (
                    (reciveMemberInfo.canUseGiftCouponList != null && reciveMemberInfo.canUseGiftCouponList.Count > 0)
                    || (reciveMemberInfo.canUseDiscountCouponList != null && reciveMemberInfo.canUseDiscountCouponList.Count > 0)
                    || (reciveMemberInfo.canUseCouponList != null && reciveMemberInfo.canUseCouponList.Count > 0)
                    )
                {
                    couponOrder = true;
                }

                if (couponOrder) lbRealCouponMoney.Text = char1;
                else lbRealCouponMoney.Text = char2;
                lbRealCouponMoney.BringToFront();

                // With no manual discount tag, coupons are allowed and the card's own discount or
                // member price is applied.
                if (string.IsNullOrEmpty(lbDiscountName.Tag + ""))
                {
                    CanUseCoupon(false);

                    if (reciveMemberInfo.memberCardClass != null && reciveMemberInfo.memberCardClass.isCanDiscount == "1")
                    {
                        MemberDiscount(reciveMemberInfo.memberCardClass.discount);
                    }
                    else if (reciveMemberInfo.memberCardClass != null && reciveMemberInfo.memberCardClass.isCanMemberPrice == "1")
                    {
                        memberPriceDiscount();
                    }
                }
                else
                {
                    CanUseCoupon(true);
                }
            }
            else
            {
                // A coupon id is present, so the chosen coupon is displayed instead of card
                // pricing.
                FillMemberCouponInfo(true);
            }
        }

        /// <summary>
        /// 优惠劵选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbRealCouponMoney_Click(object sender, EventArgs e)
        {
            // A manual discount tag blocks choosing coupons.
            if (!string.IsNullOrEmpty(lbDiscountName.Tag + "")) return;
            // Null lists become empty ones so the count and the dialog constructor below never
            // receive null.
            if (reciveMemberInfo.canUseCouponList == null) reciveMemberInfo.canUseCouponList = new List<MemberCoupon>();
            if (reciveMemberInfo.canUseDiscountCouponList == null) reciveMemberInfo.canUseDiscountCouponList = new List<MemberCoupon>();
            if (reciveMemberInfo.canUseGiftCouponList == null) reciveMemberInfo.canUseGiftCouponList = new List<MemberCoupon>();

            int count = reciveMemberInfo.canUseCouponList.Count + reciveMemberInfo.canUseDiscountCouponList.Count + reciveMemberInfo.canUseGiftCouponList.Count;
            if (count == 0) return;

            frmCanUseCouponList frm = new frmCanUseCouponList(reciveMemberInfo.canUseCouponList, reciveMemberInfo.canUseDiscountCouponList, reciveMemberInfo.canUseGiftCouponList, oldBillDishesList);
            // The current selections are cloned so the dialog can change them freely;
            // reciveMemberInfo changes only on OK.
            frm.selFullCouponList = (List<MemberCoupon>)CloneObject.Clone(reciveMemberInfo.selFullCouponList);
            if (reciveMemberInfo.selDiscountCoupon != null)
            {
                BtnCoupon btncoupon = new BtnCoupon();
                btncoupon.memberCoupon = reciveMemberInfo.selDiscountCoupon;
                frm.selDiscountCoupon = btncoupon;
            }
            else
            {
                frm.selDiscountCoupon = null;
            }

            // Gift selections are passed only when both tables exist, otherwise the dialog keeps
            // its own defaults.
            if (reciveMemberInfo.hsSelectGiftDishes != null && reciveMemberInfo.selGiftCoupon != null)
            {
                frm.selGiftCoupon = (Hashtable)CloneObject.Clone(reciveMemberInfo.selGiftCoupon);
                frm.hsSelectGiftDishes = (Hashtable)CloneObject.Clone(reciveMemberInfo.hsSelectGiftDishes);
            }

            frm.FillData();
            if (frm.ShowDialog(BasicClass.Instance().myFrmDish) == DialogResult.OK)
            {
                // Any payments already entered are dropped, because the amount due changes with
                // the new coupon choice.
                paymentVoucherList = new List<NorralinBillPayment>();
                DelAllPayment();

                tbPaymoney.Text = "";
                //全单优惠  
                decimal totalCoupon = 0;
                // Nothing selected on OK is treated the same as removing the coupon.
                if (frm.selFullCouponList.Count == 0 && frm.selDiscountCoupon.memberCoupon == null && frm.selGiftCoupon.Count == 0)
                {
                    pbDelCoupon_Click(null, null);
                }
                else
                {
                    // The previous coupon is cleared first, restoring the dish list if needed,
                    // before the new choice is stored.
                    ClearMemberCouponAndPriceAndDiscount(false);
                    switch (frm.SelectedCouponType)
                    {
                        case EnumClass.CouponType.FullCoupon:
                            {
                                reciveMemberInfo.selDiscountCoupon = null;
                                reciveMemberInfo.bdIds = "";
                                reciveMemberInfo.hsSelectGiftDishes = new Hashtable();
                                reciveMemberInfo.selGiftCoupon = new Hashtable();
                                // "100" is a 100 percent dish discount, so a whole-order coupon
                                // leaves dish prices unchanged.
                                reciveMemberInfo.couponDiscount = "100"; //菜品折扣
                                reciveMemberInfo.mcoId = frm.mcoId;
                                totalCoupon = frm.totalCoupon;
                                // The "0.##" format drops trailing zeros, so 25.50 becomes "25.5"
                                // and 30.00 becomes "30".
                                reciveMemberInfo.couponMoney = totalCoupon.ToString("0.##");
                                reciveMemberInfo.canReductionMoney = totalCoupon.ToString("0.##");
                                reciveMemberInfo.couponType = ((int)EnumClass.CouponType.FullCoupon).ToString();
                                reciveMemberInfo.selFullCouponList = frm.selFullCouponList;
                                break;
                            }
                        case EnumClass.CouponType.DiscountCoupon:
                            {
                                reciveMemberInfo.mcoId = frm.selDiscountCoupon.memberCoupon.mcoId;
                                reciveMemberInfo.bdIds = frm.selDiscountCoupon.memberCoupon.bdIds;

                                decimal couponMoney = 0;
                                // An unparsable couponMoney is stored as "0".
                                decimal.TryParse(frm.selDiscountCoupon.memberCoupon.couponMoney, out couponMoney);
                                reciveMemberInfo.couponMoney = couponMoney.ToString("0.##");
                                reciveMemberInfo.canReductionMoney = frm.selDiscountCoupon.memberCoupon.canReductionMoney.ToString("0.##");
                                reciveMemberInfo.couponType = ((int)EnumClass.CouponType.DiscountCoupon).ToString();
                                reciveMemberInfo.couponDiscount = frm.selDiscountCoupon.memberCoupon.couponDiscount;
                                reciveMemberInfo.selDiscountCoupon = frm.selDiscountCoupon.memberCoupon;
                                reciveMemberInfo.selFullCouponList = null;
                                reciveMemberInfo.hsSelectGiftDishes = new Hashtable();
                                reciveMemberInfo.selGiftCoupon = new Hashtable();

                                // A discount coupon replaces member-price and member-discount
                                // savings, so both are zeroed.
                                memberPriceDiscountCost = 0;
                                memberDiscountCost = 0;
                                break;
                            }
                        // An ordinary coupon changes no fields here.
                        case EnumClass.CouponType.OrdinaryCoupon:
                            break;
                        case EnumClass.CouponType.GiftCoupon:
                            {
                                reciveMemberInfo.selDiscountCoupon = null;
                                reciveMemberInfo.bdIds = "";
                                reciveMemberInfo.couponDiscount = "100"; //菜品折扣
                                reciveMemberInfo.selFullCouponList = null;
                                // A gift coupon has no single coupon id or money amount; its
                                // effect is held in the gift dish and coupon tables.
                                reciveMemberInfo.mcoId = "";
                                reciveMemberInfo.couponMoney = "0";
                                reciveMemberInfo.canReductionMoney = "0";
                                reciveMemberInfo.couponType = ((int)EnumClass.CouponType.GiftCoupon).ToString();
                                reciveMemberInfo.hsSelectGiftDishes = frm.hsSelectGiftDishes;
                                reciveMemberInfo.selGiftCoupon = frm.selGiftCoupon;

                                memberPriceDiscountCost = 0;
                                memberDiscountCost = 0;
                                break;
                            }
                    }
                    // Called with false here, whereas FillMemberCoupon passes true.
                    FillMemberCouponInfo(false);
                }
            }
        }

        /// <summary>
        /// Removes the applied coupon and, when no manual discount is set, puts back the card
        /// discount or member price.
        /// </summary>
        private void pbDelCoupon_Click(object sender, EventArgs e)
        {
            if (reciveMemberInfo.selGiftCoupon == null) reciveMemberInfo.selGiftCoupon = new Hashtable();
            // Nothing to remove when there is no coupon id and no gift coupon.
            if (string.IsNullOrEmpty(reciveMemberInfo.mcoId) && reciveMemberInfo.selGiftCoupon.Count == 0) return;
            // Removal is skipped while a manual discount is set or while the label still shows a
            // placeholder (char1 or char2) instead of a coupon amount.
            if (!string.IsNullOrEmpty(lbDiscountName.Tag + "") || lbRealCouponMoney.Text == char1 || lbRealCouponMoney.Text == char2) return;

            ClearMemberCouponAndPriceAndDiscount(false);

            NoUseCoupon();

            // A card saving is re-applied only if none is already in effect, so it is not counted
            // twice.
            if (string.IsNullOrEmpty(lbDiscountName.Tag + ""))
            {
                if (reciveMemberInfo.memberCardClass != null && reciveMemberInfo.memberCardClass.isCanDiscount == "1")
                {
                    if (memberDiscountCost == 0) MemberDiscount(reciveMemberInfo.memberCardClass.discount);
                }
                else if (reciveMemberInfo.memberCardClass != null && reciveMemberInfo.memberCardClass.isCanMemberPrice == "1")
                {
                    if (memberPriceDiscountCost == 0) memberPriceDiscount();
                }
            }
        }

        /// <summary>
        /// Resets the coupon label to the char1 placeholder that marks "coupon available, none
        /// used".
        /// </summary>
        private void NoUseCoupon()
        {
            lbDiscountCouponName.Visible = false;
            lbRealCouponMoney.Text = char1;
            lbRealCouponMoney.BringToFront();
        }

        /// <summary>
        /// 清空所有的优惠券及会员价和折扣
        /// </summary>
        public void ClearMemberCouponAndPriceAndDiscount(bool isClearPriceAndDiscount)
        {
            // Set when the dish list must be restored from oldBillDishesList and totals re-read
            // from the dish form.
            bool couponOrderToCancle = false;

            // No coupon id and no gift coupon: with isClearPriceAndDiscount true and a member
            // saving present, only the savings are cleared; otherwise the method returns with
            // nothing changed.
            if (string.IsNullOrEmpty(reciveMemberInfo.mcoId)
                && reciveMemberInfo.couponType != ((int)EnumClass.CouponType.GiftCoupon).ToString())
            {
                if (isClearPriceAndDiscount && (memberPriceDiscountCost != 0 || memberDiscountCost != 0))
                {
                    memberPriceDiscountCost = 0;
                    memberDiscountCost = 0;
                    couponOrderToCancle = true;
                }
                else
                {
                    return;
                }
            }

            // With a coupon present, a true flag also drops member-price and member-discount
            // savings.
            if (isClearPriceAndDiscount && (memberPriceDiscountCost != 0 || memberDiscountCost != 0))
            {
                memberPriceDiscountCost = 0;
                memberDiscountCost = 0;
                couponOrderToCancle = true;
            }

            // Coupon fields are always cleared past this point; bdIds and the gift tables are
            // handled below by coupon type.
            reciveMemberInfo.mcoId = "";
            reciveMemberInfo.realCouponMoney = "";
            reciveMemberInfo.couponMoney = "";
            reciveMemberInfo.canReductionMoney = "";
            reciveMemberInfo.selDiscountCoupon = null;
            reciveMemberInfo.selFullCouponList = null;
            // While a manual discount tag is set and no saving was cleared, the method stops here,
            // leaving couponType, bdIds and totals unchanged.
            if (!string.IsNullOrEmpty(lbDiscountName.Tag + "") && !couponOrderToCancle) return;
            // A discount coupon rewrote dish prices, so the dish list must be restored.
            if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.DiscountCoupon).ToString())
            {
                couponOrderToCancle = true;
                reciveMemberInfo.bdIds = "";
            }
            else if (reciveMemberInfo.couponType == ((int)EnumClass.CouponType.GiftCoupon).ToString())
            {
                // A gift coupon forces a restore only when gift dishes were actually chosen.
                if (reciveMemberInfo.hsSelectGiftDishes == null) reciveMemberInfo.hsSelectGiftDishes = new Hashtable();
                if (reciveMemberInfo.hsSelectGiftDishes.Count > 0)
                {
                    memberPriceDiscountCost = memberDiscountCost = 0;
                    couponOrderToCancle = true;
                    reciveMemberInfo.hsSelectGiftDishes = new Hashtable();
                    reciveMemberInfo.selGiftCoupon = new Hashtable();
                }
            }

            //优惠券在这个单没有使用,不需要刷新金额
            if (couponOrderToCancle)
            {
                // Restores the dish form's list and this form's BillDishesList from separate
                // clones of the baseline.
                BasicClass.Instance().myFrmDish.norralinBillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(oldBillDishesList);
                BasicClass.Instance().myFrmDish.RefreshTotalCost(realTotalCost, oriTotalCost, true);
                BillDishesList = (List<NorralinBillDishes>)CloneObject.Clone(oldBillDishesList);
                // Totals are read back from the dish form after its refresh rather than kept from
                // before.
                realTotalCost = BasicClass.Instance().myFrmDish.realTotalCost;
                oriTotalCost = BasicClass.Instance().myFrmDish.oriTotalCost;
            }
            // couponType falls back to the FullCoupon value; the empty mcoId is what marks that no
            // coupon is applied.
            reciveMemberInfo.couponType = ((int)EnumClass.CouponType.FullCoupon).ToString();
            ComputePayInfo(false);
        }

        /// <summary>
        /// 清空会员账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearMember_Click(object sender, EventArgs e)
        {
            // No card type means no member is loaded, so there is nothing to clear.
            if (string.IsNullOrEmpty(reciveMemberInfo.cardType)) return;

            //传入参数true，连带会员折扣、会员送折扣 和会员优惠券、赠券全部清除
            ClearMemberCouponAndPriceAndDiscount(true);
            // Replaces the member object after clearing, because the clearing logic reads the old
            // coupon fields.
            reciveMemberInfo = new ApiMember_ReciveMemberInfo();

            bool isExist = false;
            //重置卡支付里的记录
            string cardNo = hsCard[6] + ""; //会员卡
            // Payments keyed by the hsCard entries at 6 and 3 are removed, and the list is
            // refreshed only if one of them was found.
            NorralinBillPayment item = GetThePayment(cardNo);
            if (item != null) { selPaymentList.Remove(item); isExist = true; }

            cardNo = hsCard[3] + "";  //会员账户
            item = GetThePayment(cardNo);
            if (item != null) { selPaymentList.Remove(item); isExist = true; }

            if (isExist) { FillPayment(); ComputePayInfo(false); }

            //重置弹出框和界面
            if (selBtnPayment != null)
            {
                // A selected member-card or consume-card payment button is reset to its unselected
                // look and deselected.
                CmPaymentType paymentType = (CmPaymentType)selBtnPayment.Tag;
                if (paymentType.paymentType == ((int)EnumClass.PaymentType.CONSUM_CARD).ToString()
                    || paymentType.paymentType == ((int)EnumClass.PaymentType.MEMBER_CARD).ToString())
                {
                    tbPaymoney.Text = "";
                    selBtnPayment.ForeColor = Color.FromArgb(85, 85, 85);
                    selBtnPayment.BackgroundImage = ImageResources.payment_pay;
                    selBtnPayment = null;
                }
            }

            pnlNoMemeber.BringToFront();

            tbPaymoney.Focus();
        }

        private void btnManualDiscount_Click(object sender, EventArgs e)
        {

            // Opens the dialog only after the "Permission_ID_11" check passes.
            if (BasicClass.Instance().IsPermissionSucess("Permission_ID_11", BasicClass.Instance().myFrmDish))
            {
                // The dialog gets the payable amount parsed from the on-screen label together with
                // the current manual discount.
                FrmManualDiscount frm = new FrmManualDiscount(decimal.Parse(lbPayableCostValue.Text), manualDiscount);
                if (frm.ShowDialog(BasicClass.Instance().myFrmDish) == DialogResult.OK)
                {
                    manualDiscount = frm.manualDiscount;
                    ComputePayInfo(false);
                }
            }
        }

        /// <summary>
        /// Standard form disposal: the designer components are released only when disposing is
        /// true, then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
