/*
 * Runs the dish-ordering page's bill-type buttons (eat, pack, delivery), the clearing and deleting
 * of ordered dishes, the checkout, hang-up and order flow, and the paging of dish-group and dish
 * buttons. The ordered dishes live in norralinBillDishesList, which all these handlers share.
 * After changing that list, each handler clears selBillDishItem, returns to page 1, and then calls
 * GetDishListPage, DisplayDishList and StatisticBillDishes in that order. When dishes leave the
 * list, their estimate amounts are adjusted through ChangeDishEstimateAmount with a negated
 * quantity. Group paging runs GetDishGroupSumRecord, then DisplayDishGroup, which clicks the first
 * group; that leads to GetDishSumRecord and then DisplayDish, which shows 29 dishes per page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyResources;
using PelroRen.canyin_main;
using PelroRen.canyin_frontdesk.control;

namespace PelroRen
{
    public partial class frmDish : Form
    {
        /// <summary>
        /// Switches the bill to delivery. If the bill is already Delivery and the right-key status
        /// is not SelBill, Member or JieGua, only the status is set to Delivery. Otherwise, when
        /// coming from an Eat, Pack, Member or JieGua status, the dishes are checked first. Any
        /// dish with dishSatus 4 or 1 blocks the switch. Non-deliverable dishes can be removed
        /// after the user confirms. Only then are billType and SetBillType updated.
        /// </summary>
        private void btnDelivery_Click(object sender, EventArgs e)
        {
            // Is true only for the four listed statuses. For any other status, such as SelBill or
            // Delivery, the dish checks below are skipped and the type switches directly.
            bool before_selDeliveryType = false;//切换外卖前菜单类型
            if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Eat ||
                this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Pack ||
                this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Member ||
                this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.JieGua)
            {
                before_selDeliveryType = true;
            }

            // Member and JieGua fall into the else branch even when billType is already Delivery.
            // That way the dish checks run for them.
            if (this.billType == EnumClass.BillType.Delivery && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.SelBill && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.Member && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.JieGua)
            {
                this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.Delivery;
            }
            else
            {
                if (before_selDeliveryType)
                {
                    List<MyModel.NorralinBillDishes> norralinBillDishesTemp = new List<NorralinBillDishes>();
                    StringBuilder sb = new StringBuilder();//不可外送
                    StringBuilder sb_give = new StringBuilder();//抵用
                    StringBuilder sb_thp = new StringBuilder();//退菜
                    // One pass fills three independent lists, so one dish can appear in several.
                    // For example, a non-deliverable dish with dishSatus 4 goes into both sb and
                    // sb_give.
                    foreach (MyModel.NorralinBillDishes norralinBillDish in norralinBillDishesList)
                    {
                        NorralinBillDishes it = norralinBillDish;
                        // Rows with dishSetDiv 3 are never listed on their own. They leave the
                        // list only when their dishSetDiv 2 parent row is removed below.
                        if (!it.isDelivery && it.dishSetDiv != 3)
                        {
                            sb.Append(it.dishName + " ,");
                            norralinBillDishesTemp.Add(it);
                        }

                        //抵用
                        if (it.dishSatus == 4)
                        {
                            sb_give.Append(it.dishName + " ,");
                        }
                        //退菜
                        if (it.dishSatus == 1)
                        {
                            sb_thp.Append(it.dishName + " ,");
                        }
                    }

                    // The dishSatus 4 check wins over the dishSatus 1 check. Either one returns
                    // before anything is removed, so the dishes and bill type stay as they were.
                    if (sb_give.ToString() != "")
                    {
                        // TrimEnd(',') drops only the final comma, so "A ,B ," becomes "A ,B "
                        // before the message text is added.
                        BasicClass.Instance().MsgBox(sb_give.ToString().TrimEnd(',') + "。抵用菜品不允许外送！");
                        return;
                    }
                    else if (sb_thp.ToString() != "")
                    {
                        BasicClass.Instance().MsgBox(sb_thp.ToString().TrimEnd(',') + "。退品不允许外送！");
                        return;
                    }
                    else
                    {
                        // With no non-deliverable dishes there is no prompt, and control falls
                        // through to the bill-type switch.
                        if (norralinBillDishesTemp.Count > 0)
                        {
                            // The mask layer covers the form while the confirm box is open. It is
                            // hidden again in both the confirm and cancel branches, and TopMost is
                            // restored afterwards.
                            MaskLayer pnlTemp = new MaskLayer(this);
                            pnlTemp.Show(this);
                            if (BasicClass.Instance().IsMsgBox(sb.ToString().TrimEnd(',') + " 不能外送，确定切换到外送页面将自动清空不可外送菜肴！"))
                            {
                                // This loop walks the temporary list, so removing items from
                                // norralinBillDishesList inside it does not disturb the enumeration.
                                foreach (MyModel.NorralinBillDishes norralinBillDish in norralinBillDishesTemp)
                                {
                                    NorralinBillDishes vv = norralinBillDish;
                                    // FillGiveDishInfo(…, 3, false) runs on each row before the
                                    // row leaves the list, the same call btnDelDish_Click makes
                                    // for deleted rows.
                                    FillGiveDishInfo(vv, 3, false);
                                    if (vv.isEstimate)
                                    {
                                        // Passes the negated quantity. For example, unitNum 2
                                        // sends -2, the same sign ClearBillDishes uses for
                                        // whole-list clearing.
                                        ChangeDishEstimateAmount(vv.unitNum * -1, vv.dishId, null);
                                    }
                                    if (vv.dishSetDiv == 2)
                                    {
                                        // The parent's bdId is captured before removal. Child rows
                                        // are then matched by parentBdId equal to this value.
                                        string parentGuid = vv.bdId;
                                        norralinBillDishesList.Remove(vv);
                                        // After a Remove, later items shift down one index. The
                                        // iss-- makes the loop revisit the same index. For
                                        // example, removing index 3 moves the old index 4 to 3,
                                        // and the decrement followed by the increment checks index
                                        // 3 again.
                                        for (int iss = 0; iss < norralinBillDishesList.Count; iss++)
                                        {
                                            NorralinBillDishes cc = norralinBillDishesList[iss];
                                            if (cc.dishSetDiv == 3 && cc.parentBdId == parentGuid)
                                            {
                                                if (cc.isEstimate)
                                                {
                                                    ChangeDishEstimateAmount(cc.unitNum * -1, cc.dishId, null);
                                                }
                                                norralinBillDishesList.Remove(cc);
                                                iss--;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        norralinBillDishesList.Remove(vv);
                                    }
                                }

                                // The selection is cleared and the list returns to page 1 before
                                // redrawing, because removed rows may have been selected or on a
                                // later page.
                                selBillDishItem = null;
                                currentDishListPage = 1;
                                GetDishListPage();
                                DisplayDishList();
                                StatisticBillDishes();
                                pnlTemp.Hide();
                                this.TopMost = true;
                            }
                            else
                            {
                                pnlTemp.Hide();
                                this.TopMost = true;
                                // On cancel, the dishes, bill type and status are all left
                                // unchanged.
                                return;
                            }
                        }
                    }
                }

                // This point is reached when no dish blocked the switch and the user confirmed or
                // there was nothing to remove, or when before_selDeliveryType was false.
                this.billType = MyCommon.EnumClass.BillType.Delivery;
                SetBillType();
            }
        }

        /// <summary>
        /// Follows the same pattern as the delivery button but without any dish checks. If the bill
        /// is already Pack outside SelBill, Member and JieGua, only the status changes; otherwise
        /// the type is set and SetBillType runs.
        /// </summary>
        private void btnPack_Click(object sender, EventArgs e)
        {
            if (this.billType == EnumClass.BillType.Pack && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.SelBill && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.Member && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.JieGua)
            {
                this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.Pack;
            }
            else
            {
                this.billType = MyCommon.EnumClass.BillType.Pack;
                SetBillType();
            }
        }

        /// <summary>
        /// If the bill is already Eat outside SelBill, Member and JieGua, billType is reassigned to
        /// the same value and SetBillType is not called. In every other case SetBillType redraws
        /// the type.
        /// </summary>
        public void btnEat_Click(object sender, EventArgs e)
        {
            if (this.billType == EnumClass.BillType.Eat && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.SelBill && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.Member && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.JieGua)
            {
                this.billType = EnumClass.BillType.Eat;
            }
            else
            {
                this.billType = EnumClass.BillType.Eat;
                SetBillType();
            }
        }

        /// <summary>
        /// Empties norralinBillDishesList. When the estimate setting is "1", it first sums unitNum
        /// per dishId over the isEstimate rows and makes one negated ChangeDishEstimateAmount call
        /// per dishId. The dish buttons are redrawn only if a returned id matches the selected
        /// group button's Tag.
        /// </summary>
        private void ClearBillDishes()
        {
            if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
            {
                bool blChange = false;
                ArrayList alChangeSuccess = new ArrayList();
                Hashtable ht = new Hashtable();
                foreach (NorralinBillDishes norralinBillDishes in this.norralinBillDishesList)
                {
                    if (norralinBillDishes.isEstimate)
                    {
                        if (ht.ContainsKey(norralinBillDishes.dishId))
                        {
                            // Each quantity is rounded to a whole number by the "F0" format before
                            // it is added. For example, rows of 2 and 3 for the same dishId store
                            // 5, and 5 * -1 = -5 is sent below.
                            ht[norralinBillDishes.dishId] = int.Parse(ht[norralinBillDishes.dishId].ToString()) + int.Parse(norralinBillDishes.unitNum.ToString("F0"));
                        }
                        else
                        {
                            ht.Add(norralinBillDishes.dishId, int.Parse(norralinBillDishes.unitNum.ToString("F0")));
                        }
                    }
                }

                foreach (DictionaryEntry de in ht)
                {
                    alChangeSuccess = new ArrayList();
                    CmDishKey_BLL.Instance().ChangeDishEstimateAmount(int.Parse(de.Value.ToString()) * -1, de.Key.ToString(), ref alChangeSuccess);
                    // With no selected group button this compares against an empty string. In that
                    // case blChange normally stays false and the grid is not redrawn.
                    if (alChangeSuccess.Contains(this.selDishGroupBtn?.Tag+""))
                    {
                        blChange = true;
                    }
                }
                if (blChange)
                {
                    RefreshDishKeyList();
                    DisplayDish();
                }
            }
            // The list is cleared whatever the setting. Estimate counts are adjusted only when the
            // setting is "1".
            this.norralinBillDishesList.Clear();
        }

        /// <summary>
        /// Clears the whole order. It empties the dishes through ClearBillDishes, zeroes the total
        /// labels and fields, redraws the dish list, blanks the bill remark button's text, Tag and
        /// description, and refreshes the second screen.
        /// </summary>
        private void btnClearData_Click(object sender, EventArgs e)
        {
            ClearBillDishes();

            this.lbCurrentTotalCost.Text = "0";
            this.lbTotalNum.Text = "0";
            this.lbCurrentTotalCost.Tag = "0";
            this.realTotalCost = 0M;
            this.oriTotalCost = 0M;
            selBillDishItem = null;
            currentDishListPage = 1;
            GetDishListPage();
            DisplayDishList();
            StatisticBillDishes();

            this.btnBillRemark.Text = "";
            this.btnBillRemark.Tag = "";
            this.btnBillRemark.AccessibleDescription = "";

            FillSecondScreenData();
            FillSecondScreenRemark("");//清空副屏可能存在的标签数据
        }

        /// <summary>
        /// Deletes the selected row. Rows with dishSatus 3 and dishSetDiv 3 rows are refused with
        /// an error. A dishSetDiv 1 row is removed alone. A dishSetDiv 2 row is removed together
        /// with every dishSetDiv 3 row whose parentBdId equals its bdId. For any other dishSetDiv
        /// value nothing is removed, but the list is still redrawn.
        /// </summary>
        private void btnDelDish_Click(object sender, EventArgs e)
        {
            if (selBillDishItem != null)
            {
                if (selBillDishItem.norralinBillDish.dishSatus == 3)
                {
                    BasicClass.Instance().ErrorBox("赠品不可删除！");
                }
                else if (selBillDishItem.norralinBillDish.dishSetDiv == 3)
                {
                    BasicClass.Instance().ErrorBox("套餐子产品不可删除！");
                }
                else
                {
                    // FillGiveDishInfo is skipped for rows with dishSatus 1.
                    if (selBillDishItem.norralinBillDish.dishSatus != 1)
                    {
                        FillGiveDishInfo(selBillDishItem.norralinBillDish, 3, false);
                    }

                    if (selBillDishItem.norralinBillDish.dishSetDiv == 1)
                    {
                        if (selBillDishItem.norralinBillDish.isEstimate)
                        {
                            ChangeDishEstimateAmount(selBillDishItem.norralinBillDish.unitNum * -1, selBillDishItem.norralinBillDish.dishId, null);
                        }
                        norralinBillDishesList.Remove(selBillDishItem.norralinBillDish);//list中移除菜品
                    }
                    else if (selBillDishItem.norralinBillDish.dishSetDiv == 2)
                    {
                        if (selBillDishItem.norralinBillDish.isEstimate)
                        {
                            ChangeDishEstimateAmount(selBillDishItem.norralinBillDish.unitNum * -1, selBillDishItem.norralinBillDish.dishId, null);
                        }
                        string parentGuid = selBillDishItem.norralinBillDish.bdId;
                        norralinBillDishesList.Remove(selBillDishItem.norralinBillDish);//list中移除菜品

                        // Same index handling as in the delivery switch: iii-- re-examines the
                        // slot that the next item shifted into after a Remove.
                        for (int iii = 0; iii < norralinBillDishesList.Count; iii++)
                        {
                            MyModel.NorralinBillDishes norralinBillDish = norralinBillDishesList[iii];
                            if (norralinBillDish.dishSetDiv == 3 && norralinBillDish.parentBdId == parentGuid)
                            {
                                if (norralinBillDish.isEstimate)
                                {
                                    ChangeDishEstimateAmount(norralinBillDish.unitNum * -1, norralinBillDish.dishId, null);
                                }
                                norralinBillDishesList.Remove(norralinBillDish);
                                iii--;
                            }
                        }
                    }
                    selBillDishItem = null;
                    currentDishListPage = 1;
                    GetDishListPage();
                    DisplayDishList();
                    StatisticBillDishes();

                    FillSecondScreenData();
                }
            }
        }

        /// <summary>
        /// Opens frmMain modally at this form's position, but only when the permission
        /// "Permission_ID_100" check passes. Afterwards it makes this form visible again and
        /// resends the current total to the customer display. If the label does not parse, TryParse
        /// leaves d at 0, and any exception from the display call is swallowed.
        /// </summary>
        private void btnMain_Click(object sender, EventArgs e)
        {
            if (!BasicClass.Instance().IsPermissionSucess("Permission_ID_100", null))
            {
                return;
            }

            frmMain frmMain = new frmMain(this.Location.X, this.Location.Y);
            frmMain.ShowDialog(this);
            if (!Visible)
            {
                Visible = true;
            }
            try
            {
                Decimal d = new Decimal(0);
                Decimal.TryParse(this.lbCurrentTotalCost.Text, out d);
                BasicClass.Instance().SendCustomerDisplayData(d);
            }
            catch { }
            this.TopMost = true;
        }

        /// <summary>
        /// Handles the checkout, hang-up and order buttons, told apart by sender Name. billStatus
        /// and frmFlag are chosen first. Then the bill is built new or cloned. A guadan goes
        /// straight through IsCheckOutSuccess, while ordered and checkOut bills go through
        /// frmDelivery and/or frmCheckOut. Any other sender name keeps checkOut with frmFlag 1 and
        /// skips the permission check.
        /// </summary>
        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            EnumClass.BillStatus billStatus = EnumClass.BillStatus.checkOut;
            int frmFlag = 1;
            Control obj = (Control)sender;

            bool isRight = false;
            switch (obj.Name)
            {
                case "btnCheckOut":
                    isRight = false;
                    // The cashier permission "Permission_ID_10" is looked up only for normal
                    // logins. Maintain-account logins and trial versions are always allowed.
                    if (!BasicClass.Instance().blMaintainAccountLogin && !BasicClass.Instance().isTrialVesrion)
                        isRight = BasicClass.Instance().alAuthorityPermission.Contains(BasicClass.Instance().hsCashierPermission["Permission_ID_10"] + "");
                    else
                    {
                        isRight = true;
                    }
                    if (!isRight)
                    {
                        BasicClass.Instance().MsgBox("您没有结账权限！");
                        return;
                    }
                    else
                    {
                        // A Delivery bill in Delivery status uses ordered with frmFlag 2. It
                        // therefore passes through frmDelivery and then continues on to
                        // frmCheckOut for payment.
                        if (this.billType == EnumClass.BillType.Delivery && this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Delivery)
                        {
                            billStatus = EnumClass.BillStatus.ordered;
                        }
                        else
                        {
                            billStatus = EnumClass.BillStatus.checkOut;
                        }

                        frmFlag = 2;
                    }
                    break;

                case "btnGuaDan":
                    billStatus = EnumClass.BillStatus.guadan;
                    break;

                case "btnOrder":
                    {
                        billStatus = EnumClass.BillStatus.ordered;
                        frmFlag = 1;
                    }
                    break;

                default:
                    break;
            }

            // This emptiness check runs after the permission check, so a user without permission
            // sees the permission message even with no dishes.
            if (this.norralinBillDishesList.Count == 0)
            {
                BasicClass.Instance().ErrorBox("请先点菜再结账！");
            }
            else
            {
                // A call number is asked for only in Eat, Pack or Delivery status, when not
                // hanging up, when the number setting is "1" and when the label is still empty.
                // Cancelling the dialog aborts the checkout.
                if ((((this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Eat) || (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Pack)) || (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Delivery)) && (billStatus != EnumClass.BillStatus.guadan))
                {
                    if ((BasicClass.Instance().numberSetting.setInformation ?? "") == "1" && string.IsNullOrEmpty(this.lbCallNum.Text))
                    {
                        frmInPutCallNum frmInputCallNum = new frmInPutCallNum();
                        if (frmInputCallNum.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }
                        this.lbCallNum.Text = frmInputCallNum.callNum;
                    }
                }

                #region 修改逻辑开始

                MyModel.NorralinBill norralinBill = null;
                bool isChangeBill = false;
                // An empty billNo on the first dish means a new bill is built here. Otherwise the
                // stored bill is cloned, so the dialogs work on a copy and norralinBillTemp itself is
                // not changed.
                if (string.IsNullOrEmpty(this.norralinBillDishesList[0].billNo))
                {
                    norralinBill = new MyModel.NorralinBill();
                    norralinBill.billAbnormalStatus = "1";
                    norralinBill.billId = Lanvetro8Config.GetGuid();
                    norralinBill.chainId = BasicClass.Instance().basicInfo.chainId;
                    norralinBill.restId = BasicClass.Instance().basicInfo.restId;
                    norralinBill.billNo = "";
                    norralinBill.callNo = "";

                    norralinBill.billStatus = (int)billStatus;
                    norralinBill.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                    norralinBill.realTotalCost = 0M;
                    norralinBill.oriTotalCost = 0M;
                    norralinBill.discountCost = 0M;
                    norralinBill.molingModeCost = 0M;
                    norralinBill.payableCost = 0M;
                    norralinBill.realCost = 0M;
                    norralinBill.oddChange = 0M;
                    norralinBill.isInvoice = 0;
                    norralinBill.remarkIdArray = this.btnBillRemark.Tag + "";
                    norralinBill.remarkNameArray = this.btnBillRemark.AccessibleDescription ?? "";
                    norralinBill.ccdId = "";
                    norralinBill.discountName = "";
                    norralinBill.molingMode = 0;
                    norralinBill.isShift = false;
                    norralinBill.shiftId = "";
                    norralinBill.userId = BasicClass.Instance().basicInfo.userId;
                    norralinBill.loginUserName = BasicClass.Instance().basicInfo.loginUserName;
                    norralinBill.name = BasicClass.Instance().basicInfo.name;
                    norralinBill.discount = 100;
                    norralinBill.payTime = BasicClass.Instance().GetCurrentDateTime();
                    norralinBill.reaId = "";
                    norralinBill.reaName = "";
                    norralinBill.number = this.lbCallNum.Text.Trim();
                    norralinBill.isFreeBill = false;
                    norralinBill.billType = (int)this.billType;
                    norralinBill.timing = this.billTiming;

                    norralinBill.returnType = 1;

                    norralinBill.createTime = BasicClass.Instance().GetCurrentDateTime();
                    norralinBill.createBy = BasicClass.Instance().basicInfo.userId;
                }
                else
                {
                    isChangeBill = true;
                    norralinBill = (MyModel.NorralinBill)MyCommon.CloneObject.Clone(norralinBillTemp);
                }

                // These update fields are stamped on both new and cloned bills.
                norralinBill.updateBy = BasicClass.Instance().basicInfo.userId;
                norralinBill.updateTime = BasicClass.Instance().GetCurrentDateTime();
                norralinBill.updateName = BasicClass.Instance().basicInfo.name;

                // Reads the totals into fields from the label text and Tag. On a parse failure
                // TryParse stores 0.
                decimal.TryParse(this.lbCurrentTotalCost.Text.Trim(), out this.realTotalCost);
                decimal.TryParse(this.lbCurrentTotalCost.Tag + "", out this.oriTotalCost);

                // A hang-up is saved directly with IsCheckOutSuccess, with no payment dialog. The
                // estimate check flag passed in follows the estimate setting.
                if (billStatus == EnumClass.BillStatus.guadan)
                {
                    norralinBill.mcoId = "";
                    bool isReChange_Event = false;
                    bool isCheckCouponPre_EstimateAmout = false;
                    if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                    {
                        isCheckCouponPre_EstimateAmout = true;
                    }

                    bool blRes = MyBLL.CheckOut_Bll.Instance().IsCheckOutSuccess(norralinBill, norralinBillDishesList, null, null, false, 0,
                        BasicClass.Instance().cloudUrlPrefix, isCheckCouponPre_EstimateAmout, ref isReChange_Event);
                    if (blRes)
                    {
                        BasicClass.Instance().SuccessBox("挂单成功!");
                        ClearAllBillDishItem();
                        // isReChange_Event is set by IsCheckOutSuccess through ref. When it is
                        // true, marketing activities are re-run and dish keys reloaded before the
                        // form resets to Eat.
                        if (isReChange_Event)
                        {
                            ExecMarkettingActivity();
                            RefreshDishKeyList();
                        }
                        ClearBillAll(true);
                        RefreshGuaDanCount(1);
                    }
                    else
                    {
                        BasicClass.Instance().MsgBox("挂单失败!");
                    }
                }
                else
                {
                    // An ordered bill opens frmDelivery with the current delivery info, invoice
                    // flag and caller details. A cancel aborts everything.
                    if (billStatus == EnumClass.BillStatus.ordered)
                    {
                        frmDelivery frmCheckOut = new frmDelivery(this.Location.X + 310, this.Location.Y, frmFlag, this.realTotalCost, this.oriTotalCost, norralinBill, norralinBillDishesList);
                        frmCheckOut.norralinBillDelivery = norralinBillDelivery;
                        frmCheckOut.isInvoice = norralinBill.isInvoice == 1 ? true : false;
                        frmCheckOut.FillCallTel(reciveMemberInfo, norralinCallLog);

                        if (frmCheckOut.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }

                        // The edited delivery info is kept on the form so that frmCheckOut below
                        // and later orders receive it.
                        norralinBillDelivery = frmCheckOut.norralinBillDelivery;

                        // frmFlag 1 (btnOrder) ends here after the delivery dialog: the form is
                        // cleared, the member is cleared, and no payment dialog opens. frmFlag 2
                        // copies the invoice flag back and falls through to payment.
                        if (frmFlag == 1)
                        {
                            ClearAllBillDishItem();
                            if (frmCheckOut.isHasEstimateDish)
                            {
                                BasicClass.Instance().myFrmDish.ExecMarkettingActivity();
                                RefreshDishKeyList();
                            }
                            ClearBillAll(true);
                            btnClearMember_Click(null, null);
                            return;
                        }
                        else
                        {
                            norralinBill.isInvoice = frmCheckOut.isInvoice ? 1 : 0;
                        }
                    }

                    frmCheckOut frmCheckOut2 = new frmCheckOut(this.Location.X + 310, this.Location.Y, this.realTotalCost, this.oriTotalCost, norralinBill, norralinBillDishesList, norralinBillDelivery, decimal.Parse(this.lbCurrentTotalCost.Text));

                    // Member info is handed to the payment dialog only outside Delivery status.
                    // ComputePayInfo(false) then runs before the dialog is shown.
                    if (this.reciveMemberInfo != null && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.Delivery)
                        frmCheckOut2.InitMemberInfo(this.reciveMemberInfo.mcId);
                    frmCheckOut2.ComputePayInfo(false);

                    // isOpenCheckOut stays true only while the payment dialog is open. It is reset
                    // on both outcomes.
                    isOpenCheckOut = true;

                    if (frmCheckOut2.ShowDialog(this) == DialogResult.OK)
                    {
                        isOpenCheckOut = false;
                        // A new bill clears the form and member. A changed bill instead calls
                        // selBill.btnFind_Delivery_Click and leaves the dishes on the form.
                        if (!isChangeBill)
                        {
                            ClearAllBillDishItem();
                            if (frmCheckOut2.isHasEstimateDish)
                            {
                                BasicClass.Instance().myFrmDish.ExecMarkettingActivity();
                                RefreshDishKeyList();
                            }
                            ClearBillAll(true);
                            btnClearMember_Click(null, null);
                        }
                        else
                        {
                            this.selBill.btnFind_Delivery_Click(null, null);
                        }
                        // The code box is emptied and focused after a successful checkout, ready
                        // for the next entry.
                        tbCode.Text = "";//成功结账后置空
                        tbCode.Focus();

                    }
                    else
                    {
                        #region 如果在前台选择的付款会员在结账界面又删除了需要重置会员情况
                        // If the payment dialog ended with a different mbId than the form's
                        // member, or with none, the form drops its member and hides pnlMember. A
                        // null mbId on either side compares as "".
                        if (this.reciveMemberInfo != null)
                        {
                            if (frmCheckOut2.reciveMemberInfo == null)
                            {
                                frmCheckOut2.reciveMemberInfo = new ApiMember_ReciveMemberInfo();
                            }
                            if ((frmCheckOut2.reciveMemberInfo.mbId ?? "") != (this.reciveMemberInfo.mbId ?? ""))
                            {
                                this.reciveMemberInfo = null;
                                pnlMember.Visible = false;
                            }
                        }
                        #endregion

                        // On cancel, the totals read before the dialog are restored and resent to
                        // the customer display and the second screen's pay info.
                        RefreshTotalCost(realTotalCost, oriTotalCost,false);

                        isOpenCheckOut = false;
                        BasicClass.Instance().SendCustomerDisplayData(realTotalCost);

                        FillSecondScreenPayInfo(lbCurrentTotalCost.Text, "0", "0");
                    }

                }
                #endregion
            }
        }

        /// <summary>
        /// Resets the form for a new bill. It hides the bill and pay panels and replaces the dish
        /// list and delivery info with new instances, so references handed to dialogs keep the old
        /// objects. It zeroes the totals and call number. With isBackEatStatus true it also returns
        /// the status and bill type to Eat, and it then redraws the list and clears the remark and
        /// second screen.
        /// </summary>
        private void ClearBillAll(bool isBackEatStatus)
        {
            this.billPayInfo.Visible = false;
            this.selBill.Visible = false;
            btnGroupPage.Visible = true;
            this.pnlTemp1.Visible = false;
            btnCheckOut.Visible = true;

            this.lbCallNum.Text = "";

            this.billTiming = "";
            this.norralinBillDishesList = new List<MyModel.NorralinBillDishes>();
            this.norralinBillDelivery = new MyModel.NorralinBillDelivery();

            isOpenCheckOut = false;
            this.lbCurrentTotalCost.Text = "0";
            this.lbTotalNum.Text = "0";


            this.lbCurrentTotalCost.Tag = "0";
            this.realTotalCost = 0M;
            this.oriTotalCost = 0M;
            if (isBackEatStatus)
            {
                this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.Eat;
                this.billType = EnumClass.BillType.Eat;
                SetBillType();
            }
            selBillDishItem = null;
            currentDishListPage = 1;
            GetDishListPage();
            DisplayDishList();
            StatisticBillDishes();

            this.btnBillRemark.Text = "";
            this.btnBillRemark.Tag = "";
            this.btnBillRemark.AccessibleDescription = "";

            this.FillSecondScreenData();
            FillSecondScreenRemark("");//清空副屏可能存在的标签数据
        }

        /// <summary>
        /// Takes the shared group list and computes the page count as ceiling(count / 6). For
        /// example, 14 groups give 14 / 6 = 2 and 14 % 6 = 2, so there are 3 pages. It then shows
        /// page 1.
        /// </summary>
        private void GetDishGroupSumRecord()
        {
            cmRestDishGroupList = BasicClass.Instance().cmRestDishGroupList;

            sumDishGroupRecord = cmRestDishGroupList.Count; //菜品分类记录数
            sumDishGroupPage = sumDishGroupRecord / 6; //相除为整数则刚好整页，否则页数再加1显示剩余记录
            if (sumDishGroupRecord % 6 > 0)
            {
                sumDishGroupPage = sumDishGroupPage + 1; //页数再加1显示剩余记录
            }
            currentDishGroupPage = 1; //当前菜品分类页面
            DisplayDishGroup(); //显示菜品分类
        }

        /// <summary>
        /// Sets the paging button's direction, resets all six group buttons to the grey default,
        /// fills those that have a record on the current page, and clicks the first one so that its
        /// dishes load. Any exception is swallowed, leaving the buttons as far as they got.
        /// </summary>
        private void DisplayDishGroup() //显示菜品分类
        {
            try
            {
                // Page 1 always gets "+", even when there is only one page; clicking it then does
                // nothing, because 2 > 1. With 3 pages, pages 1 and 2 get "+" and page 3 gets "-".
                if (currentDishGroupPage == 1 || currentDishGroupPage < sumDishGroupPage)
                {
                    btnGroupPage.Tag = "+";
                    btnGroupPage.MouseDownImage = ImageResources.Group_PageRight;
                    btnGroupPage.MouseUpImage = ImageResources.Group_PageRight;
                }
                else
                {
                    btnGroupPage.Tag = "-";
                    btnGroupPage.MouseDownImage = ImageResources.Group_PageLeft;
                    btnGroupPage.MouseUpImage = ImageResources.Group_PageLeft;
                }

                // Clearing the selection first makes the click on button 1 take the "nothing
                // selected" branch and highlight it.
                selDishGroupBtn = null;

                int k = 1;
                for (int i = 1; i <= 6; i++) //显示当前组大类按钮
                {
                    // Buttons are found by the names btnGroup1 to btnGroup6 in pnlGroup. A missing
                    // name would make the cast below fail into the catch.
                    var btnDishGroup = (MyButton)pnlGroup.Controls["btnGroup" + i];
                    //菜品分类按钮设置默认样式
                    btnDishGroup.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
                    btnDishGroup.FlatAppearance.BorderSize = 0;
                    btnDishGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
                    btnDishGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
                    btnDishGroup.Text = "";
                    btnDishGroup.Tag = "";
                    //循环显示最后一组菜品不足部分显示空白按钮
                    if ((currentDishGroupPage - 1) * 6 + i > sumDishGroupRecord)
                    {
                        k = k + 1;
                        continue;
                    }

                    btnDishGroup.ForeColor = ColorTranslator.FromHtml("#000000");
                    // The zero-based list index is (page-1)*6 + i - 1. For example, page 2 with
                    // i=1 reads index 6.
                    btnDishGroup.Text = cmRestDishGroupList[(currentDishGroupPage - 1) * 6 + i - 1].groupName;
                    btnDishGroup.Tag = cmRestDishGroupList[(currentDishGroupPage - 1) * 6 + i - 1].rdcId;

                    // A non-empty page always has a record in slot 1. With no groups at all, no
                    // click happens and the dish grid is not reloaded.
                    if (i == 1)
                    {
                        btnDishGroup_Click(btnDishGroup, null);
                    }
                    k = k + 1;
                }
            }
            catch { }
        }

        /// <summary>
        /// Ignores blank buttons, which have an empty Tag. It moves the white highlight from the
        /// previous group button to this one and loads the dishes for the Tag. Clicking the
        /// selected group again keeps the colours but still reloads the dishes and resets to page
        /// 1.
        /// </summary>
        private void btnDishGroup_Click(object sender, EventArgs e)
        {
            MyButton btn = (MyButton)sender;

            if (string.IsNullOrEmpty(btn.Tag + ""))
            {
                return;
            }

            if (selDishGroupBtn == null)
            {
                btn.BackColor = ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#ffffff");

                selDishGroupBtn = btn;
            }
            else
            {
                if (btn.Tag != selDishGroupBtn.Tag)
                {
                    //设置当前菜品分类菜品颜色
                    selDishGroupBtn.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
                    selDishGroupBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
                    selDishGroupBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(230, 230, 230);

                    btn.BackColor = ColorTranslator.FromHtml("#ffffff");
                    btn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#ffffff");
                    btn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#ffffff");

                    selDishGroupBtn = btn;
                }
            }

            string rtdId = btn.Tag + "";

            GetDishSumRecord(rtdId);
        }

        /// <summary>
        /// Paging relies on the Tag that DisplayDishGroup set. "-" always jumps back to page 1
        /// instead of one page back.
        /// </summary>
        private void btnGroupPage_Click(object sender, EventArgs e)
        {
            // Every page before the last carries "+" and pages forward one page. The last page
            // carries "-" and goes back to page 1.
            if ((string)btnGroupPage.Tag == "+")
            {
                if (currentDishGroupPage + 1 > sumDishGroupPage)
                {
                    return;
                }
                else
                {
                    currentDishGroupPage = currentDishGroupPage + 1;
                    DisplayDishGroup();
                }
            }
            else
            {
                if (currentDishGroupPage - 1 < 1)
                {
                    return;
                }
                else
                {
                    currentDishGroupPage = 1;
                    DisplayDishGroup();
                }
            }
        }

        /// <summary>
        /// Loads the dish keys for the group id and computes the page count as ceiling(count / 29).
        /// For example, 60 dishes give 60 / 29 = 2 with remainder 2, so there are 3 pages. It then
        /// resets to page 1 and draws it.
        /// </summary>
        private void GetDishSumRecord(string rdcId)
        {
            cmDishKeyList = CmDishKey_BLL.Instance().GetCmDishKey(rdcId);

            sumDishRecord = cmDishKeyList.Count; //菜品分类记录数

            sumDishPage = sumDishRecord / 29; //相除为整数则刚好整页，否则页数再加1显示剩余记录
            if ((sumDishRecord % 29) > 0)
            {
                sumDishPage = sumDishPage + 1; //页数再加1显示剩余记录
            }
            currentDishPage = 1; //当前菜品页面
            DisplayDish();//显示菜品
        }

        /// <summary>
        /// Blanks a dish slot: it gets an empty CmDishKey, no name or price, type dishNone, no
        /// weighing or estimate, and the default cursor.
        /// </summary>
        private void SetDefaultDishButton(DishesButton dishbutton)
        {
            dishbutton.Cursor = Cursors.Default;
            dishbutton.cmDishKey = new CmDishKey();
            dishbutton.SetDishesName("");
            dishbutton.SetDishesPrice("", "");
            dishbutton.isEstimate = false;
            dishbutton.isWeight = false;
            dishbutton.SetDishesType(EnumClass.DishesType.dishNone);
            dishbutton.Refresh();
        }

        /// <summary>
        /// Maps slots Dish1 to Dish29 onto cmDishKeyList starting at (page-1)*29. For example, page
        /// 2 shows indices 29 to 57. Slots past the end of the list are blanked. Entries with an
        /// empty dishId, or with isDelivery false while the bill type is Delivery, are also blanked
        /// but still use up their slot.
        /// </summary>
        public void DisplayDish()//显示菜品
        {
            int startDishRecordNo = (currentDishPage - 1) * 29; //开始该页纪录数的总索引号  
            DishesButton dishbutton;
            for (int ii = startDishRecordNo; ii < startDishRecordNo + 29; ii++)//循环其中29个菜品或最后页多于29个的剩余值 其余显示空白
            {
                dishbutton = (DishesButton)this.pnlDishList.Controls["Dish" + Convert.ToString(ii - startDishRecordNo + 1)];
                if (cmDishKeyList.Count > ii)
                {
                    MyModel.CmDishKey cmDishKey = cmDishKeyList[ii];
                    if (string.IsNullOrEmpty(cmDishKey.dishId) || (!cmDishKey.isDelivery && this.billType == EnumClass.BillType.Delivery))
                    {
                        SetDefaultDishButton(dishbutton);
                    }
                    else
                    {
                        dishbutton.Cursor = Cursors.Hand;
                        // The type is reset to dishNone first. Each true flag below then makes its
                        // own SetDishesType call in this order: day special, discount, new, push,
                        // give.
                        dishbutton.SetDishesType(EnumClass.DishesType.dishNone);//默认都不是
                        dishbutton.SetDishesName(cmDishKey.dishName);
                        dishbutton.SetDishesPrice(cmDishKey.currentUnitPrice, cmDishKey.baseUnitPrice);
                        dishbutton.cmDishKey = cmDishKey;

                        //营销优先级
                        if (cmDishKey.isMarketingActivityDaySpecial)//每日特价优先级 00001
                        {
                            dishbutton.SetDishesType(EnumClass.DishesType.dishOnSale);/////营销根据第一个判别
                        }

                        if (cmDishKey.isMarketingActivityDiscount) //01000
                        {
                            dishbutton.SetDishesType(EnumClass.DishesType.dishDiscount);//营销根据第二个判别
                        }

                        //其次优先级
                        if (cmDishKey.isNewDish)//新品优先级 00100
                        {
                            dishbutton.SetDishesType(EnumClass.DishesType.dishNew);
                        }

                        if (cmDishKey.isPushDish)//首推优先级 10000
                        {
                            dishbutton.SetDishesType(EnumClass.DishesType.dishPush);
                        }

                        if (cmDishKey.isGiveDish)// 00010
                        {
                            dishbutton.SetDishesType(EnumClass.DishesType.dishGive);
                        }

                        dishbutton.isWeight = cmDishKey.isWeigh;

                        dishbutton.IsAssistUnit = cmDishKey.isHaveAssistUnit;

                        // When the estimate setting is not "1", estimateAmount is set to -1 rather
                        // than the key's amount.
                        if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                        {
                            dishbutton.estimateAmount = cmDishKey.estimateAmount;
                        }
                        else
                        {
                            dishbutton.estimateAmount = -1;
                        }

                        dishbutton.isEstimate = cmDishKey.isEstimate;

                        // Refresh redraws the button after all its fields are set.
                        dishbutton.Refresh();
                    }
                }
                else
                {
                    SetDefaultDishButton(dishbutton);
                }
            }
        }
    }
}
