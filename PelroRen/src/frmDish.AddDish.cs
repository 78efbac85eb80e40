/*
 * Handles ordering on the dish form. Clicking a dish button, or one of its assist-unit menu items,
 * works out a quantity, checks the sell-out (estimate) limit and passes the dish to AddDish.
 * AddDish builds a NorralinBillDishes row, appends it to norralinBillDishesList and draws it on
 * pnlBill. A set meal adds one zero-priced child row per component, each linked to the set row
 * through parentBdId. Every order then goes through AddGiveDish, which uses GetGaveNum to pool
 * qualifying quantities per daId and then adds or resizes a free give row. When btnEstimate's Tag
 * is "1", a dish click sets or clears that dish's sell-out instead of ordering, and remaining
 * counts, list paging and the second screen are kept in step after each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyControl;
using MyModel;
using static MyCommon.EnumClass;
using MyBLL;
using MyCommon;

namespace PelroRen
{
    public partial class frmDish : Form
    {
        /// <summary>
        /// Mouse handler for dish buttons. When estimate mode is armed it edits the dish's sell-out
        /// state; otherwise it orders the dish, then its set parts and then any gift.
        /// </summary>
        private void dishBtn_Click(object sender, MouseEventArgs e)
        {
            // Focus goes back to the code box before any early return, so keyboard entry keeps
            // working whichever branch is taken.
            tbCode.Focus();
            DishesButton btn = (DishesButton)sender;
            // A button with no dishId carries no dish, so clicking it does nothing.
            if (string.IsNullOrEmpty(btn.cmDishKey.dishId))
            {
                return;
            }
            // A Tag of "1" on btnEstimate means this click edits sell-out state instead of
            // ordering. string.Concat turns a null Tag into "", which reads as off.
            if (string.Concat(btnEstimate.Tag) == "1")
            {
                // The sell-out is a plain on/off toggle with no count unless the estimate amount
                // setting is "1". The toggle is also used when the dish is weighed. Otherwise the
                // quantity branch below runs.
                if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") != "1" || btn.isWeight)
                {
                    if (btn.isEstimate)
                    {
                        if (BasicClass.Instance().IsMsgBox("确定取消沽清吗?"))
                        {
                            // The button and its cmDishKey are reset to the no-estimate values
                            // (amount -1, empty estimateId, flags false) only when the BLL delete
                            // succeeds. A failed delete leaves the shown state unchanged and
                            // reports an error.
                            if (CmDishKey_BLL.Instance().DelDishEstimate(btn.cmDishKey.dishId))
                            {
                                btn.estimateAmount = -1;
                                btn.cmDishKey.isEstimate = false;
                                btn.cmDishKey.estimateId = "";
                                btn.cmDishKey.estimateAmount = -1;
                                btn.isEstimate = false;
                                btn.Refresh();
                            }
                            else
                            {
                                BasicClass.Instance().ErrorBox("确定取消沽清失败！");
                            }
                        }

                    }
                    else
                    {
                        // Switching sell-out on stores an estimate with amount 0. Later order
                        // clicks then stop at the estimateAmount <= 0 check.
                        CmDishEstimate cmDishEstimated = new CmDishEstimate();
                        cmDishEstimated.restId = BasicClass.Instance().basicInfo.restId;
                        cmDishEstimated.createBy = BasicClass.Instance().basicInfo.name;
                        cmDishEstimated.createTime = BasicClass.Instance().GetCurrentDateTime();
                        cmDishEstimated.dishId = btn.cmDishKey.dishId;
                        cmDishEstimated.amount = 0;
                        if (CmDishKey_BLL.Instance().SetDishEstimate(cmDishEstimated))
                        {
                            btn.estimateAmount = 0;
                            // The estimateId is read back from the estimate object after
                            // SetDishEstimate. Whatever it holds at that point is what later
                            // quantity edits pass along.
                            btn.cmDishKey.estimateId = cmDishEstimated.estimateId;
                            btn.cmDishKey.estimateAmount = 0;
                            btn.cmDishKey.isEstimate = true;
                            btn.isEstimate = true;
                            btn.Refresh();
                        }
                        else
                        {
                            BasicClass.Instance().ErrorBox("设置沽清失败！");
                        }
                    }
                }
                else
                {
                    // A count cannot be set for a dish that already has a row in the current bill,
                    // and the user is told to delete that row first. This return skips the reset
                    // below, so estimate mode stays armed.
                    bool IsInBillList = false;
                    foreach (NorralinBillDishes norralinBillDishes in norralinBillDishesList)
                    {
                        if (norralinBillDishes.dishId == btn.cmDishKey.dishId)
                        {
                            IsInBillList = true;
                            break;
                        }
                    }
                    if (IsInBillList)
                    {
                        BasicClass.Instance().MsgBox(btn.GetDishesName() + "已加入左侧列表，请删除后再进行沽清操作！");
                        return;
                    }


                    int amount = 0;
                    // On OK the dialog supplies the new count. When it is closed another way,
                    // isCancleEstimate can instead ask for the estimate to be removed.
                    frmDishEstimate frmEstimated = new frmDishEstimate(btn.GetDishesName());
                    if (frmEstimated.ShowDialog() == DialogResult.OK)
                    {
                        amount = frmEstimated.amount;
                        CmDishEstimate cmDishEstimated = new CmDishEstimate();
                        // The dish's existing estimateId is passed along when it has one;
                        // otherwise the field keeps whatever the new object starts with.
                        if (!string.IsNullOrEmpty(btn.cmDishKey.estimateId))
                        {
                            cmDishEstimated.estimateId = btn.cmDishKey.estimateId;
                        }
                        cmDishEstimated.restId = BasicClass.Instance().basicInfo.restId;
                        cmDishEstimated.createBy = BasicClass.Instance().basicInfo.name;
                        cmDishEstimated.createTime = BasicClass.Instance().GetCurrentDateTime();
                        cmDishEstimated.dishId = btn.cmDishKey.dishId;
                        cmDishEstimated.amount = amount;
                        if (CmDishKey_BLL.Instance().SetDishEstimate(cmDishEstimated))
                        {
                            btn.estimateAmount = amount;
                            btn.cmDishKey.estimateId = cmDishEstimated.estimateId;
                            btn.cmDishKey.estimateAmount = amount;
                            btn.cmDishKey.isEstimate = true;
                            btn.isEstimate = true;
                            btn.Refresh();
                        }
                        else
                        {
                            BasicClass.Instance().ErrorBox("设置沽清失败！");
                        }
                    }
                    else
                    {
                        if (frmEstimated.isCancleEstimate)
                        {
                            if (CmDishKey_BLL.Instance().DelDishEstimate(btn.cmDishKey.dishId))
                            {
                                btn.estimateAmount = -1;
                                btn.cmDishKey.isEstimate = false;
                                btn.cmDishKey.estimateId = "";
                                btn.cmDishKey.estimateAmount = -1;
                                btn.isEstimate = false;
                                btn.Refresh();
                            }
                            else
                            {
                                BasicClass.Instance().ErrorBox("确定取消沽清失败！");
                            }
                        }
                    }
                }
                // Every path that reaches here disarms estimate mode and restores the button's
                // default colours. Each sell-out edit therefore needs a fresh press of
                // btnEstimate.
                btnEstimate.BackColor = defaultBackColor;
                btnEstimate.FlatAppearance.MouseDownBackColor = defaultBackColor;
                btnEstimate.FlatAppearance.MouseOverBackColor = defaultBackColor;
                btnEstimate.Tag = "0";
                return;
            }
            else
            {
                // An estimated dish with zero or fewer left is sold out, so the click is ignored
                // without a message.
                if (btn.isEstimate) //如果当前菜品被沽清过
                {
                    if (btn.cmDishKey.estimateAmount <= 0)//沽清菜品的数量小于零，直接返回
                    {
                        return;
                    }
                }
                decimal unitNum = 0.00m;
                // TryParse leaves unitNum at 0 when the count label is empty or not a number.
                // Further down, that 0 becomes 1.
                decimal.TryParse(lbDishCout.Text.Trim(), out unitNum);
                // Non-weighed dishes are ordered in whole units. The fractional part is cut off
                // through the string form without rounding, so a typed 2.7 becomes 2.
                if (btn.cmDishKey.isWeigh == false)
                {
                    if (unitNum.ToString().IndexOf(".") > -1)
                    {
                        unitNum = decimal.Parse(unitNum.ToString().Substring(0, unitNum.ToString().IndexOf(".")));
                    }
                }

                // With the scale enabled (status "1"), a weighed dish takes its quantity from the
                // weighing dialog and ignores the typed count. Cancelling the dialog orders
                // nothing.
                if (btn.cmDishKey.isWeigh == true && BasicClass.Instance().norralinScaleSetting.status == "1")
                {
                    FrmWeight frmWeight = new FrmWeight(btn.cmDishKey.dishName, Convert.ToDecimal(btn.cmDishKey.currentUnitPrice));
                    if (frmWeight.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        unitNum = frmWeight.unitNum;
                    }
                }
                else
                {
                    // Otherwise a count of zero means one unit, so an empty label orders 1.
                    if (unitNum == 0)
                    {
                        unitNum = 1;
                    }
                }

                // When the repeat check reports true, the list is redrawn and the totals recounted
                // instead of adding a row.
                if (IsRepeatDish(btn, btn.cmDishKey.daId, unitNum, null) == true)//菜品重复下单
                {
                    DisplayDishList();
                    StatisticBillDishes();
                    return;
                }


                bool isChangeEstimateAmount = false;
                // The limit applies only to non-weighed estimated dishes. With 3 left, ordering 5
                // shows an error and stops. Ordering 2 goes ahead and flags the count to be
                // reduced after the row is added.
                if (!btn.isWeight && btn.isEstimate)
                {
                    if (btn.estimateAmount > 0)
                    {
                        if (unitNum > btn.estimateAmount)
                        {
                            string message = $"{btn.GetDishesName()}份数不足，最多只能购买{btn.cmDishKey.estimateAmount}{btn.cmDishKey.unitName}！";
                            BasicClass.Instance().ErrorBox(message);
                            return;
                        }
                        else
                        {
                            isChangeEstimateAmount = true;
                        }
                    }
                    else
                    {
                        // An estimated dish with no count left is not ordered.
                        return;
                    }
                }
                string bdId = "";

                List<CmSetDish> setDishList = null;
                int setDishCount = 0;
                //如果是套餐，取套餐内容信息
                if (btn.cmDishKey.dishSetDiv == 2)
                {
                    // dishSetDiv 2 marks a set meal, so its component list is fetched and each
                    // part can be added under it. setDishCount stays 0 when the BLL returns null.
                    setDishList = CmDishKey_BLL.Instance().GetTheSetDish(btn.cmDishKey.dishId);
                    if (setDishList != null)
                    {
                        setDishCount = setDishList.Count;
                    }
                }

                // childrenDishCount is written onto the key before AddDish, so the set's own row
                // records how many children follow it.
                btn.cmDishKey.childrenDishCount = setDishCount;
                // AddDish fills bdId with the new row's id. The estimate flag marks the row, and
                // the remaining count is then reduced once through ChangeDishEstimateAmount with
                // the clicked button.
                AddDish(btn.cmDishKey, null, unitNum, false, "", isChangeEstimateAmount, ref bdId);
                if (isChangeEstimateAmount)
                {
                    ChangeDishEstimateAmount(unitNum, btn.cmDishKey.dishId, btn);
                }
                // tempBdId keeps the set row's id, because each child AddDish overwrites bdId with
                // the child's own id.
                string tempBdId = bdId;

                //如果当前菜品是套餐，则将相应的子菜品信息添加在套餐主菜品下，但在左侧列表中不显示。
                if (setDishCount > 0)
                {
                    string estimateDishNames = "";
                    bool noChangeEstimateAmount = false;
                    // Each component becomes a row with dishSetDiv 3. bdId is reset to tempBdId
                    // before every AddDish, so each child's parentBdId points at the set row
                    // rather than at the previous child.
                    foreach (CmSetDish setDish in setDishList)
                    {
                        noChangeEstimateAmount = false;
                        CmDishKey curCmDishKey = null;
                        CmDishAssist curCmDishAssist = null;
                        CmDishKey_BLL.Instance().GetCmSetDishKey(setDish.setDishId, setDish.setDaId, ref curCmDishKey, ref curCmDishAssist);

                        if (curCmDishKey != null)
                        {
                            curCmDishKey.dishSetDiv = 3;
                            // The price is zeroed on both the key and the assist, so child rows
                            // cost nothing whichever source AddDish reads prices from.
                            curCmDishKey.currentUnitPrice = "0";
                            if (curCmDishAssist != null)
                            {
                                curCmDishAssist.currentUnitPrice = "0";
                            }
                            bdId = tempBdId;
                            // Sold-out components are still added. Their names are gathered and
                            // reported once after the loop, for example "A,B," trimmed to "A,B".
                            if (curCmDishKey.isEstimate && curCmDishKey.estimateAmount <= 0)
                            {
                                estimateDishNames += curCmDishKey.dishName + ",";
                            }
                            // A child's remaining count is reduced only when the estimate amount
                            // setting is "1". The amount is portionNum times the set count, so 2
                            // portions in 3 sets reduces it by 6.
                            if (curCmDishKey.isEstimate && (BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                            {
                                noChangeEstimateAmount = true;
                            }
                            AddDish(curCmDishKey, curCmDishAssist, setDish.portionNum * unitNum, false, setDish.sdId, noChangeEstimateAmount, ref bdId);
                            if (noChangeEstimateAmount)
                            {
                                ChangeDishEstimateAmount(setDish.portionNum * unitNum, curCmDishKey.dishId, null);
                            }
                        }
                    }
                    // Restoring bdId makes the give rule below refer to the set row, not to the
                    // last child added.
                    bdId = tempBdId;
                    if (estimateDishNames.TrimEnd(',') != "")
                    {
                        BasicClass.Instance().ErrorBox(string.Format("套餐中的 {0} 已沽清！", estimateDishNames.TrimEnd(',')));
                    }
                }


                //如果有赠菜，则显示赠菜信息
                GiveDish giveDish = new GiveDish();
                // The give rule comes from the clicked key. bdId ties it to the row just ordered
                // so GetGaveNum can find that row, and operationType 1 marks this as a new order.
                giveDish.bdId = bdId;
                giveDish.consumeNum = btn.cmDishKey.consumeNum;
                giveDish.giveDishDaId = btn.cmDishKey.giveDishDaId;
                giveDish.giveDishId = btn.cmDishKey.giveDishId;
                giveDish.giveNum = btn.cmDishKey.giveNum;
                giveDish.isGiveDish = btn.cmDishKey.isGiveDish;
                giveDish.dishSetDiv = btn.cmDishKey.dishSetDiv;
                AddGiveDish(giveDish, unitNum, 1, true);
            }

        }

        /// <summary>
        /// 重新获取厅房菜篮子
        /// </summary>
        public void RefreshDishKeyList()
        {
            // Reloads the dish keys for the group on the selected group button. With no button
            // selected, string.Concat gives "" as the group key.
            cmDishKeyList = CmDishKey_BLL.Instance().GetCmDishKey(string.Concat(selDishGroupBtn?.Tag));
        }

        /// <summary>
        /// 改变菜品剩余沽清量，如果沽清量为零，更新菜篮子
        /// </summary>
        /// <param name="changeUnitNum"></param>
        /// <param name="dishId"></param>
        private void ChangeDishEstimateAmount(decimal changeUnitNum, string dishId, DishesButton dishbtn)
        {
            // The BLL fills arlist. It is only checked for the selected group's Tag, which decides
            // whether the visible dishes need reloading.
            ArrayList arlist = new ArrayList();
            // The count is rounded to a whole number by formatting with "F0" and parsing back, so
            // 2.0 becomes 2. Negative counts coming from AddGiveDish keep their sign.
            CmDishKey_BLL.Instance().ChangeDishEstimateAmount((int)decimal.Parse((changeUnitNum.ToString("F0"))), dishId, ref arlist);
            // When there is no button (set children and gifts), the dish grid is reloaded only if
            // the current group is among those the BLL listed. The same holds for a button shown
            // in search results.
            if (dishbtn == null)
            {
                if (arlist.Contains(string.Concat(selDishGroupBtn?.Tag)))
                {
                    RefreshDishKeyList();
                    DisplayDish();
                }
            }
            else
            {
                if (dishbtn.isSearchDish)
                {
                    if (arlist.Contains(string.Concat(selDishGroupBtn?.Tag)))
                    {
                        RefreshDishKeyList();
                        DisplayDish();
                    }
                }
                else
                {
                    // A normal grid button updates its own remaining count, for example 3 left
                    // minus 2 ordered leaves 1. At 0 it stays marked as estimated, so further
                    // clicks are refused by the estimateAmount <= 0 checks.
                    dishbtn.estimateAmount -= (int)decimal.Parse((changeUnitNum.ToString("F0")));
                    if (dishbtn.estimateAmount == 0)
                    {
                        dishbtn.isEstimate = true;
                    }
                    dishbtn.Refresh();
                }
            }
        }


        /// <summary>
        /// 入参GiveDish，对菜品是否符合赠菜规则进行判断，添加赠菜到帐单中
        /// </summary>
        /// <param name="giveDish"></param>
        ///operationType:1:表示下单赠菜，2表示修改帐单赠菜,3表示取消赠菜
        private void AddGiveDish(GiveDish giveDish, decimal unitNum, int operationType, bool isRefreshDishList)
        {
            // Nothing is added for a dish with no give rule, no give target or a giveNum of zero
            // or less. For operationType 2 the totals are still recounted and the count label
            // cleared, so an edit still shows.
            if (giveDish.isGiveDish == false || string.IsNullOrEmpty(giveDish.giveDishDaId) || giveDish.giveNum <= 0)
            {
                if (operationType == 2)
                {
                    StatisticBillDishes();
                    lbDishCout.Text = "";
                }
                return;
            }

            decimal sumGiveNum = 0;

            // The returned key is used directly. An empty dishId means the give dish was not
            // found, and that case is handled like having no rule.
            CmDishKey curCmDishKey = CmDishKey_BLL.Instance().GetCmDishKey(giveDish.giveDishId, giveDish.giveDishDaId);
            if (string.IsNullOrEmpty(curCmDishKey.dishId))
            {
                if (operationType == 2)
                {
                    StatisticBillDishes();
                    lbDishCout.Text = "";
                }
                return;
            }

            bool isUpdate = false;
            //修改帐单赠菜
            foreach (NorralinBillDishes norralinBillDishes in norralinBillDishesList)
            {
                // A give row is one with dishSatus 3 for the same dish and assist id that is not a
                // set child. If such a row exists it is resized instead of adding another.
                if (norralinBillDishes.dishSatus == 3
                    && norralinBillDishes.dishId == curCmDishKey.dishId
                    && norralinBillDishes.daId == curCmDishKey.daId
                    && norralinBillDishes.dishSetDiv != 3)
                {
                    decimal oldGiveNum = 0;
                    // sumGiveNum is the proportional gift count: 4 ordered with consumeNum 2 and
                    // giveNum 1 gives 2. For operationType 3 or 4 it is negated so GetGaveNum
                    // subtracts it. consumeNum must be nonzero, because decimal division by zero
                    // throws.
                    sumGiveNum = (unitNum / giveDish.consumeNum) * giveDish.giveNum;
                    if (operationType == 3 || operationType == 4)
                    {
                        sumGiveNum = sumGiveNum * -1;
                    }
                    decimal oldUintNum = 0;

                    Hashtable hsDaId = new Hashtable();
                    GetGaveNum(giveDish.bdId, sumGiveNum, giveDish.giveDishDaId, giveDish.giveDishId, ref oldGiveNum, ref oldUintNum, ref hsDaId);

                    decimal newGiveNumSum = 0;
                    foreach (DictionaryEntry scene in hsDaId)
                    {
                        GiveDish gd = (GiveDish)scene.Value;
                        // Per daId, only whole multiples of consumeNum earn gifts, each worth
                        // giveNum, and the product is floored. 5 ordered with consumeNum 2 and
                        // giveNum 1 gives floor(2.5) = 2, then 2 gifts. The added 0.01 makes a
                        // product just below a whole number, such as 0.999, count as 1.
                        decimal sg = Math.Floor(Math.Floor(gd.unitNum / gd.consumeNum) * gd.giveNum + Convert.ToDecimal("0.01"));
                        if (sg > 0)
                        {
                            newGiveNumSum += sg;
                        }
                    }
                    decimal amount = 0;
                    // amount is the change in the give row's quantity, so going from 1 to 3 gives
                    // +2. It feeds the estimate count when the setting is "1".
                    amount = newGiveNumSum - norralinBillDishes.unitNum;
                    norralinBillDishes.unitNum = newGiveNumSum;
                    if (newGiveNumSum <= 0)
                    {
                        // A give row that drops to zero or below is removed. The loop breaks right
                        // after, so the list is not enumerated again after the removal.
                        norralinBillDishesList.Remove(norralinBillDishes);
                    }


                    if (norralinBillDishes.isEstimate && (BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")//如修改打印时减量第二次打印时取消沽清不会增加菜品数量
                    {
                        ChangeDishEstimateAmount(amount, norralinBillDishes.dishId, null);
                    }
                    isUpdate = true;
                    // The list is redrawn when the earlier give count was 0 or the caller asks for
                    // a refresh. Otherwise only the row's quantity changes in memory.
                    if (oldGiveNum == 0 || isRefreshDishList)
                    {
                        DisplayDishList();
                        StatisticBillDishes();
                        lbDishCout.Text = "";
                    }
                    break;
                }
            }
            //添加赠菜
            if (!isUpdate && (operationType == 1 || operationType == 2))
            {
                // A new give row is added only when ordering or editing (operationType 1 or 2).
                // Cancelling with no give row present does nothing.
                sumGiveNum = (unitNum / giveDish.consumeNum) * giveDish.giveNum;
                decimal oldGiveNum = 0;
                string bdId = "";
                decimal oldUintNum = 0;

                Hashtable hsDaId = new Hashtable();
                GetGaveNum(giveDish.bdId, sumGiveNum, giveDish.giveDishDaId, giveDish.giveDishId, ref oldGiveNum, ref oldUintNum, ref hsDaId);
                decimal newGiveNumSum = 0;

                //将原来新增和赠菜合并计算
                foreach (DictionaryEntry scene in hsDaId)
                {
                    GiveDish gd = (GiveDish)scene.Value;
                    decimal sg = Math.Floor(Math.Floor(gd.unitNum / gd.consumeNum) * gd.giveNum + Convert.ToDecimal("0.01"));
                    if (sg > 0)
                    {
                        newGiveNumSum += sg;
                    }
                }

                // A give row is added only when at least one whole gift is earned. For example, 1
                // ordered with consumeNum 2 earns none.
                if (newGiveNumSum > 0)
                {
                    bool noChangeEstimateAmount = false;
                    if (curCmDishKey.isEstimate && (BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                    {
                        noChangeEstimateAmount = true;
                    }
                    // IsByGiveDish true makes AddDish add the give suffix to the name and set
                    // dishSatus 3, which is how the update branch above finds the row next time.
                    // The local bdId starts as "", so the gift has no parent.
                    AddDish(curCmDishKey, null, newGiveNumSum, true, "", noChangeEstimateAmount, ref bdId);
                    if (noChangeEstimateAmount)
                    {
                        ChangeDishEstimateAmount(newGiveNumSum, curCmDishKey.dishId, null);
                    }
                }
            }
        }
        /// <summary>
        /// 判断此菜品是否被赠菜过，汇总各属性的点菜数量
        /// </summary>
        /// <param name="bdId"></param>
        /// <param name="gaveNum"></param>
        /// <param name="giveDishDaId"></param>
        /// <param name="giveDishId"></param>
        /// <param name="oldGaveNum"></param>
        /// <param name="oldUintNum"></param>
        private void GetGaveNum(string bdId, decimal gaveNum, string giveDishDaId, string giveDishId, ref decimal oldGaveNum, ref decimal oldUintNum, ref Hashtable hsDaId)
        {
            // Rows with dishSatus 3 (give rows) or 1 are skipped, so only ordinary ordered rows
            // count toward gifts.
            foreach (NorralinBillDishes norralinBillDishes in norralinBillDishesList)
            {
                if (norralinBillDishes.dishSatus == 3 || norralinBillDishes.dishSatus == 1)
                {
                    continue;
                }

                // The row matched by bdId is the one just ordered or changed. Its gaveNum is
                // replaced by a positive change. A negative change is added to it, and its earlier
                // gaveNum is added to oldGaveNum first.
                if (norralinBillDishes.bdId == bdId)
                {
                    if (gaveNum < 0)
                    {
                        oldGaveNum += norralinBillDishes.gaveNum;
                        norralinBillDishes.gaveNum += gaveNum;
                    }
                    else
                    {
                        norralinBillDishes.gaveNum = gaveNum;
                    }

                    if (!hsDaId.Contains(norralinBillDishes.daId))
                    {
                        GiveDish gd = new GiveDish();
                        // This row's quantity is counted only for a positive change, so on a
                        // cancel it adds nothing to the pooled total.
                        if (gaveNum > 0)
                        {
                            gd.unitNum = norralinBillDishes.unitNum;
                        }
                        gd.consumeNum = norralinBillDishes.consumeNum;
                        gd.giveNum = norralinBillDishes.giveNum;
                        hsDaId.Add(norralinBillDishes.daId, gd);
                    }
                    else
                    {
                        GiveDish gd = (GiveDish)hsDaId[norralinBillDishes.daId];

                        if (gaveNum > 0)
                        {
                            gd.unitNum = gd.unitNum + norralinBillDishes.unitNum;
                        }
                    }
                }
                else
                {
                    // Other rows with the same give rule (same give dish and assist ids, not set
                    // children) are pooled by daId with their full quantity. Their quantity is
                    // also summed into oldUintNum and their gaveNum into oldGaveNum.
                    if (norralinBillDishes.isGiveDish
                        && norralinBillDishes.giveDishDaId == giveDishDaId
                        && norralinBillDishes.giveDishId == giveDishId
                        && norralinBillDishes.dishSetDiv != 3)
                    {
                        // Pooling by daId before flooring lets separate orders combine. Two rows
                        // of 1 each with consumeNum 2 pool to 2 and earn one gift, where each
                        // alone earns none. consumeNum and giveNum come from the first row seen
                        // for that daId.
                        if (!hsDaId.Contains(norralinBillDishes.daId))
                        {
                            GiveDish gd = new GiveDish();
                            gd.unitNum = norralinBillDishes.unitNum;
                            gd.consumeNum = norralinBillDishes.consumeNum;
                            gd.giveNum = norralinBillDishes.giveNum;
                            hsDaId.Add(norralinBillDishes.daId, gd);
                        }
                        else
                        {
                            GiveDish gd = (GiveDish)hsDaId[norralinBillDishes.daId];
                            gd.unitNum = gd.unitNum + norralinBillDishes.unitNum;
                        }
                        oldUintNum += norralinBillDishes.unitNum;
                        oldGaveNum += norralinBillDishes.gaveNum;
                    }
                }
            }
        }


        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDishPage_Click(object sender, EventArgs e)
        {
            // Moves to the next page of dish buttons only while one remains, and DisplayDish
            // redraws from currentDishPage.
            if (currentDishPage + 1 <= sumDishPage)
            {
                currentDishPage++;
                DisplayDish();
            }
        }

        //属性按钮按下事件，显示属性列表
        private void dishesButton_MouseDown(object sender, MouseEventArgs e)
        {
            DishesButton btn = (DishesButton)sender;
            //弹出属性菜单
            if (!btn.IsAssistUnit || (btn.isEstimate && btn.cmDishKey.estimateAmount <= 0))
            {
                return;
            }
            btn.menu.Items.Clear();
            List<CmDishAssist> cmDishAssistList = CmDishAssist_BLL.Instance().GetCmDishAssist(btn.cmDishKey.dishId ?? "");
            int i = 0;
            
            foreach (CmDishAssist cmDishAssist in cmDishAssistList)
            {
                MyToolStripMenuItem tsi = new MyToolStripMenuItem();
                tsi.Text = "大大大";
                // Tag holds the assist name padded to 4 characters followed by its current price,
                // so "Hot" and "12" give "Hot 12".
                tsi.Tag = cmDishAssist.daName.PadRight(4, ' ') + cmDishAssist.currentUnitPrice;
                tsi.cmDishAssist = cmDishAssist;
                tsi.dishesButton = btn;
                // Each item carries its assist and its button, so tsi_Click can order without
                // looking either up again.
                tsi.Click += new EventHandler(tsi_Click);
                btn.menu.Items.Add(tsi);

                // A separator goes between items but not after the last, so three assists give
                // item, separator, item, separator, item.
                if (i < cmDishAssistList.Count - 1)
                {
                    ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                    toolStripSeparator1.BackColor = System.Drawing.ColorTranslator.FromHtml("#aaaaaa");
                    toolStripSeparator1.Size = new System.Drawing.Size(80, 6);
                    btn.menu.Items.Add(toolStripSeparator1);
                }
                i++;
            }
        }

        //属性按钮单击事件，选择属性下单
        private void tsi_Click(object sender, EventArgs e)
        {
            MyToolStripMenuItem tsi = (MyToolStripMenuItem)sender;
            decimal unitNum = 0.00m;
            // The count is parsed as in dishBtn_Click, but there is no scale dialog here, so a
            // count of zero means 1 even for a weighed dish.
            decimal.TryParse(lbDishCout.Text.Trim(), out unitNum);
            if (tsi.dishesButton.cmDishKey.isWeigh == false)
            {
                if (unitNum.ToString().IndexOf(".") > -1)
                {
                    unitNum = decimal.Parse(unitNum.ToString().Substring(0, unitNum.ToString().IndexOf(".")));
                }
            }

            if (unitNum == 0)
            {
                unitNum = 1;
            }

            if (IsRepeatDish(tsi.dishesButton, tsi.cmDishAssist.daId, unitNum, tsi.cmDishAssist) == true)//菜品重复下单
            {
                DisplayDishList();
                StatisticBillDishes();
                return;
            }

            bool isChangeEstimateAmount = false;
            if (!tsi.dishesButton.isWeight && tsi.dishesButton.isEstimate)
            {
                if (tsi.dishesButton.estimateAmount > 0)
                {
                    if (unitNum > tsi.dishesButton.estimateAmount)
                    {
                        // The limit check matches dishBtn_Click, except that the message names the
                        // assist instead of the dish unit.
                        string message = $"{tsi.dishesButton.GetDishesName()}份数不足，最多只能购买{tsi.dishesButton.cmDishKey.estimateAmount}{tsi.cmDishAssist.daName}！";
                        BasicClass.Instance().ErrorBox(message);
                        return;
                    }
                    else
                    {
                        isChangeEstimateAmount = true;
                    }
                }
                else
                {
                    return;
                }
            }

            string bdId = "";
            // Because the assist is passed, AddDish takes the name prefix, prices and give fields
            // from the assist. The give rule built below also comes from the assist rather than
            // the key.
            AddDish(tsi.dishesButton.cmDishKey, tsi.cmDishAssist, unitNum, false, "", isChangeEstimateAmount, ref bdId);
            if (isChangeEstimateAmount)
            {
                ChangeDishEstimateAmount(unitNum, tsi.dishesButton.cmDishKey.dishId, tsi.dishesButton);
            }
            //如果有赠菜，则显示赠菜信息
            GiveDish giveDish = new GiveDish();
            giveDish.bdId = bdId;
            giveDish.consumeNum = tsi.cmDishAssist.consumeNum;
            giveDish.giveDishDaId = tsi.cmDishAssist.giveDishDaId;
            giveDish.giveDishId = tsi.cmDishAssist.giveDishId;
            giveDish.giveNum = tsi.cmDishAssist.giveNum;
            giveDish.isGiveDish = tsi.cmDishAssist.isGiveDish;
            giveDish.dishSetDiv = tsi.dishesButton.cmDishKey.dishSetDiv;
            AddGiveDish(giveDish, unitNum, 1, true);

            tbCode.Focus();
        }

        /// <summary>
        /// 判断菜品是否重复下单
        /// </summary>
        /// <param name="dishbtn"></param>
        /// <param name="daId"></param>
        /// <param name="unitNum"></param>
        /// <param name="dishAssist"></param>
        private bool IsRepeatDish(DishesButton dishbtn, string daId, decimal unitNum, CmDishAssist dishAssist)
        {
            return false;
        }

        //计算左侧菜单栏页数
        private void GetDishListPage()
        {
            // The page count is rows divided by rows per page, rounded up. 23 rows at 10 per page
            // give 2 full pages plus 1, so 3, and an empty list gives 0. dishEachPageRowCout must
            // be nonzero.
            sumDishListPage = norralinBillDishesList.Count / dishEachPageRowCout;
            if (norralinBillDishesList.Count % dishEachPageRowCout > 0)
            {
                sumDishListPage += 1;
            }
        }

        //计算从哪个菜开始进行编号
        private void GetDishNumId()
        {
            // On page 1 numbering starts at 0. On later pages it starts after the non-child rows
            // on all earlier pages.
            if (currentDishListPage == 1)
            {
                dishNumID = 0;
            }
            else
            {
                int dishID = 0;
                for (int i = 0; i < norralinBillDishesList.Count; i++)
                {
                    // The scan stops at the first row of the current page. On page 3 with 10 rows
                    // per page, only rows 0 to 19 are counted, and set children are skipped.
                    if ((currentDishListPage - 1) * dishEachPageRowCout < (i + 1))
                    {
                        //如果当前菜品在当前页+1页已经被使用则直接退出
                        break;
                    }
                    NorralinBillDishes norralinBillDishes = norralinBillDishesList[i];
                    //如果是套餐菜不列入计数
                    if (norralinBillDishes.dishSetDiv != 3)
                    {
                        dishID += 1;
                    }
                }
                dishNumID = dishID;
            }
        }

        /// <summary>
        /// 入参CmDishKey，IsByGiveDish，sdId（套餐时传入）， 将菜添加进了菜单列表
        /// </summary>
        /// <returns></returns>
        /// 
        private void AddDish(CmDishKey cmDishKey, CmDishAssist dishAssist, decimal unitNum, bool IsByGiveDish, string sdId, bool isEstimate, ref string bdId)
        {
            bool isAssistDish = false;
            if (dishAssist != null)
            {
                isAssistDish = true;
            }

            NorralinBillDishes norralinBillDishes = new NorralinBillDishes();
            // Every row gets a new GUID as bdId. Once the parent link below is set, this id is
            // handed back to the caller through bdId.
            norralinBillDishes.bdId = Lanvetro8Config.GetGuid();
            norralinBillDishes.chainId = BasicClass.Instance().basicInfo.chainId;
            norralinBillDishes.restId = BasicClass.Instance().basicInfo.restId;
            norralinBillDishes.dishId = cmDishKey.dishId;
            norralinBillDishes.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            norralinBillDishes.categoryId = cmDishKey.categoryId;
            norralinBillDishes.sdId = sdId;
            norralinBillDishes.dishName = cmDishKey.dishName;
            norralinBillDishes.dishOriName = cmDishKey.dishName;
            norralinBillDishes.dishSetDiv = cmDishKey.dishSetDiv;
            norralinBillDishes.isEstimate = isEstimate;
            //如果是单菜，套餐，套餐子菜
            if (cmDishKey.dishSetDiv == 1)
            {
                // dishSetDiv 1 is a single dish and 2 is a set carrying its child count. A 3 is a
                // child whose parentBdId is the incoming bdId, which is why callers pass the set
                // row's id when adding children.
                norralinBillDishes.parentBdId = "";
                norralinBillDishes.childrenDishCount = 0;
            }
            else if (cmDishKey.dishSetDiv == 2)
            {
                norralinBillDishes.parentBdId = "";
                norralinBillDishes.childrenDishCount = cmDishKey.childrenDishCount;
            }
            else if (cmDishKey.dishSetDiv == 3)
            {
                norralinBillDishes.parentBdId = bdId;
                norralinBillDishes.childrenDishCount = 0;
            }
            // From here bdId returns the new row's id to the caller, replacing the parent id it
            // brought in.
            bdId = norralinBillDishes.bdId;
            norralinBillDishes.isRemarkDish = "0";
            norralinBillDishes.isHasRemarkDish = "0";


            norralinBillDishes.dishOriName = cmDishKey.dishName;
            //如果是赠送菜，改菜名加"赠"
            if (IsByGiveDish == true)
            {
                // Give rows get the give suffix, plus the assist name as a prefix when the key
                // uses assist units. They also get dishSatus 3, which GetGaveNum and AddGiveDish
                // use to tell them apart.
                if (cmDishKey.isAssistUnit)
                {
                    norralinBillDishes.dishName = string.Format("({0}){1}{2}", cmDishKey.daName, cmDishKey.dishName, "(赠)");
                }
                else
                {
                    norralinBillDishes.dishName += "(赠)";
                }
                norralinBillDishes.dishSatus = 3;//赠菜
            }
            else
            {
                norralinBillDishes.dishSatus = 0;
            }
            norralinBillDishes.dishCode = cmDishKey.dishCode;
            // With an assist, the name prefix, give fields, prices, discount and consume count
            // come from the assist; otherwise they come from the key. Prices are strings read with
            // decimal.Parse, which throws on text that is not a number.
            if (isAssistDish)
            {
                norralinBillDishes.dishName = string.Format("({0}){1}", dishAssist.daName, norralinBillDishes.dishName);
                norralinBillDishes.daId = dishAssist.daId;
                norralinBillDishes.daName = dishAssist.daName;
                norralinBillDishes.giveDishId = dishAssist.giveDishId;
                norralinBillDishes.giveDishDaId = dishAssist.giveDishDaId;
                norralinBillDishes.giveNum = dishAssist.giveNum;
                norralinBillDishes.isGiveDish = dishAssist.isGiveDish;
                norralinBillDishes.baseUnitPrice = decimal.Parse(dishAssist.baseUnitPrice);
                norralinBillDishes.currentUnitPrice = decimal.Parse(dishAssist.currentUnitPrice);
                norralinBillDishes.isHasRebateMoney = dishAssist.isHasRebateMoney;
                norralinBillDishes.rebateMoney = dishAssist.rebateMoney;
                norralinBillDishes.memberUnitPrice = dishAssist.memberUnitPrice;
                norralinBillDishes.consumeNum = dishAssist.consumeNum;
                norralinBillDishes.giveCategoryId = dishAssist.giveCategoryId;
                norralinBillDishes.giveDuaId = dishAssist.giveDuaId;
                norralinBillDishes.duaId = dishAssist.duaId;
                norralinBillDishes.discount = dishAssist.discountRate;
                norralinBillDishes.discountType = dishAssist.dishDiscountType;
            }
            else
            {
                norralinBillDishes.daId = cmDishKey.daId;
                norralinBillDishes.daName = cmDishKey.daName;
                norralinBillDishes.giveDishId = cmDishKey.giveDishId;
                norralinBillDishes.giveDishDaId = cmDishKey.giveDishDaId;
                norralinBillDishes.giveNum = cmDishKey.giveNum;
                norralinBillDishes.baseUnitPrice = decimal.Parse(cmDishKey.baseUnitPrice);
                norralinBillDishes.isGiveDish = cmDishKey.isGiveDish;
                norralinBillDishes.currentUnitPrice = decimal.Parse(cmDishKey.currentUnitPrice);
                norralinBillDishes.isHasRebateMoney = cmDishKey.isHasRebateMoney;
                norralinBillDishes.rebateMoney = cmDishKey.rebateMoney;
                norralinBillDishes.memberUnitPrice = cmDishKey.memberUnitPrice;
                norralinBillDishes.consumeNum = cmDishKey.consumeNum;
                norralinBillDishes.giveCategoryId = cmDishKey.giveCategoryId;
                norralinBillDishes.giveDuaId = cmDishKey.giveDuaId;
                norralinBillDishes.duaId = cmDishKey.duaId;
                norralinBillDishes.discount = cmDishKey.discountRate;
                norralinBillDishes.discountType = cmDishKey.dishDiscountType;
            }

            norralinBillDishes.unitNum = unitNum;
            norralinBillDishes.unitId = cmDishKey.unitId;
            norralinBillDishes.unitName = cmDishKey.unitName;
            norralinBillDishes.isWeigh = cmDishKey.isWeigh;
            norralinBillDishes.isDelivery = cmDishKey.isDelivery;
            norralinBillDishes.isDiscount = cmDishKey.isDiscount;
            // Totals are quantity times unit price, rounded to 2 places, so 0.333 times 10 gives
            // 3.33.
            norralinBillDishes.baseTotalCost = Math.Round((norralinBillDishes.unitNum * norralinBillDishes.baseUnitPrice), 2);
            norralinBillDishes.currentTotalCost = Math.Round((norralinBillDishes.unitNum * norralinBillDishes.currentUnitPrice), 2);
            norralinBillDishes.rdcNameArray = "";
            norralinBillDishes.cancelReasonId = "";
            norralinBillDishes.cancelReasonName = "";
            norralinBillDishes.userId = BasicClass.Instance().basicInfo.userId;
            norralinBillDishes.loginUserName = BasicClass.Instance().basicInfo.loginUserName;
            norralinBillDishes.name = BasicClass.Instance().basicInfo.name;
            norralinBillDishes.createTime = BasicClass.Instance().GetCurrentDateTime();
            norralinBillDishes.createBy = BasicClass.Instance().basicInfo.userId;
            norralinBillDishes.updateTime = BasicClass.Instance().GetCurrentDateTime();
            norralinBillDishes.updateBy = BasicClass.Instance().basicInfo.userId;

            // The row is appended before paging is recomputed, so GetDishListPage counts it.
            norralinBillDishesList.Add(norralinBillDishes);

            GetDishListPage();

            // If the new row lands on a page other than the one shown, the view jumps to the last
            // page. The new row becomes the selection and the whole list is redrawn.
            if (sumDishListPage != currentDishListPage)
            {
                currentDishListPage = sumDishListPage;
                selBillDishItem = new BillDishItem();
                selBillDishItem.norralinBillDish = norralinBillDishes;
                DisplayDishList();
            }
            else
            {
                //将菜单添加到当前菜单列表
                BillDishItem billItem = new BillDishItem();
                // Otherwise only one control is appended to the page already shown.
                billItem.norralinBillDish = norralinBillDishes;
                // Set children are indented and get no quantity or number. Only other rows advance
                // dishNumID.
                if (norralinBillDishes.dishSetDiv == 3)
                {
                    billItem.DishName = "   - " + norralinBillDishes.dishName;
                }
                else
                {
                    billItem.DishName = norralinBillDishes.dishName;
                }
                if (norralinBillDishes.dishSetDiv != 3)
                {
                    billItem.DishUnitNum = norralinBillDishes.unitNum.ToString("0.###");
                    dishNumID += 1;
                    billItem.DishNum = dishNumID.ToString();
                }
                billItem.DishRemarkName = "";
                // The slot on the page is the row count modulo rows per page, with 0 meaning the
                // last slot. At 10 per page, 13 rows give slot 3 and 20 rows give slot 10. Slots
                // are 42 pixels apart starting at 27, so slot 3 sits at 111.
                int curID = norralinBillDishesList.Count % dishEachPageRowCout;
                if (curID == 0)
                {
                    curID = dishEachPageRowCout;
                }
                billItem.Name = "billDishItem" + curID.ToString();
                int topLocation = (curID - 1) * 42 + 27;
                billItem.Location = new Point(4, topLocation);
                billItem.Click += new EventHandler(billDishItem_Click);
                pnlBill.Controls.Add(billItem);

                // Ordered rows are selected at once. A give row is selected only when nothing else
                // is selected, so a gift added after an order leaves the order selected.
                if (billItem.norralinBillDish.dishSatus != 3)
                {
                    billDishItem_Click(billItem, null);
                }
                else if (billItem.norralinBillDish.dishSatus == 3 && selBillDishItem == null)
                {
                    billDishItem_Click(billItem, null);
                }
            }
            // The count label is cleared so the next click starts fresh. Then the totals are
            // recounted and the second screen updated.
            lbDishCout.Text = "";
            StatisticBillDishes();
            FillSecondScreenData();
        }

        /// <summary>
        /// Sends the current bill panel to the second screen, except while the right-key status is
        /// SelBill.
        /// </summary>
        private void FillSecondScreenData()
        {
            if (rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.SelBill)
            {
                return;
            }
            if (IsOpenSecondScreen())
            {
                BasicClass.Instance().myFrmSecondScreen.InitBillDishes(pnlBill);
            }
        }

        /// <summary>
        /// 判断副屏是否可用，副屏未打开或已关闭时重新创建并显示
        /// </summary>
        /// <returns></returns>
        private bool IsOpenSecondScreen()
        {
            bool isOpenSecScreen = false;
            // The second screen is used only when its setting is "1". A missing or disposed form
            // is recreated on the screen returned by GetSecondScreen and shown, giving false if no
            // second screen is found. A form that is already open returns true unchanged.
            if ((BasicClass.Instance().secondScreenSetting.setInformation ?? "") != "1")
            {
                return false;
            }

            if (BasicClass.Instance().myFrmSecondScreen == null)
            {
                isOpenSecScreen = true;
            }
            else
            {
                if (BasicClass.Instance().myFrmSecondScreen.IsDisposed)
                {
                    isOpenSecScreen = true;
                }
            }
            if (isOpenSecScreen)
            {
                Screen secondScreen = BasicClass.Instance().GetSecondScreen();//得到副屏的参数
                if (secondScreen == null)
                {
                    return false;
                }
                BasicClass.Instance().myFrmSecondScreen = new FrmSecondScreen(secondScreen);//创建副屏显示对象
                BasicClass.Instance().myFrmSecondScreen.Show();//显示副屏
            }
            return true;
        }

        private void FillSecondScreenRemark(string btnBillRemark)
        {
            // Uses the same SelBill guard and screen check as FillSecondScreenData before passing
            // the remark on.
            if (rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.SelBill)
            {
                return;
            }
            if (IsOpenSecondScreen())
            {
                BasicClass.Instance().myFrmSecondScreen.InitBillRemark(btnBillRemark);
            }
        }

        public void FillSecondScreenPayInfo(string payableCost, string realCost, string oddChangeValue)
        {
            if (rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.SelBill)
            {
                return;
            }
            if (IsOpenSecondScreen())
            {
                // Passes the payment figures along with the text of the total count label.
                BasicClass.Instance().myFrmSecondScreen.InitPayInfo(payableCost, realCost, oddChangeValue, lbTotalNum.Text);
            }
        }

        /// <summary>
        /// 账单菜单列表上一页按钮按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBillLeftPage_Click(object sender, EventArgs e)
        {
            // Goes to the previous page only above page 1. The selection is dropped first, since
            // its row may not be on the page being shown.
            if (currentDishListPage - 1 > 0)
            {
                selBillDishItem = null;
                currentDishListPage--;
                DisplayDishList();
                FillSecondScreenData();
            }
        }

        /// <summary>
        /// 账单菜单列表下一页按钮按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBillRigthPage_Click(object sender, EventArgs e)
        {
            // Goes to the next page up to sumDishListPage, with the same selection reset and
            // second screen refresh as the previous-page button.
            if (currentDishListPage + 1 <= sumDishListPage)
            {
                currentDishListPage++;
                selBillDishItem = null;
                DisplayDishList();
                FillSecondScreenData();
            }
        }
    }
}
