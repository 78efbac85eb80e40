/*
 * Runs the bill side of the dish-ordering form. It pages the shared norralinBillDishesList into
 * BillDishItem controls inside pnlBill, keeps at most one highlighted row in selBillDishItem, and
 * totals the bill into labels and the second screen. Bills come from the data layer either for
 * viewing (FillBillPayInfo) or for resuming a suspended one with fresh row ids
 * (FillJieGuaBillInfo). Both loaders clear the selection, set currentDishListPage to 1, then call
 * GetDishListPage, DisplayDishList and StatisticBillDishes in that order. A numeric keypad builds
 * a quantity in lbDishCout, which btnOK_Click applies to the selected row, rescaling its remark
 * dishes and set-meal children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;

using MyCommon;
using MyModel;
using MyControl;
using MyPrint;
using MyBLL;
using MyResources;

using System.Xml.Serialization;

namespace PelroRen
{
    public partial class frmDish : Form
    {
        /// <summary>
        /// 显示菜品列表
        /// </summary>
        private void DisplayDishList()
        {
            // Runs before the loop, which increments dishNumID once for each displayed row that is
            // not a 套餐子产品 row, so the numbers shown continue from whatever value dishNumID holds
            // here.
            GetDishNumId();
            //复制的菜品操作时，会遇到界面闪烁的情况（套餐菜品）
            pnlBill.SuspendLayout();
            // Old row controls are removed by the names billDishItem1..N, which are the same names
            // given at creation below, so the panel holds only the current page.
            ClearAllBillDishItem();
            // Records whether a row was selected before the redraw, so the selection can be
            // dropped at the end if that row is not on this page.
            bool isSelectedItem = false;
            if (selBillDishItem != null)
            {
                isSelectedItem = true;
            }
            bool isFind = false;

            int index = 0;
            // Each slot i of the page maps to list index (page - 1) * rows + i; for example, with
            // 10 rows per page, page 3 and slot 0 read index 20.
            for (int i = 0; i < dishEachPageRowCout; i++)
            {
                index = ((currentDishListPage - 1) * dishEachPageRowCout) + i;
                // Slots past the end of the list are skipped, so the last page can show fewer rows
                // than dishEachPageRowCout.
                if (norralinBillDishesList.Count - 1 < index)
                {
                    continue;
                }

                NorralinBillDishes norralinBillDish = norralinBillDishesList[index];
                BillDishItem billDishItem = new BillDishItem();
                billDishItem.norralinBillDish = norralinBillDish;
                // Only rows that are not 套餐子产品 get a sequence number and a quantity; child rows
                // show an indented name with blank number and quantity.
                if (norralinBillDish.dishSetDiv != (int)NorralinBillDishes.DishSetDivType.套餐子产品)
                {
                    dishNumID++;//添加菜品时候生成一个菜品编号
                    billDishItem.DishNum = dishNumID.ToString();
                    // The "0.###" format drops trailing zeros: 1.500 shows as "1.5" and 2 shows as
                    // "2".
                    billDishItem.DishUnitNum = norralinBillDish.unitNum.ToString("0.###");
                    billDishItem.DishName = norralinBillDish.dishName;
                }
                else
                {
                    billDishItem.DishName = "   - " + norralinBillDish.dishName;
                }
                string remarkName = "";
                // The price part and the name part of the remark are joined with a full-width
                // semicolon only when both are present; otherwise plain concatenation yields
                // whichever part is non-empty, because a null string concatenates as empty.
                if (!string.IsNullOrEmpty(norralinBillDish.rdcNameArray) && !string.IsNullOrEmpty(norralinBillDish.rdcNameArraysPrice))
                {
                    remarkName = norralinBillDish.rdcNameArraysPrice + "；" + norralinBillDish.rdcNameArray;
                }
                else
                {
                    remarkName = norralinBillDish.rdcNameArraysPrice + norralinBillDish.rdcNameArray;
                }


                billDishItem.DishRemarkName = remarkName;
                // The name must follow this pattern, because ClearAllBillDishItem removes controls
                // by exactly these keys.
                billDishItem.Name = "billDishItem" + Convert.ToString(i + 1);
                // Rows are stacked 42 px apart below a 27 px header; slot 2 is placed at y = 111.
                billDishItem.Location = new System.Drawing.Point(4, (i * 42) + 27);
                billDishItem.Click += new EventHandler(billDishItem_Click);
                pnlBill.Controls.Add(billDishItem);

                if (selBillDishItem != null)
                {
                    // The controls are rebuilt on every call, so the selection is matched by bdId
                    // and then re-pointed at the new control that shows the same row.
                    if (selBillDishItem.norralinBillDish.bdId == norralinBillDish.bdId)
                    {
                        isFind = true;
                        selBillDishItem = billDishItem;
                        billDishItem.SetSelectedBackColor();
                    }
                }
            }
            pnlBill.ResumeLayout();
            pnlBill.Update();
            // When a row was selected but is not on this page, the reference would point at a
            // removed control, so the selection is cleared.
            if (isSelectedItem && isFind == false)
            {
                selBillDishItem = null;
            }
        }

        /// <summary>
        /// 清除菜品列表里面的所有控件
        /// </summary>
        private void ClearAllBillDishItem()
        {
            // Keys run from 1 to dishEachPageRowCout, matching the names DisplayDishList assigns.
            for (int i = 1; i <= dishEachPageRowCout; i++)
            {
                if (pnlBill.Controls.ContainsKey("billDishItem" + i.ToString()))
                {
                    pnlBill.Controls.RemoveByKey("billDishItem" + i.ToString());
                }
            }
            // Refresh repaints the panel at once rather than waiting for the next paint message.
            pnlBill.Refresh();
        }

        /// <summary>
        /// 统计
        /// </summary>
        private void StatisticBillDishes()
        {
            //点菜份数
            int countDishes = 0;
            //有效菜品总价
            decimal currentTotalCost = 0;
            // Parallel sum of the base prices; it ends up as a string in lbCurrentTotalCost.Tag,
            // while the current prices go into the visible text.
            decimal baseTotalCost = 0;

            foreach (NorralinBillDishes norralinBillDish in norralinBillDishesList)
            {
                // 套餐子产品 rows add only the price of their remark dishes; their own cost and
                // quantity are left out, and the quantity count skips them.
                if (norralinBillDish.dishSetDiv == (int)NorralinBillDishes.DishSetDivType.套餐子产品)
                {
                    if ((norralinBillDish.isHasRemarkDish ?? "") == "1")
                    {
                        currentTotalCost += norralinBillDish.remarkDishTotalPrice;
                        baseTotalCost += norralinBillDish.remarkDishTotalPrice;
                    }
                    continue;
                }

                // A row's own cost is added only for 待下单 and 已退单 rows. btnOK_Click stores the
                // quantity of an 已退单 row as a negative number, so its totals come out negative and
                // lower the sum.
                if (norralinBillDish.dishSatus == (int)NorralinBillDishes.DishSetStatusType.待下单 || norralinBillDish.dishSatus == (int)NorralinBillDishes.DishSetStatusType.已退单)
                {
                    currentTotalCost += norralinBillDish.currentTotalCost;
                    baseTotalCost += norralinBillDish.baseTotalCost;
                }
                // Remark-dish prices are added for every row that is not a child row, whatever its
                // status.
                currentTotalCost += norralinBillDish.remarkDishTotalPrice;
                baseTotalCost += norralinBillDish.remarkDishTotalPrice;

                // Returned rows are not counted. A weighed row counts as one item whatever its
                // weight.
                if (norralinBillDish.dishSatus != (int)NorralinBillDishes.DishSetStatusType.已退单)
                {
                    if (norralinBillDish.isWeigh)
                    {
                        countDishes += 1;
                    }
                    else
                    {
                        // The quantity is formatted with "0.##" and then parsed as an int, so this
                        // expects non-weighed quantities to be whole numbers; 3.00 formats as "3".
                        // btnOK_Click truncates those quantities before storing them.
                        countDishes += int.Parse(norralinBillDish.unitNum.ToString("0.##"));
                    }
                }
            }

            // "0.##" drops trailing zeros, so 25.50 shows as "25.5".
            lbCurrentTotalCost.Text = currentTotalCost.ToString("0.##");
            lbCurrentTotalCost.Tag = baseTotalCost.ToString("0.##");
            lbTotalNum.Text = countDishes.ToString();

            // Sends the freshly computed total to the second screen, with "0" for the other two
            // figures.
            FillSecondScreenPayInfo(lbCurrentTotalCost.Text, "0", "0");
        }

        /// <summary>
        /// 菜品列表里面菜品Item的单击事件
        /// </summary>
        void billDishItem_Click(object sender, EventArgs e)
        {
            // Clicking a row selects it; clicking the selected row again deselects it; clicking
            // another row moves the highlight. At most one row is highlighted at a time.
            BillDishItem ctrl = (BillDishItem)sender;
            if (selBillDishItem == null)
            {
                selBillDishItem = ctrl;
                selBillDishItem.SetSelectedBackColor();
            }
            else
            {
                if (selBillDishItem == ctrl)
                {
                    selBillDishItem.SetDefaultBackColor();
                    selBillDishItem = null;
                }
                else
                {
                    selBillDishItem.SetDefaultBackColor();
                    selBillDishItem = ctrl;
                    selBillDishItem.SetSelectedBackColor();
                }
            }
        }

        /// <summary>
        /// 重复增加优惠赠菜
        /// </summary>
        /// <returns></returns>
        private bool IsRepeatVoucherDish(string dishId, string daId, decimal voucherNum, decimal dishGiveUnitNum)
        {
            return false;
        }

        /// <summary>
        /// 重复的退菜合并
        /// </summary>
        /// <returns></returns>
        private bool IsRepeatReturnDish(string dishId, string daId,string specialId,string specialName, decimal returnNum)
        {
            // Merges into the first 已退单 row that has the same dishId and daId. It returns true
            // when a merge happened and false when no returned row matches.
            bool isRepeat = false;
            foreach (NorralinBillDishes norralinBillDish in norralinBillDishesList)
            {
                if (norralinBillDish.dishId == dishId && norralinBillDish.dishSatus == (int)NorralinBillDishes.DishSetStatusType.已退单 && norralinBillDish.daId == daId)
                {
                    //合并退菜 退菜原因的名称和ID存储在对应位置
                    norralinBillDish.unitNum += returnNum;
                    // Both totals are recomputed from the merged quantity and rounded to 2
                    // decimals; for example, unitNum 1 plus returnNum 2 at a unit price of 12.50
                    // gives 37.50.
                    norralinBillDish.baseTotalCost = Math.Round(norralinBillDish.baseUnitPrice * norralinBillDish.unitNum, 2);
                    norralinBillDish.currentTotalCost = Math.Round(norralinBillDish.currentUnitPrice * norralinBillDish.unitNum, 2);

                    // The reason fields are overwritten, so the merged row keeps the most recent
                    // reason.
                    norralinBillDish.cancelReasonId = specialId;
                    norralinBillDish.cancelReasonName = specialName;

                    isRepeat = true;
                    // Stops after the first match, so only one row absorbs the quantity.
                    break;
                }
            }
            return isRepeat;
        }

        /// <summary>
        /// 填充账单信息
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="isFillDeliveryInfo"></param>
        /// <param name="alInfo"></param>
        public void FillBillPayInfo(string billId, bool isFillDeliveryInfo, ref ArrayList alInfo)
        {
            // The field is then pointed at the list returned by the data layer; the display and
            // totals below read this new list.
            norralinBillDishesList.Clear();
            norralinBillDishesList = NorralinBillDishes_BLL.Instance().GetBillDishesList(billId, false);
            // alInfo receives four entries in a fixed order: the dish list, the bill, the payment
            // list, and the delivery record. When delivery info is not requested, the fourth entry
            // is a new empty record.
            alInfo.Add(norralinBillDishesList);

            norralinBillTemp = NorralinBill_BLL.Instance().GetBill(billId);
            alInfo.Add(norralinBillTemp);

            // The ?? "" fallbacks make null remark fields show as empty text.
            btnBillRemark.Text = norralinBillTemp.remarkNameArray ?? "";
            btnBillRemark.Tag = norralinBillTemp.remarkIdArray ?? "";
            btnBillRemark.AccessibleDescription = norralinBillTemp.remarkNameArray ?? "";

            FillSecondScreenRemark(norralinBillTemp.remarkNameArray ?? "");

            List<NorralinBillPayment> norralinBillPayments = NorralinBillPayMent_BLL.Instance().GetBillPaymentList(billId);
            alInfo.Add(norralinBillPayments);

            // Checkout is hidden by default. It is shown again only in the delivery branch, for an
            // ordered delivery bill that has a billId.
            btnCheckOut.Visible = false;

            if (isFillDeliveryInfo)
            {
                norralinBillDelivery = NorralinBillDelivery_BLL.Instance().GetModel(billId);
                // billStatus is stored as an int and converted to the enum through its string
                // form.
                deliveryInfoControl.FillInfo(norralinBillDelivery, norralinBillTemp.isInvoice, (EnumClass.BillStatus)Enum.Parse(typeof(EnumClass.BillStatus), norralinBillTemp.billStatus.ToString()));
                alInfo.Add(norralinBillDelivery);

                deliveryInfoControl.Visible = true;
                deliveryInfoControl.BringToFront();

                // With the delivery panel at the top, the bill list moves down to y = 135 and the
                // pay-info panel gets a fixed height of 168 px at the bottom of the form.
                pnlBill.Location = new Point(0, 135);

                pnlBottom1.Location = new Point(0, this.Height - 268);

                billPayInfo.Location = new Point(0, this.Height - 168);
                billPayInfo.Size = new Size(310, 168);

                billPayInfo.FillPayInfo(norralinBillTemp, norralinBillPayments, false);
                if (norralinBillTemp.billStatus == (int)EnumClass.BillStatus.ordered
                    && norralinBillTemp.billType == (int)EnumClass.BillType.Delivery
                    && !string.IsNullOrEmpty(norralinBillTemp.billId))
                {
                    btnCheckOut.Visible = true;
                }
            }
            else
            {
                norralinBillDelivery = new NorralinBillDelivery();
                alInfo.Add(norralinBillDelivery);

                deliveryInfoControl.Visible = false;

                // Without delivery info, the list starts at y = 31 and the pay-info panel takes
                // the height of pnlBottom.
                pnlBill.Location = new Point(0, 31);

                pnlBottom1.Location = new Point(0, this.Height - 368);

                billPayInfo.Location = new Point(0, this.Height - 260);
                billPayInfo.Size = new Size(310, this.pnlBottom.Height);

                billPayInfo.FillPayInfo(norralinBillTemp, norralinBillPayments, true);
            }

            billPayInfo.Visible = true;
            billPayInfo.BringToFront();

            // The selection is cleared and the list goes back to page 1 before redrawing, so no
            // stale control stays selected.
            selBillDishItem = null;
            currentDishListPage = 1;
            GetDishListPage();
            this.DisplayDishList();
            StatisticBillDishes();
            // Replaces the total that StatisticBillDishes just wrote with the bill's stored
            // oriTotalCost; the Tag and the second screen keep the computed values.
            lbCurrentTotalCost.Text = norralinBillTemp.oriTotalCost.ToString("0.##");

            // Lets pending paint and input messages run, so the rebuilt panels draw before the
            // method returns.
            Application.DoEvents();
        }

        /// <summary>
        /// 解挂账单，并填充到账单区域
        /// </summary>
        /// <param name="billId"></param>
        public void FillJieGuaBillInfo(string billId)
        {
            #region 解挂账单，并填充到账单区域
            // A resumed bill starts with an empty delivery record.
            norralinBillDelivery = new NorralinBillDelivery();
            this.ClearBillDishes();

            // After reloading, every row gets a new bdId in the loop below, so the resumed rows
            // are new rows and not the stored ones.
            norralinBillDishesList = NorralinBillDishes_BLL.Instance().GetBillDishesList(billId, false);
            // Maps the old bdId of each 套餐菜单 row to its new id, so that child rows can be
            // re-linked to their parent.
            Hashtable htParentDishId = new Hashtable();
            //预点免费送优惠
            Hashtable alDishInfos = new Hashtable();


            string newBdId = "";
            string[] forArrInfo;
            int countCurrent;
            string estimateBranch;
            bool giveDiv;
            bool isChange = false;
            int oriNum;
            // alDishInfos maps a dishId to four fields separated by the character with code 3: the
            // "TRUE"/"FALSE" estimate flag, estimateBranch, the total quantity ordered so far, and
            // the available amount.
            foreach (NorralinBillDishes norralinBillDish in norralinBillDishesList)
            {
                // The new id is generated first but assigned last, because the old bdId is still
                // needed as the parent key and for matching.
                newBdId = Lanvetro8Config.GetGuid();

                #region 预点免费送
                // Estimate tracking applies only to non-weighed rows, and only when the estimate
                // setting's setInformation is "1".
                if (norralinBillDish.isWeigh == false)
                {
                    if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                    {
                        if (alDishInfos.ContainsKey(norralinBillDish.dishId))
                        {
                            // A repeated dish takes its flag from the first entry. When that flag
                            // is "TRUE", its quantity is added to the running total; for example,
                            // rows of 2 and 3 give "5".
                            norralinBillDish.isEstimate = (alDishInfos[norralinBillDish.dishId].ToString().Split(Convert.ToChar(3))[0] ?? "") == "TRUE";
                            forArrInfo = alDishInfos[norralinBillDish.dishId].ToString().Split(Convert.ToChar(3));
                            if ((forArrInfo[0] ?? "") == "TRUE")
                            {
                                // "F0" rounds the quantity to a whole number before int.Parse.
                                countCurrent = int.Parse(norralinBillDish.unitNum.ToString("F0")) + int.Parse(forArrInfo[2] ?? "");
                                alDishInfos[norralinBillDish.dishId] = norralinBillDish.isEstimate.ToString().ToUpper() + Convert.ToChar(3)
                                                        + forArrInfo[1].ToString() + Convert.ToChar(3)
                                                        + countCurrent.ToString("F0") + Convert.ToChar(3) + forArrInfo[3].ToString();
                            }
                        }
                        else
                        {
                            estimateBranch = "";
                            giveDiv = false;
                            // The first time a dish appears, its available amount, branch text and
                            // flag are fetched; branch and flag come back through the ref
                            // parameters.
                            oriNum = CmDishKey_BLL.Instance().GetEstimateAmount(norralinBillDish.dishId, ref estimateBranch, ref giveDiv);

                            norralinBillDish.isEstimate = giveDiv;
                            alDishInfos.Add(norralinBillDish.dishId, norralinBillDish.isEstimate.ToString().ToUpper() + Convert.ToChar(3)
                                                        + estimateBranch + Convert.ToChar(3)
                                                        + norralinBillDish.unitNum.ToString("F0") + Convert.ToChar(3) + oriNum);
                        }
                    }
                }
                #endregion

                #region 套餐菜单对应的bdid处理
                // Re-linking depends on order: a child is re-pointed only if its parent row came
                // earlier in the list, otherwise it keeps the old parentBdId.
                if (norralinBillDish.dishSetDiv == (int)NorralinBillDishes.DishSetDivType.套餐菜单)
                {
                    htParentDishId.Add(norralinBillDish.bdId, newBdId);
                }
                else if (norralinBillDish.dishSetDiv == (int)NorralinBillDishes.DishSetDivType.套餐子产品)
                {
                    if (htParentDishId.Contains(norralinBillDish.parentBdId))
                    {
                        norralinBillDish.parentBdId = htParentDishId[norralinBillDish.parentBdId].ToString();
                    }
                }
                #endregion

                #region 重置备注菜
                if ((norralinBillDish.isHasRemarkDish ?? "") == "1" && norralinBillDish.remarkDishList != null)
                {
                    foreach (NorralinBillDishes remarkDish in norralinBillDish.remarkDishList)
                    {
                        // Remark dishes also get fresh ids, in line with their owner row.
                        remarkDish.bdId = Lanvetro8Config.GetGuid();
                    }
                }
                #endregion
                // The row's own id is replaced only after its old value has been used as the
                // parent key above.
                norralinBillDish.bdId = newBdId;
            }

            //预点免费送优惠
            isChange = false;
            ArrayList alDishTemp = new ArrayList();
            // Second pass over each tracked dish whose flag is "TRUE". For example, 5 ordered
            // against 3 available shows a "max 3" message.
            foreach (DictionaryEntry de in alDishInfos)
            {
                string tempStr = de.Value.ToString();
                forArrInfo = tempStr.Split(Convert.ToChar(3));
                if ((forArrInfo[0] ?? "") == "TRUE")
                {
                    countCurrent = int.Parse(forArrInfo[2] ?? "");
                    oriNum = int.Parse(forArrInfo[3] ?? "");
                    if (countCurrent > oriNum)
                    {
                        string msg = string.Format("{0}份数不足，最多只能购买{1}份！", forArrInfo[1] ?? "", oriNum.ToString());
                        BasicClass.Instance().MsgBox(msg);
                    }

                    alDishTemp = new ArrayList();
                    // Passes the total quantity for the dish. alDishTemp is refilled by the call,
                    // and if it contains the Tag of the currently selected dish group button, the
                    // key list is redrawn once after the loop.
                    CmDishKey_BLL.Instance().ChangeDishEstimateAmount(countCurrent, de.Key.ToString(), ref alDishTemp);
                    if (alDishTemp.Contains((selDishGroupBtn?.Tag ?? "") + ""))
                    {
                        isChange = true;
                    }
                }
            }

            if (isChange)
            {
                RefreshDishKeyList();
            }

            NorralinBill norralinBill = NorralinBill_BLL.Instance().GetBill(billId);

            // billType is rebuilt from the stored int through its string name, and SetBillType
            // then applies the buttons and layout for that type.
            billType = (EnumClass.BillType)Enum.Parse(typeof(EnumClass.BillType), norralinBill.billType.ToString());
            SetBillType();
            lbCallNum.Text = norralinBill.number;
            billTiming = norralinBill.timing;

            btnBillRemark.Text = norralinBill.remarkNameArray;
            btnBillRemark.Tag = norralinBill.remarkIdArray;
            btnBillRemark.AccessibleDescription = norralinBill.remarkNameArray;

            FillSecondScreenRemark(norralinBill.remarkNameArray ?? "");

            selBillDishItem = null;
            currentDishListPage = 1;
            GetDishListPage();

            DisplayDishList();
            FillSecondScreenData();
            StatisticBillDishes();

            // The suspended record is deleted only after everything has been loaded; the
            // suspended-bill counter is decremented only when the delete reports success.
            if (CheckOut_Bll.Instance().DelGuaDan(billId))
            {
                RefreshGuaDanCount(-1);
            }

            Application.DoEvents();
            #endregion
        }

        /// <summary>
        /// Rebuilds the member labels: the mobile number (if any) followed by points, and a balance
        /// of currentBalance minus frozenAmount; for example, 100 - 20.5 shows "￥79.5".
        /// </summary>
        public void ChangeMemberInfo()
        {
            lbMemberMobile.Text = "";
            if (!string.IsNullOrEmpty(this.reciveMemberInfo.mobile))
            {
                string strMobile = this.reciveMemberInfo.mobile ?? "";
                lbMemberMobile.Text = strMobile + "   ";
            }
            lbMemberMobile.Text += "积分：" + this.reciveMemberInfo.currentIntegral;

            lbMemberBalance.Size = new System.Drawing.Size(80, 20);
            lbMemberBalance.Text = "￥" + (Convert.ToDecimal(this.reciveMemberInfo.currentBalance) - Convert.ToDecimal(this.reciveMemberInfo.frozenAmount)).ToString("0.##");
        }

        /// <summary>
        /// First undoes the highlight of the current right-side mode (SelBill, JieGua or Member),
        /// then takes the new mode from billType. isChange is set only when leaving SelBill, whose
        /// ClearBillAll call empties the bill, so the second screen is reset at the end.
        /// </summary>
        private void SetBillType()
        {
            bool isChange = false;
            if (rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.SelBill)
            {
                this.btnSelBill.BackColor = this.defaultBackColor;
                this.btnSelBill.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                this.btnSelBill.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
                if (deliveryInfoControl.Visible)
                {
                    deliveryInfoControl.Visible = false;
                    pnlBill.Location = new Point(0, 31);
                    pnlBottom1.Location = new Point(0, this.Height - 368);
                }
                this.ClearBillAll(false);
                isChange = true;
            }

            if (rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.JieGua)
            {
                this.lbGuaDanCount.BackColor = this.defaultBackColor;
                this.btnJieGua.BackColor = this.defaultBackColor;
                this.btnJieGua.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                this.btnJieGua.FlatAppearance.MouseOverBackColor = this.defaultBackColor;

                this.jieGuaBill.Visible = false;
                this.pnlTemp1.Visible = false;
                this.btnCheckOut.Visible = true;
            }

            if (rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Member)
            {
                this.btnMember.BackColor = this.defaultBackColor;
                this.btnMember.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                this.btnMember.FlatAppearance.MouseOverBackColor = this.defaultBackColor;

                myFrmMember.Visible = false;
                this.btnCheckOut.Visible = true;
                this.pnlTemp1.Visible = false;
                // Member info is taken back from the member form only when both sides hold the
                // same mbId. A cardStatus of "2" keeps the member on display; any other status
                // drops the member and the call log.
                if (this.reciveMemberInfo != null && myFrmMember.reciveMemberInfo != null)
                {
                    if (this.reciveMemberInfo.mbId == myFrmMember.reciveMemberInfo.mbId)
                    {
                        if (myFrmMember.reciveMemberInfo.cardStatus == 2.ToString())
                        {
                            this.reciveMemberInfo = myFrmMember.reciveMemberInfo;
                            pnlMember.Visible = true;
                            pnlMember.BringToFront();

                            if (string.IsNullOrEmpty(this.reciveMemberInfo.name))
                            {
                                this.lbMemberName.Text = "无姓名";
                            }
                            else
                            {
                                this.lbMemberName.Text = CharClass.GetChar(this.reciveMemberInfo.name, 8, "");
                            }

                            lbMemberMobile.Text = "";
                            if (!string.IsNullOrEmpty(this.reciveMemberInfo.mobile))
                            {
                                string strMobile = this.reciveMemberInfo.mobile ?? "";
                                lbMemberMobile.Text = strMobile + "   ";
                            }
                            lbMemberMobile.Text += "积分：" + this.reciveMemberInfo.currentIntegral;

                            lbMemberBalance.Size = new System.Drawing.Size(80, 20);
                            lbMemberBalance.Text = "￥" + (Convert.ToDecimal(this.reciveMemberInfo.currentBalance) - Convert.ToDecimal(this.reciveMemberInfo.frozenAmount)).ToString("0.##");

                            if ((this.reciveMemberInfo.isPhysicalCard ?? "") != "1")
                            {
                                label10.Text = "卡号：暂无实体卡";
                            }
                            else
                            {
                                label10.Text = "卡号：" + this.reciveMemberInfo.cardNo;
                            }
                        }
                        else
                        {
                            this.norralinCallLog = new NorralinCallLog();
                            reciveMemberInfo = null;
                            pnlMember.Visible = false;
                        }
                    }
                }
            }

            // Each bill type highlights its own button and resets the other two. Delivery also
            // shows btnOrder, hides btnEstimate and blanks the text of the return button. A
            // billType outside these three leaves rigthKeyStatus unchanged.
            switch (this.billType)
            {
                case EnumClass.BillType.Eat:
                    this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.Eat;
                    this.btnOrder.Visible = false;
                    this.btnReturnDish.Text = "退品";
                    this.btnEstimate.Visible = true;
                    this.btnEat.BackColor = this.selectedBackColor;
                    this.btnEat.FlatAppearance.MouseDownBackColor = this.selectedBackColor;
                    this.btnEat.FlatAppearance.MouseOverBackColor = this.selectedBackColor;
                    this.btnPack.BackColor = this.defaultBackColor;
                    this.btnPack.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                    this.btnPack.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
                    this.btnDelivery.BackColor = this.defaultBackColor;
                    this.btnDelivery.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                    this.btnDelivery.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
                    this.tbCode.Focus();
                    break;

                case EnumClass.BillType.Pack:
                    this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.Pack;
                    this.btnOrder.Visible = false;
                    this.btnReturnDish.Text = "退品";
                    this.btnEstimate.Visible = true;
                    this.btnEat.BackColor = this.defaultBackColor;
                    this.btnEat.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                    this.btnEat.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
                    this.btnPack.BackColor = this.selectedBackColor;
                    this.btnPack.FlatAppearance.MouseDownBackColor = this.selectedBackColor;
                    this.btnPack.FlatAppearance.MouseOverBackColor = this.selectedBackColor;
                    this.btnDelivery.BackColor = this.defaultBackColor;
                    this.btnDelivery.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                    this.btnDelivery.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
                    this.tbCode.Focus();
                    break;

                case EnumClass.BillType.Delivery:
                    this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.Delivery;
                    this.btnOrder.Visible = true;
                    this.btnReturnDish.Text = "";
                    this.btnEstimate.Visible = false;
                    this.btnEat.BackColor = this.defaultBackColor;
                    this.btnEat.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                    this.btnEat.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
                    this.btnPack.BackColor = this.defaultBackColor;
                    this.btnPack.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
                    this.btnPack.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
                    this.btnDelivery.BackColor = this.selectedBackColor;
                    this.btnDelivery.FlatAppearance.MouseDownBackColor = this.selectedBackColor;
                    this.btnDelivery.FlatAppearance.MouseOverBackColor = this.selectedBackColor;
                    this.tbCode.Focus();
                    break;
            }
            SetCallTelImage();
            DisplayDish();

            if (isChange)
            {
                FillSecondScreenData();
                FillSecondScreenRemark("");
                FillSecondScreenPayInfo(lbCurrentTotalCost.Text, "0", "0");
            }
        }

        /// <summary>
        /// 单位数量的修改
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A text check for blank or zero-looking input; entries such as "0.000" pass here but
            // are caught after parsing below.
            if (lbDishCout.Text.Trim() == "" || lbDishCout.Text.Trim() == "0" || lbDishCout.Text.Trim() == "0." || lbDishCout.Text.Trim() == "0.0" || lbDishCout.Text.Trim() == "0.00")
                return;
            if (selBillDishItem != null)
            {
                if (selBillDishItem.norralinBillDish.dishSatus == (int)NorralinBillDishes.DishSetStatusType.呼出赠菜)
                {
                    lbDishCout.Text = "";
                    BasicClass.Instance().ErrorBox("赠品不允许修改数量！");
                }
                else if (selBillDishItem.norralinBillDish.dishSetDiv == (int)NorralinBillDishes.DishSetDivType.套餐子产品)
                {
                    lbDishCout.Text = "";
                    BasicClass.Instance().ErrorBox("套餐子产品不允许修改数量！");
                }
                else
                {
                    //获取新单位数量，如果为称重，输入的是0，还原成1.如果非称重，截取小数点整数
                    decimal newUnitNum = 0;

                    // A failed parse leaves 0, which returns at the zero check.
                    decimal.TryParse(lbDishCout.Text.Trim(), out newUnitNum);

                    //0数量时过滤
                    if (newUnitNum == 0)
                    {
                        return;
                    }


                    // Non-weighed quantities are cut at the dot, so "2.7" becomes 2. Input such as
                    // "0.5" becomes 0 and is then raised to 1.
                    if (!selBillDishItem.norralinBillDish.isWeigh)
                    {
                        if (newUnitNum.ToString().IndexOf(".") > -1)
                        {
                            newUnitNum = decimal.Parse(newUnitNum.ToString().Substring(0, newUnitNum.ToString().IndexOf(".")));
                        }
                    }
                    if (newUnitNum == 0)
                    {
                        newUnitNum = 1;
                    }

                    // Returned rows keep negative quantities, so entering 2 on an 已退单 row stores
                    // -2. The no-change check below compares after this sign flip.
                    if (selBillDishItem.norralinBillDish.dishSatus == (int)NorralinBillDishes.DishSetStatusType.已退单)
                    {
                        newUnitNum = newUnitNum * -1;
                    }
                    decimal oriUnitNum = selBillDishItem.norralinBillDish.unitNum;

                    //如果前后数量没有变化则直接返回
                    if (newUnitNum - oriUnitNum == 0)
                    {
                        return;
                    }

                    if (selBillDishItem.norralinBillDish.isEstimate)
                    {
                        string estimateBranch = "";
                        bool giveDiv = false;
                        // The limit is the amount still available plus what this row already
                        // holds; with 3 available and 2 held, up to 5 is allowed, and entering 6
                        // is refused with a message showing 5.
                        int oriNum = CmDishKey_BLL.Instance().GetEstimateAmount(selBillDishItem.norralinBillDish.dishId, ref estimateBranch, ref giveDiv);
                        if (oriNum + oriUnitNum < newUnitNum)
                        {
                            string errMsg = string.Format("{0}份数不足，最多只能购买{1}份！", selBillDishItem.norralinBillDish.dishName, (oriNum + oriUnitNum).ToString("F0"));
                            BasicClass.Instance().ErrorBox(errMsg);
                            return;
                        }
                        // Only the difference is passed, for example +2 when going from 2 to 4.
                        ChangeDishEstimateAmount(newUnitNum - oriUnitNum, selBillDishItem.norralinBillDish.dishId, null);
                    }

                    selBillDishItem.norralinBillDish.unitNum = newUnitNum; //计算单菜品菜单计价
                    selBillDishItem.DishUnitNum = selBillDishItem.norralinBillDish.unitNum.ToString("0.###");
                    // Totals are the quantity times the unit price, rounded to 2 decimals.
                    selBillDishItem.norralinBillDish.baseTotalCost = Math.Round((selBillDishItem.norralinBillDish.unitNum) * (selBillDishItem.norralinBillDish.baseUnitPrice), 2);
                    selBillDishItem.norralinBillDish.currentTotalCost = Math.Round((selBillDishItem.norralinBillDish.unitNum) * (selBillDishItem.norralinBillDish.currentUnitPrice), 2);

                    //备注菜按比例改变数量
                    if (selBillDishItem.norralinBillDish.isHasRemarkDish == "1"
                        && !selBillDishItem.norralinBillDish.isWeigh)
                    {
                        //备注菜价格总和
                        decimal totalRemarkDishPirce = 0;
                        //备注菜价合计
                        foreach (NorralinBillDishes remarkBillDish in selBillDishItem.norralinBillDish.remarkDishList)
                        {
                            // Remark dishes are scaled by new/old; a remark quantity of 2 on a row
                            // going from 1 to 3 becomes 6. The row's remarkDishTotalPrice is then
                            // rebuilt from their current totals.
                            remarkBillDish.unitNum = remarkBillDish.unitNum / oriUnitNum * newUnitNum;
                            remarkBillDish.baseTotalCost = Math.Round((remarkBillDish.unitNum) * (remarkBillDish.baseUnitPrice), 2);
                            remarkBillDish.currentTotalCost = Math.Round((remarkBillDish.unitNum) * (remarkBillDish.currentUnitPrice), 2);
                            totalRemarkDishPirce += remarkBillDish.currentTotalCost;
                        }
                        selBillDishItem.norralinBillDish.remarkDishTotalPrice = totalRemarkDishPirce;
                    }


                    //修改套菜
                    if (selBillDishItem.norralinBillDish.dishSetDiv == (int)NorralinBillDishes.DishSetDivType.套餐菜单)
                    {
                        // Children are found by a parentBdId equal to this row's bdId and scaled
                        // by the same ratio; a child of 2 under a parent going from 1 to 2 becomes
                        // 4, and its estimate changes by +2.
                        string bdId = selBillDishItem.norralinBillDish.bdId;
                        foreach (NorralinBillDishes norralinBillDish in norralinBillDishesList)
                        {
                            if (norralinBillDish.parentBdId == bdId
                                && norralinBillDish.dishSetDiv == (int)NorralinBillDishes.DishSetDivType.套餐子产品)
                            {
                                if (norralinBillDish.isEstimate)
                                {
                                    ChangeDishEstimateAmount(norralinBillDish.unitNum / oriUnitNum * newUnitNum - norralinBillDish.unitNum, norralinBillDish.dishId, null);
                                }
                                norralinBillDish.unitNum = norralinBillDish.unitNum / oriUnitNum * newUnitNum;
                                norralinBillDish.baseTotalCost = Math.Round(norralinBillDish.baseUnitPrice * norralinBillDish.unitNum, 2);
                                if (norralinBillDish.isHasRemarkDish == "1")
                                {
                                    //备注菜价格总和
                                    decimal totalRemarkDishPirce = 0;
                                    //备注菜价合计
                                    foreach (NorralinBillDishes remarkBillDish in norralinBillDish.remarkDishList)
                                    {
                                        remarkBillDish.unitNum = remarkBillDish.unitNum / oriUnitNum * newUnitNum;
                                        remarkBillDish.baseTotalCost = Math.Round((remarkBillDish.unitNum) * (remarkBillDish.baseUnitPrice), 2);
                                        remarkBillDish.currentTotalCost = Math.Round((remarkBillDish.unitNum) * (remarkBillDish.currentUnitPrice), 2);
                                        totalRemarkDishPirce += remarkBillDish.currentTotalCost;
                                    }
                                    norralinBillDish.remarkDishTotalPrice = totalRemarkDishPirce;
                                }
                            }
                        }
                        // Totals are recomputed here because the children's totals changed.
                        StatisticBillDishes();
                        lbDishCout.Text = "";
                    }

                    //增加或修改赠菜时处理
                    if (newUnitNum >= 0)
                    {
                        // Non-negative quantities go through the give-dish update with operation
                        // type 2 and a list refresh. Negative quantities, meaning returned rows,
                        // only recompute the totals and clear the keypad.
                        this.FillGiveDishInfo(selBillDishItem.norralinBillDish, 2, true);
                    }
                    else
                    {
                        StatisticBillDishes();
                        lbDishCout.Text = "";
                    }
                    FillSecondScreenData();
                }
            }
        }

        /// <summary>
        /// 修改赠品时改变对应赠品信息
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="operationType"></param>
        /// <param name="isRefreshDishList"></param>
        public void FillGiveDishInfo(NorralinBillDishes billDish, int operationType, bool isRefreshDishList)
        {
            // Copies the give-dish fields of the row into a GiveDish and hands it to AddGiveDish
            // together with the row's current quantity.
            GiveDish gd = new GiveDish();
            gd.bdId = billDish.bdId;
            gd.consumeNum = billDish.consumeNum;
            gd.giveDishDaId = billDish.giveDishDaId;
            gd.giveDishId = billDish.giveDishId;
            gd.giveNum = billDish.giveNum;
            gd.dishSetDiv = billDish.dishSetDiv;
            gd.isGiveDish = billDish.isGiveDish;
            AddGiveDish(gd, billDish.unitNum, operationType, isRefreshDishList);
        }

        /// <summary>
        /// 呼出数量
        /// </summary>
        private void btnCallNum_Click(object sender, EventArgs e)
        {
            // Only the whole part of the keypad entry becomes the call number, so "12.5" gives
            // "12". The keypad is then cleared.
            int dotIndex = lbDishCout.Text.IndexOf(".");
            if (dotIndex > -1)
            {
                lbCallNum.Text = lbDishCout.Text.Substring(0, dotIndex);
            }
            else
            {
                lbCallNum.Text = lbDishCout.Text;
            }
            lbDishCout.Text = "";
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            // Decimals are allowed only when the selected row is weighed; with no selection, input
            // is treated as whole numbers.
            bool isDecimal = false;
            if (selBillDishItem != null)
            {
                isDecimal = selBillDishItem.norralinBillDish.isWeigh;
            }
            MyButton btn = (MyButton)sender;
            //不可输入小数
            if (!isDecimal)
            {
                // For whole numbers, a leading "0" and any "." are rejected.
                if ((string.IsNullOrEmpty(lbDishCout.Text) && btn.Tag.ToString() == "0") || btn.Tag.ToString() == ".")
                {
                    return;
                }
            }
            else
            {
                // For weighed rows, a leading "." is rejected.
                if (string.IsNullOrEmpty(lbDishCout.Text) && btn.Tag.ToString() == ".")
                {
                    return;
                }
            }

            // Only one dot is allowed, and at most three digits after it; "1.250" accepts no
            // further digit.
            if (isDecimal && lbDishCout.Text.IndexOf(".") > -1 && btn.Tag.ToString() == ".")
                return;
            if (isDecimal && lbDishCout.Text.IndexOf(".") > -1)
            {
                if (lbDishCout.Text.Substring(lbDishCout.Text.IndexOf(".") + 1).Length == 3)
                {
                    return;
                }
            }

            // Entries are capped at 7 characters, such as "123.456" or "9999999".
            if ((lbDishCout.Text + btn.Tag).Length > 7)
            {
                return;
            }

            lbDishCout.Text += btn.Tag;
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            lbDishCout.Text = "";
        }

        /// <summary>
        /// 定时刷新
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the clock to the minute. TopMost is switched off on the first tick where it is
            // set.
            lbCurrentTime.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            if (TopMost)
            {
                TopMost = false;
            }
        }

    }
}
