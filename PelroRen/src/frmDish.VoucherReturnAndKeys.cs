/*
 * Handles the order screen's per-line actions and keyboard entry. Button handlers turn the
 * selected bill line into a voucher, returned or set-edited line. Product codes typed into tbCode
 * are looked up and passed on to the normal dish-click path. UseGiftCoupon applies gift coupons,
 * then optionally reprices with member prices or a member discount. Every change edits the shared
 * norralinBillDishesList in place. Set children (dishSetDiv 3) are found through parentBdId and
 * kept in step with their parent (dishSetDiv 2). Each action then re-pages or re-totals the list
 * and refreshes the second screen.
 */
using MyControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Xilium.CefGlue;
using PelroRen.canyin_frontdesk;

namespace PelroRen
{
    public partial class frmDish : Form
    {
        /// <summary>
        /// Vouchers some or all of the selected line. It works on the MyModel line behind
        /// selBillDishItem, not on the display item. The guards run in a fixed order: selection,
        /// permission, bill type, set child, then line status and weighing. So a user without
        /// permission is stopped before any line check. The amount comes from the quantity label
        /// lbDishCout, and that label is cleared at the end.
        /// </summary>
        private void btnVoucherDish_Click(object sender, EventArgs e)
        {
            if (selBillDishItem == null)
            {
                return;
            }

            // The permission check comes before every line-state check, so a refused user gets no
            // message about the line itself.
            if (!BasicClass.Instance().IsPermissionSucess("Permission_ID_8", this))
            {
                return;
            }
            //外卖开单不可使用抵用券
            if (this.billType == MyCommon.EnumClass.BillType.Delivery)
            {
                BasicClass.Instance().ErrorBox("外送产品不可使用抵用券！！");
                return;
            }
            //套菜子产品不可使用抵用券
            if (selBillDishItem.norralinBillDish.dishSetDiv == 3)
            {
                BasicClass.Instance().ErrorBox("套餐子产品不可使用抵用券！");
                return;
            }

            //该产品状态为抵状态
            if (selBillDishItem.norralinBillDish.dishSatus == 4)
            {
                // The literal 4 is the state the Chinese comment calls voucher. An already
                // vouchered line is left unchanged with no message, unlike the gift (3) and
                // returned (1) states below, which show an error.
                return;
            }

            //该产品状态为赠状态
            if (selBillDishItem.norralinBillDish.dishSatus == 3)
            {
                BasicClass.Instance().ErrorBox("被赠品不可使用抵用券！");
                return;
            }

            //该产品状态为退品状态
            if (selBillDishItem.norralinBillDish.dishSatus == 1)
            {
                BasicClass.Instance().ErrorBox("退品不可使用抵用券！");
                return;
            }

            // Weighed lines are refused because the partial path below splits a line by unit
            // count.
            if (selBillDishItem.norralinBillDish.isWeigh)
            {
                BasicClass.Instance().ErrorBox("称重计量产品不可使用抵用券!");
                return;
            }


            // unitNum is the whole line quantity, and dishNum is the part to voucher, read from
            // the keypad label.
            decimal dishNumAll = selBillDishItem.norralinBillDish.unitNum;//产品的总数量
            decimal dishNum = 0;//产品抵用的数量

            // A blank or unparsable label leaves dishNum at 0, which the next check turns into 1.
            decimal.TryParse(this.lbDishCout.Text.Trim(), out dishNum);

            if (dishNum == 0)
            {
                dishNum = 1;
            }
            //判断是不是全部抵掉
            if ((dishNumAll - dishNum) <= 0)
            {
                // Any request at or above the line quantity is clamped to the full quantity.
                // Example: line of 3, typed 5, gives dishNum 3 and takes the whole-line branch
                // below.
                dishNum = dishNumAll;
            }

            decimal giftNum = 0;//产品抵用的赠送数量

            // The share of give-away units is worked out only for give dishes that still have
            // gaveNum. The clone gets this share and the original loses it, so the two lines
            // together keep the old gaveNum.
            if (selBillDishItem.norralinBillDish.isGiveDish && selBillDishItem.norralinBillDish.gaveNum > 0)
            {
                // Example: consumeNum 2, giveNum 1, vouchering 4 units gives giftNum = 4 / 2 * 1 =
                // 2.
                giftNum = (dishNum / selBillDishItem.norralinBillDish.consumeNum) * selBillDishItem.norralinBillDish.giveNum;
            }


            //若抵用数量等于原单数量
            //         原单产品信息产品名称称+(抵)；
            //         原单产品单价更新为0.00等；调单状态更新为【抵用产品】
            if (dishNum == dishNumAll)
            {
                // Whole-line voucher: the same line is renamed, zero-priced and marked
                // voucherDish. No new rows are added, so only the totals are recomputed, without
                // re-paging the list.
                selBillDishItem.DishName += "(抵)";

                selBillDishItem.norralinBillDish.dishName = selBillDishItem.DishName;
                selBillDishItem.norralinBillDish.currentUnitPrice = 0;
                selBillDishItem.norralinBillDish.currentTotalCost = 0;
                selBillDishItem.norralinBillDish.dishSatus = (int)MyCommon.EnumClass.DishSatus.voucherDish;


                // For a set parent, every child linked by parentBdId is marked voucherDish as
                // well. The children keep their own quantities and prices.
                if (selBillDishItem.norralinBillDish.dishSetDiv == 2)
                {
                    foreach (MyModel.NorralinBillDishes norralinBD in norralinBillDishesList)
                    {
                        if (norralinBD.dishSetDiv == 3 && norralinBD.parentBdId == selBillDishItem.norralinBillDish.bdId)
                        {
                            norralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.voucherDish;
                        }
                    }
                }
                // Totals are recomputed after the price was zeroed, so the vouchered amount drops
                // out of the bill total.
                StatisticBillDishes();
            }
            else
            {
                // Partial voucher: the line is split. A clone with a fresh bdId carries the
                // vouchered units at zero current price. Its baseTotalCost is still recomputed, so
                // the original value stays recorded. Example: line of 5 at 20.00 with 2 vouchered
                // gives a clone of 2 at 0.00 (base 40.00), and the original drops to 3.
                MyModel.NorralinBillDishes norralinBillDishes = (MyModel.NorralinBillDishes)MyCommon.CloneObject.Clone(selBillDishItem.norralinBillDish);
                // The new id is kept in strBdId because the clone's remark lines and any cloned
                // set children must point to it.
                string strBdId = Lanvetro8Config.GetGuid();
                norralinBillDishes.bdId = strBdId;
                norralinBillDishes.dishName += "(抵)";
                norralinBillDishes.currentUnitPrice = 0;
                norralinBillDishes.currentTotalCost = 0;
                norralinBillDishes.unitNum = dishNum;
                norralinBillDishes.baseTotalCost = Math.Round(norralinBillDishes.unitNum * norralinBillDishes.baseUnitPrice, 2);
                norralinBillDishes.dishSatus = (int)MyCommon.EnumClass.DishSatus.voucherDish;
                // The clone takes the give-away share worked out above. gaveNum on the original is
                // reduced by the same amount further down.
                norralinBillDishes.gaveNum = giftNum;

                // Remark lines on the clone are resized to the vouchered quantity and re-linked to
                // the clone's new bdId.
                AddPriceRemark(dishNum, norralinBillDishes, strBdId);
                //新增账单菜
                norralinBillDishesList.Add(norralinBillDishes);

                if (selBillDishItem.norralinBillDish.dishSetDiv == 2)
                {
                    // The loop runs over a clone of the list because new child lines are added to
                    // norralinBillDishesList during the loop. Iterating the live list would throw once
                    // it is modified.
                    List<MyModel.NorralinBillDishes> norralinBillDishesListNew = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(norralinBillDishesList);

                    // Only children of the selected parent are copied. Each copy gets the
                    // vouchered quantity and the voucher state, and it is re-parented to the new
                    // voucher line.
                    foreach (MyModel.NorralinBillDishes norralinBD in norralinBillDishesListNew)
                    {
                        if (norralinBD.dishSetDiv == 3 && norralinBD.parentBdId == selBillDishItem.norralinBillDish.bdId)
                        {
                            // Each child copy gets its own fresh bdId, so it never shares an id
                            // with the child it was copied from.
                            MyModel.NorralinBillDishes nNorralinBD = (MyModel.NorralinBillDishes)MyCommon.CloneObject.Clone(norralinBD);
                            nNorralinBD.bdId = Lanvetro8Config.GetGuid();
                            nNorralinBD.unitNum = dishNum;
                            nNorralinBD.baseTotalCost = Math.Round(nNorralinBD.unitNum * nNorralinBD.baseUnitPrice, 2);
                            nNorralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.voucherDish;
                            // Re-parenting to strBdId is what ties these child copies to the
                            // voucher line rather than to the original set line.
                            nNorralinBD.parentBdId = strBdId;
                            nNorralinBD.gaveNum = 0;

                            // Remark lines take the new clone's bdId as remarkDishId.
                            AddPriceRemark(dishNum, nNorralinBD, nNorralinBD.bdId);

                            //新增账单菜
                            norralinBillDishesList.Add(nNorralinBD);
                        }
                    }
                }

                //原产品数量=原产品数量-抵用券数量
                selBillDishItem.norralinBillDish.unitNum -= dishNum;

                // The original's remark lines are resized to the remaining quantity and given
                // fresh bdIds. remarkDishTotalPrice is then recomputed for that quantity.
                AddPriceRemark(selBillDishItem.norralinBillDish.unitNum, selBillDishItem.norralinBillDish, selBillDishItem.norralinBillDish.bdId);

                // Both totals are recomputed from the remaining quantity at the unchanged unit
                // prices. Example: 3 left at 20.00 gives 60.00.
                selBillDishItem.norralinBillDish.currentTotalCost = Math.Round(selBillDishItem.norralinBillDish.unitNum * selBillDishItem.norralinBillDish.currentUnitPrice, 2);
                selBillDishItem.norralinBillDish.baseTotalCost = Math.Round(selBillDishItem.norralinBillDish.unitNum * selBillDishItem.norralinBillDish.baseUnitPrice, 2);
                // Taking giftNum away here balances the share given to the clone.
                selBillDishItem.norralinBillDish.gaveNum -= giftNum;

                if (selBillDishItem.norralinBillDish.dishSetDiv == 2)
                {
                    foreach (MyModel.NorralinBillDishes norralinBD in norralinBillDishesList)
                    {
                        if (norralinBD.dishSetDiv == 3 && norralinBD.parentBdId == selBillDishItem.norralinBillDish.bdId)
                        {
                            // The original children shrink by the vouchered quantity, matching the
                            // copies made above. Their remark lines and totals are then resized
                            // the same way.
                            norralinBD.unitNum -= dishNum;

                            AddPriceRemark(norralinBD.unitNum, norralinBD, norralinBD.bdId);

                            norralinBD.baseTotalCost = Math.Round(norralinBD.unitNum * norralinBD.baseUnitPrice, 2);
                            norralinBD.currentTotalCost = Math.Round(norralinBD.unitNum * norralinBD.currentUnitPrice, 2);
                        }
                    }
                }

                // New rows were added, so the list is reset to its first page and redrawn before
                // the totals are recomputed.
                currentDishListPage = 1;
                GetDishListPage();
                DisplayDishList();
                StatisticBillDishes();
               
            }
            // The keypad quantity is cleared so the next action does not reuse it. This runs on
            // both the whole-line and the partial path.
            lbDishCout.Text = "";
            FillSecondScreenData();
        }


        /// <summary>
        /// 添加产品备注的金额
        /// </summary>
        /// <param name="dishNum"></param>
        /// <param name="norralinBillDishes"></param>
        /// <param name="bdId"></param>
        private void AddPriceRemark(decimal dishNum, MyModel.NorralinBillDishes norralinBillDishes, string bdId)
        {
            // Does nothing unless isHasRemarkDish is the string "1", with null treated as not set.
            // Otherwise every remark line is set to dishNum, and its base and current totals are
            // rounded to 2 places. The remark current totals are then summed into
            // remarkDishTotalPrice. Example: remarks at 1.50 and 2.00 with dishNum 3 give 4.50 +
            // 6.00 = 10.50.
            if ((norralinBillDishes.isHasRemarkDish ?? "") == "1")
            {
                decimal remarkTotalPrice = 0;

                foreach (MyModel.NorralinBillDishes remarkDish in norralinBillDishes.remarkDishList)
                {
                    // Remark quantity always follows the quantity passed in, not the remark's
                    // previous quantity.
                    remarkDish.unitNum = dishNum;
                    remarkDish.baseTotalCost = Math.Round(remarkDish.unitNum * remarkDish.baseUnitPrice, 2);
                    remarkDish.currentTotalCost = Math.Round(remarkDish.unitNum * remarkDish.currentUnitPrice, 2);
                    // Only current totals are summed, so remarkDishTotalPrice reflects the charged
                    // price, not the base price.
                    remarkTotalPrice += remarkDish.currentTotalCost;
                    // Each call gives every remark a new bdId and sets remarkDishId to the given
                    // bdId. Callers pass the owning line's bdId so the remarks follow that line
                    // after a split.
                    remarkDish.bdId = Lanvetro8Config.GetGuid();
                    remarkDish.remarkDishId = bdId;
                }

                norralinBillDishes.remarkDishTotalPrice = remarkTotalPrice;
            }
        }


        //使用赠菜卷时处理账单菜逻辑
        public void UseGiftCoupon(Hashtable hsSelectGiftDishes, ref decimal dishCurrentTotalCost, ref decimal dishOriTotalCost, ref decimal memberPriceDiscountCost, ref decimal memberDiscountCost, bool isCanMemberprice, bool isCanUseMemberDiscount, int discountValue)
        {
            // All four ref outputs are reset first, so totals from an earlier call are never added
            // onto.
            memberPriceDiscountCost = 0;
            memberDiscountCost = 0;

            dishCurrentTotalCost = 0;
            dishOriTotalCost = 0;

            foreach (DictionaryEntry list in hsSelectGiftDishes)
            {
                // Each entry's key is a bill-line bdId. Its value is an ArrayList of coupon ids,
                // and each id is parsed with int.Parse into mcoId on a gifted unit.
                string bdId = string.Concat(list.Key);
                ArrayList field = (ArrayList)list.Value;

                MyModel.NorralinBillDishes norralinBillDishes = null;

                foreach (MyModel.NorralinBillDishes norralinBD in norralinBillDishesList)
                {
                    if (bdId == norralinBD.bdId)
                    {
                        norralinBillDishes = norralinBD;
                        break;
                    }
                }

                // Fails with a NullReferenceException if a key in hsSelectGiftDishes matches no
                // line in norralinBillDishesList.
                decimal num = norralinBillDishes.unitNum;

                //使用的赠品数量
                if (norralinBillDishes.isWeigh)
                {
                    // A weighed line counts as one unit, so its whole measured amount is gifted as
                    // a single unit.
                    num = 1;
                }

                //判断原产品数量是否正好等于选中的赠品数
                if (num == 1 && field.Count == 1)
                { //就是该赠品
                    norralinBillDishes.dishName += "(赠)";
                    // Single-unit line with exactly one coupon: the line itself becomes the gift,
                    // and no clone is made.
                    norralinBillDishes.mcoId = int.Parse(string.Concat(field[0]));
                    norralinBillDishes.dishSatus = (int)MyCommon.EnumClass.DishSatus.byGiveDish;

                    //将其子产品变为赠
                    if (norralinBillDishes.dishSetDiv == 2)
                    {
                        foreach (MyModel.NorralinBillDishes nNorralinBD in norralinBillDishesList)
                        {
                            if (nNorralinBD.dishSetDiv == 3 && nNorralinBD.parentBdId == norralinBillDishes.bdId)
                            {
                                nNorralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.byGiveDish;
                            }
                        }
                    }
                    continue;
                }
                else
                {
                    // i is declared outside the loop so its final value can be read after it.
                    // Because the loop never breaks, i always ends equal to field.Count.
                    int i = 0;
                    for (int len = field.Count; i < len; i++)
                    {
                        // A one-unit gift clone is made for coupon i only while more than one unit
                        // would still be left on the original. Example: 3 units with 2 coupons
                        // gives clones at i = 0 and i = 1, and 1 unit stays on the original.
                        // Example: 3 units with 3 coupons gives clones at i = 0 and i = 1 only.
                        if ((num - 1) - (new decimal(i)) > 0)
                        {
                            //克隆账单菜并添加到账单菜集合
                            MyModel.NorralinBillDishes norralinBD = (MyModel.NorralinBillDishes)MyCommon.CloneObject.Clone(norralinBillDishes);
                            string strBdId = Lanvetro8Config.GetGuid();
                            norralinBD.bdId = strBdId;
                            norralinBD.dishName += "(赠)";
                            norralinBD.unitNum = 1;
                            norralinBD.baseTotalCost = Math.Round(norralinBD.unitNum * norralinBD.baseUnitPrice, 2);
                            norralinBD.currentTotalCost = Math.Round(norralinBD.unitNum * norralinBD.currentUnitPrice, 2);
                            norralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.byGiveDish;
                            // Each clone is a single gifted unit, so its gaveNum is 1.
                            norralinBD.gaveNum = 1;
                            norralinBD.mcoId = int.Parse(string.Concat(field[i]));

                            AddPriceRemark(norralinBD.unitNum, norralinBD, strBdId);


                            //添加账单菜
                            norralinBillDishesList.Add(norralinBD);

                            if (norralinBillDishes.dishSetDiv == 2)
                            {
                                List<MyModel.NorralinBillDishes> norralinBillDishesListNew = (List<MyModel.NorralinBillDishes>)MyCommon.CloneObject.Clone(norralinBillDishesList);

                                foreach (MyModel.NorralinBillDishes norralinDesh in norralinBillDishesListNew)
                                {
                                    if (norralinDesh.dishSetDiv == 3 && norralinDesh.parentBdId == norralinBillDishes.bdId)
                                    {
                                        MyModel.NorralinBillDishes nNorralinBD = (MyModel.NorralinBillDishes)MyCommon.CloneObject.Clone(norralinDesh);
                                        nNorralinBD.bdId = Lanvetro8Config.GetGuid();
                                        nNorralinBD.unitNum = 1;
                                        nNorralinBD.baseTotalCost = Math.Round(nNorralinBD.unitNum * nNorralinBD.baseUnitPrice, 2);
                                        nNorralinBD.currentTotalCost = Math.Round(nNorralinBD.unitNum * nNorralinBD.currentUnitPrice, 2);
                                        nNorralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.byGiveDish;
                                        // Set children are copied for every gift clone, each at
                                        // quantity 1 and re-parented to that clone's bdId. The
                                        // original children keep their quantity until they are
                                        // reset below.
                                        nNorralinBD.parentBdId = strBdId;
                                        nNorralinBD.gaveNum = 0;
                                        AddPriceRemark(nNorralinBD.unitNum, nNorralinBD, nNorralinBD.bdId);

                                        //添加账单菜
                                        norralinBillDishesList.Add(nNorralinBD);
                                    }
                                }
                            }

                            continue;
                        }
                    }

                    // num - i is the original quantity minus the coupon count. Example: 3 units
                    // with 2 coupons leaves 1 unit, which stays a normal line. It is resized
                    // together with its remarks and children.
                    if ((num - i) > 0)
                    {
                        //将原产品重新赋值
                        norralinBillDishes.unitNum = num - i;
                        AddPriceRemark(norralinBillDishes.unitNum, norralinBillDishes, norralinBillDishes.bdId);

                        norralinBillDishes.baseTotalCost = Math.Round(norralinBillDishes.unitNum * norralinBillDishes.baseUnitPrice, 2);
                        norralinBillDishes.currentTotalCost = Math.Round(norralinBillDishes.unitNum * norralinBillDishes.currentUnitPrice, 2);

                        //将子产品重新赋值
                        if (norralinBillDishes.dishSetDiv == 2)
                        {
                            foreach (MyModel.NorralinBillDishes norralinDesh in norralinBillDishesList)
                            {
                                if (norralinDesh.dishSetDiv == 3 && norralinDesh.parentBdId == norralinBillDishes.bdId)
                                {
                                    norralinDesh.unitNum = num - i;
                                    norralinDesh.baseTotalCost = Math.Round(norralinDesh.unitNum * norralinDesh.baseUnitPrice, 2);
                                    norralinDesh.currentTotalCost = Math.Round(norralinDesh.unitNum * norralinDesh.currentUnitPrice, 2);

                                    AddPriceRemark(norralinDesh.unitNum, norralinDesh, norralinDesh.bdId);
                                }
                            }
                        }
                    }
                    else
                    {
                        //改变原账单菜状态
                        norralinBillDishes.dishName += "(赠)";
                        // When the coupons use up all the units (num - i is zero or less), the
                        // original itself becomes the last gift unit and takes the last coupon id.
                        // Example: 3 units with 3 coupons gives 2 clones plus the original, each
                        // one unit.
                        norralinBillDishes.mcoId = int.Parse(string.Concat(field[field.Count - 1]));
                        norralinBillDishes.dishSatus = (int)MyCommon.EnumClass.DishSatus.byGiveDish;
                        norralinBillDishes.unitNum = 1;
                        norralinBillDishes.baseTotalCost = Math.Round(norralinBillDishes.unitNum * norralinBillDishes.baseUnitPrice, 2);
                        norralinBillDishes.currentTotalCost = Math.Round(norralinBillDishes.unitNum * norralinBillDishes.currentUnitPrice, 2);

                        AddPriceRemark(norralinBillDishes.unitNum, norralinBillDishes, norralinBillDishes.bdId);

                        if (norralinBillDishes.dishSetDiv == 2)
                        {
                            foreach (MyModel.NorralinBillDishes norralinDesh in norralinBillDishesList)
                            {
                                if (norralinDesh.dishSetDiv == 3 && norralinDesh.parentBdId == norralinBillDishes.bdId)
                                {
                                    norralinDesh.dishSatus = (int)MyCommon.EnumClass.DishSatus.byGiveDish;
                                    norralinDesh.unitNum = 1;
                                    norralinDesh.baseTotalCost = Math.Round(norralinDesh.unitNum * norralinDesh.baseUnitPrice, 2);
                                    norralinDesh.currentTotalCost = Math.Round(norralinDesh.unitNum * norralinDesh.currentUnitPrice, 2);
                                    AddPriceRemark(norralinDesh.unitNum, norralinDesh, norralinDesh.bdId);
                                }
                            }
                        }
                    }
                }
            }


            // The member-price pass rebuilds both totals from scratch over the whole list,
            // including the gift lines just added.
            if (isCanMemberprice)
            {
                dishCurrentTotalCost = 0;
                dishOriTotalCost = 0;

                for (int i = 0; i < norralinBillDishesList.Count; i++)
                {
                    MyModel.NorralinBillDishes norralinBillDish = norralinBillDishesList[i];
                    // For set children only their remark price counts, and only when they have
                    // remarks. Their own price is skipped.
                    if (norralinBillDish.dishSetDiv == 3)
                    {
                        if ((norralinBillDish.isHasRemarkDish ?? "") == "1")
                        {
                            dishCurrentTotalCost += norralinBillDish.remarkDishTotalPrice;
                            dishOriTotalCost += norralinBillDish.remarkDishTotalPrice;
                        }
                        continue;
                    }

                    //正常中
                    if (norralinBillDish.dishSatus == (int)MyCommon.EnumClass.DishSatus.normal || norralinBillDish.dishSatus == (int)MyCommon.EnumClass.DishSatus.returnDish)
                    {
                        // A normal or returned line with a memberUnitPrice is repriced at that
                        // price. Lines without one keep their current price.
                        if (!string.IsNullOrEmpty(norralinBillDish.memberUnitPrice))
                        {
                            norralinBillDish.currentUnitPrice = decimal.Parse(norralinBillDish.memberUnitPrice);
                            norralinBillDish.currentTotalCost = Math.Round(norralinBillDish.unitNum * norralinBillDish.currentUnitPrice, 2);
                            // The member-price saving is base total minus new current total, added
                            // up line by line. Example: base 40.00 repriced to 36.00 adds 4.00.
                            memberPriceDiscountCost += norralinBillDish.baseTotalCost - norralinBillDish.currentTotalCost;
                            norralinBillDish.discountType = (int)MyCommon.EnumClass.DishDiscountType.memberPriceDiscount;
                        }

                        dishCurrentTotalCost += norralinBillDish.currentTotalCost;
                        dishOriTotalCost += norralinBillDish.baseTotalCost;

                    }

                    // Every line that is not a set child adds its remark total here, whatever its
                    // state, including gift and voucher lines.
                    dishCurrentTotalCost += norralinBillDish.remarkDishTotalPrice;
                    dishOriTotalCost += norralinBillDish.remarkDishTotalPrice;
                }
            }

            if (isCanUseMemberDiscount)
            {
                // The discount pass runs only when the rate is not 100. It is a percentage: 88
                // means 88% of the base price.
                if (discountValue != 100)
                {
                    dishCurrentTotalCost = 0;
                    dishOriTotalCost = 0;

                    for (int i = 0; i < norralinBillDishesList.Count; i++)
                    {
                        MyModel.NorralinBillDishes norralinBillDish = norralinBillDishesList[i];
                        if (norralinBillDish.dishSetDiv == 3)
                        {
                            if ((norralinBillDish.isHasRemarkDish ?? "") == "1")
                            {
                                dishCurrentTotalCost += norralinBillDish.remarkDishTotalPrice;
                                dishOriTotalCost += norralinBillDish.remarkDishTotalPrice;
                            }
                            continue;
                        }
                        //退品
                        if (norralinBillDish.dishSatus == (int)MyCommon.EnumClass.DishSatus.returnDish)
                        {
                            dishCurrentTotalCost += norralinBillDish.currentTotalCost;
                            dishOriTotalCost += norralinBillDish.baseTotalCost;
                        }
                        //正常
                        else if (norralinBillDish.dishSatus == (int)MyCommon.EnumClass.DishSatus.normal)
                        {
                            if (norralinBillDish.isDiscount)
                            {
                                // The discounted unit price is cut to 2 decimals through an F2
                                // string before it is multiplied. Example: base 38.00 at 88 gives
                                // 33.44, and 2 units give 66.88. This always starts from the base
                                // price, so it replaces any member price set above.
                                norralinBillDish.currentUnitPrice = Convert.ToDecimal((norralinBillDish.baseUnitPrice * discountValue / 100).ToString("F2"));
                                norralinBillDish.currentTotalCost = Math.Round(norralinBillDish.currentUnitPrice * norralinBillDish.unitNum, 2);
                                norralinBillDish.discountType = (int)MyCommon.EnumClass.DishDiscountType.memberDiscount;
                                norralinBillDish.discount = discountValue;
                            }
                            dishCurrentTotalCost += norralinBillDish.currentTotalCost;
                            dishOriTotalCost += norralinBillDish.baseTotalCost;
                        }

                        dishCurrentTotalCost += norralinBillDish.remarkDishTotalPrice;
                        dishOriTotalCost += norralinBillDish.remarkDishTotalPrice;
                    }
                    // The discount amount is the whole gap between the original and current
                    // totals. It also counts any gap left by member prices on normal lines that
                    // were not re-discounted.
                    memberDiscountCost = dishOriTotalCost - dishCurrentTotalCost;
                }
            }

            currentDishListPage = 1;
            GetDishListPage();
            DisplayDishList();
            StatisticBillDishes();

            // After the redisplay, both totals are replaced with what the total label and its Tag
            // show. So callers get the displayed figures, and 0 for any value that does not parse.
            decimal.TryParse(this.lbCurrentTotalCost.Text, out dishCurrentTotalCost);//应收
            decimal.TryParse(string.Concat(this.lbCurrentTotalCost.Tag), out dishOriTotalCost);//原价

            FillSecondScreenData();
        }


        private void btnEstimate_Click(object sender, EventArgs e)
        {
            // Tag "0" means off. Any other Tag, including an unset one (string.Concat gives ""),
            // is treated as on and switches back to "0".
            if (string.Concat(this.btnEstimate.Tag) == "0")
            {
                this.btnEstimate.BackColor = selectedBackColor;
                this.btnEstimate.FlatAppearance.MouseDownBackColor = selectedBackColor;
                this.btnEstimate.FlatAppearance.MouseOverBackColor = selectedBackColor;
                this.btnEstimate.Tag = "1";
            }
            else
            {
                this.btnEstimate.BackColor = defaultBackColor;
                this.btnEstimate.FlatAppearance.MouseDownBackColor = defaultBackColor;
                this.btnEstimate.FlatAppearance.MouseOverBackColor = defaultBackColor;
                this.btnEstimate.Tag = "0";
            }
        }

        private void btnReturnDish_Click(object sender, EventArgs e)
        {
            // Returns silently with no selection or a blank button caption.
            if (selBillDishItem == null || string.IsNullOrEmpty(this.btnReturnDish.Text))
            {
                return;
            }

            if (selBillDishItem.norralinBillDish.dishSetDiv == 3)
            {
                BasicClass.Instance().ErrorBox("套餐子产品不可进行退品！");
                return;
            }

            // The error texts name states 4, 3 and 1 as voucher, gift and returned lines. A line
            // already returned (1) is skipped without a message.
            if (selBillDishItem.norralinBillDish.dishSatus == 4)
            {
                BasicClass.Instance().ErrorBox("抵用产品不可进行退品操作！");
                return;
            }

            if (selBillDishItem.norralinBillDish.dishSatus == 3)
            {
                BasicClass.Instance().ErrorBox("赠品不可进行退品操作！");
                return;
            }

            if (selBillDishItem.norralinBillDish.dishSatus == 1)
            {
                return;
            }

            // Permission is checked only after the line passes the state checks, so a refused line
            // never opens the permission prompt.
            if (!BasicClass.Instance().IsPermissionSucess("Permission_ID_1", this))
            {
                return;
            }

            // The return goes ahead only after a reason is picked. Its id and name are stored on
            // the line and on every returned child.
            frmSpecialReason fsr = new frmSpecialReason(MyCommon.EnumClass.SpecialReasonType.REFUND_DISH);

            if (fsr.ShowDialog() == DialogResult.OK)
            {
                string str_reason_id = fsr.specialId;
                string str_reason_name = fsr.specialName;

                //退品前的产品总数（如果等于退品后产品总数则表示退品失败）
                int bPreDishCount = norralinBillDishesList.Count;

                // This runs before any field on the line is changed, so it sees the line's
                // pre-return quantity and state.
                FillGiveDishInfo(selBillDishItem.norralinBillDish, 4, true);

                bool isReturnSuc = false;

                if (!isReturnSuc)
                {
                    selBillDishItem.norralinBillDish.cancelReasonId = str_reason_id;
                    selBillDishItem.norralinBillDish.cancelReasonName = str_reason_name;

                    // A return is stored as a negative quantity, so the totals recomputed next
                    // become negative. Example: 2 at 20.00 becomes -2 and -40.00.
                    selBillDishItem.norralinBillDish.unitNum *= -1;
                    //如果该菜式为预估品
                    if (selBillDishItem.norralinBillDish.isEstimate)
                    {
                        // For estimate dishes, twice the now negative quantity is passed. Example:
                        // -2 passes -4.
                        this.ChangeDishEstimateAmount(selBillDishItem.norralinBillDish.unitNum * 2, selBillDishItem.norralinBillDish.dishId, null);
                    }

                    selBillDishItem.norralinBillDish.baseTotalCost = Math.Round(selBillDishItem.norralinBillDish.baseUnitPrice * selBillDishItem.norralinBillDish.unitNum, 2);
                    selBillDishItem.norralinBillDish.currentTotalCost = Math.Round(selBillDishItem.norralinBillDish.currentUnitPrice * selBillDishItem.norralinBillDish.unitNum, 2);
                    selBillDishItem.DishUnitNum = selBillDishItem.norralinBillDish.unitNum.ToString("0.###");
                    selBillDishItem.norralinBillDish.dishSatus = (int)MyCommon.EnumClass.DishSatus.returnDish;
                    selBillDishItem.norralinBillDish.dishName += "(退)";
                    selBillDishItem.DishName = selBillDishItem.norralinBillDish.dishName;

                    if (selBillDishItem.norralinBillDish.dishSetDiv == 2)
                    {
                        foreach (MyModel.NorralinBillDishes NorralinBD in norralinBillDishesList)
                        {
                            if (NorralinBD.parentBdId == selBillDishItem.norralinBillDish.bdId && NorralinBD.dishSetDiv == 3)
                            {
                                // Only set children of this parent are negated and marked
                                // returned, each with its own estimate update.
                                NorralinBD.unitNum *= -1;
                                NorralinBD.baseTotalCost = Math.Round(NorralinBD.baseUnitPrice * NorralinBD.unitNum, 2);

                                NorralinBD.cancelReasonId = str_reason_id;
                                NorralinBD.cancelReasonName = str_reason_name;
                                NorralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.returnDish;

                                //如果该菜式为预估品
                                if (NorralinBD.isEstimate)
                                {
                                    this.ChangeDishEstimateAmount(NorralinBD.unitNum * 2, NorralinBD.dishId, null);
                                }
                                //套菜子项的退菜金额同步变化
                                if ((NorralinBD.isHasRemarkDish ?? "") == "1")
                                {
                                    // Remark lines are negated in place rather than rebuilt with
                                    // AddPriceRemark, so they keep their bdIds.
                                    NorralinBD.remarkDishTotalPrice *= -1;
                                    foreach (MyModel.NorralinBillDishes norralinBD in NorralinBD.remarkDishList)
                                    {
                                        norralinBD.unitNum *= -1;
                                        norralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.returnDish;
                                        norralinBD.currentTotalCost = Math.Round(norralinBD.currentTotalCost * -1, 2);
                                        norralinBD.baseTotalCost = Math.Round(norralinBD.baseTotalCost * -1, 2);
                                    }
                                }



                            }
                        }
                    }

                    //产品退单的时候，退掉产品备注
                    if ((selBillDishItem.norralinBillDish.isHasRemarkDish ?? "") == "1")
                    {
                        selBillDishItem.norralinBillDish.remarkDishTotalPrice *= -1;
                        foreach (MyModel.NorralinBillDishes norralinBD in selBillDishItem.norralinBillDish.remarkDishList)
                        {
                            norralinBD.unitNum *= -1;
                            norralinBD.dishSatus = (int)MyCommon.EnumClass.DishSatus.returnDish;
                            norralinBD.currentTotalCost = Math.Round(norralinBD.currentTotalCost * -1, 2);
                            norralinBD.baseTotalCost = Math.Round(norralinBD.baseTotalCost * -1, 2);
                        }
                    }

                }

                // The line count before and after is compared. If no rows were added, recomputing
                // totals is enough. Otherwise the list is re-paged and redrawn first.
                if (bPreDishCount == norralinBillDishesList.Count)
                {

                    StatisticBillDishes();
                }
                else
                {
                    currentDishListPage = 1;
                    GetDishListPage();
                    DisplayDishList();
                    StatisticBillDishes();
                }

                FillSecondScreenData();
            }
            //退品窗口关闭后焦点回到编码框，F1结账等快捷键才能收到
            this.tbCode.Focus();
        }

        private void btnSetDish_Click(object sender, EventArgs e)
        {
            if (selBillDishItem == null)
            {
                return;
            }

            string dishBdId = "";
            string dishId = "";
            string dishName = "";
            // Plain dishes (dishSetDiv 1) have no set contents, so nothing opens. For a parent (2)
            // its own bdId is used, and for a child (3) its parentBdId, so both lead to the same
            // set.
            if (selBillDishItem.norralinBillDish.dishSetDiv == 1)
            {
                return;
            }
            if (selBillDishItem.norralinBillDish.dishSetDiv == 2)
            {
                dishBdId = selBillDishItem.norralinBillDish.bdId;
            }
            if (selBillDishItem.norralinBillDish.dishSetDiv == 3)
            {
                dishBdId = selBillDishItem.norralinBillDish.parentBdId;
            }

            Hashtable hsSetDish = new Hashtable();

            decimal dishNumFirst = 0;
            int selIndex = 0;
            //保存变更后的套餐明细
            for (int i = 0; i < norralinBillDishesList.Count; i++)
            {
                // One pass over the list finds the parent row (index, id, name, quantity) and
                // collects all its children.
                MyModel.NorralinBillDishes norralinBdSetDish = norralinBillDishesList[i];
                if (norralinBdSetDish.bdId == dishBdId)
                {
                    selIndex = i;
                    dishId = norralinBdSetDish.dishId;
                    dishName = norralinBdSetDish.dishName;
                    dishNumFirst = norralinBdSetDish.unitNum;
                }
                else
                {
                    // The children are keyed by sdId in the Hashtable. Hashtable.Add throws if two
                    // children share an sdId. The quantity is passed through an F0 string into an
                    // int portion count, for example 2.00 gives 2.
                    if (norralinBdSetDish.parentBdId == dishBdId)
                    {
                        MyModel.CmSetReplaceDish setReplaceDish = new MyModel.CmSetReplaceDish();
                        //子菜品ID
                        setReplaceDish.dishId = norralinBdSetDish.dishId;
                        //套菜ID
                        setReplaceDish.daId = norralinBdSetDish.daId;
                        //价格
                        setReplaceDish.priceChange = norralinBdSetDish.setDishChangeMoney;
                        //产品份数
                        setReplaceDish.portionNum = int.Parse(norralinBdSetDish.unitNum.ToString("F0"));

                        hsSetDish.Add(norralinBdSetDish.sdId, setReplaceDish);
                    }
                }
            }

            // The dialog is placed 310 pixels right of this form's left edge, at the same top.
            FrmSetDish frm = new FrmSetDish(this.Location.X + 310, this.Location.Y, hsSetDish, dishId, dishName, selIndex, dishNumFirst);

            // If the set has no replaceable dishes, the dialog is never shown.
            if (frm.listSetDish == null)
            {
                return;
            }

            if (frm.listSetDish.Count == 0)
            {
                return;
            }

            // The dialog gets the live list, not a copy, so changes it makes appear here directly.
            frm.norralinBillDishesList = norralinBillDishesList;

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The selection is cleared because the selected row may no longer exist after the
                // set was edited.
                selBillDishItem = null;

                currentDishListPage = 1;

                GetDishListPage();

                DisplayDishList();

                FillSecondScreenData();

                StatisticBillDishes();
            }
        }




        private void lbCurrentTotalCost_TextChanged(object sender, EventArgs e)
        {
            // While checkout is open, total changes are not sent to the customer display.
            if (isOpenCheckOut)
                return;
            decimal amount = 0;
            // An unparsable label sends 0.
            decimal.TryParse(this.lbCurrentTotalCost.Text, out amount);
            BasicClass.Instance().SendCustomerDisplayData(amount);
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            // Only delivery bills count as take-away for the function menu.
            bool isTakeAway = false;
            if (billType == MyCommon.EnumClass.BillType.Delivery)
            {
                isTakeAway = true;
            }

            frmMainFunction frm = new frmMainFunction(this.Location.X + 310, this.Location.Y, isTakeAway, billTiming);
            frm.ShowDialog(this);
            // billTiming is read back after the dialog closes, so a timing change made there is
            // kept on this form.
            billTiming = frm.billTiming;
        }


        private void tbCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is Enter. Blank or whitespace-only input does nothing.
            if (e.KeyChar == 13 && !string.IsNullOrEmpty(this.tbCode.Text.Trim()))
            {
                // The search result sets the path: no match shows an error, one match is added at
                // once, and several open a picker.
                List<MyModel.CmDishKey> dishs = MyBLL.CmDishKey_BLL.Instance().SearchCmDishKey(this.tbCode.Text);
                if (dishs.Count == 0)
                {
                    this.tbCode.SelectAll();
                    BasicClass.Instance().ErrorBox("没有符合条件的产品！");
                    return;
                }
                else if (dishs.Count == 1)
                {
                    MyModel.CmDishKey cmDishKey = dishs[0];

                    // A sold-out estimate dish (estimateAmount 0 or less) is refused before any
                    // button is built.
                    if (cmDishKey.isEstimate && cmDishKey.estimateAmount <= 0)
                    {
                        this.tbCode.SelectAll();
                        BasicClass.Instance().ErrorBox("选择的产品已沽清，不能加入菜单！");
                        return;
                    }

                    DishesButton btn = new DishesButton();
                    btn.SetDishesType(MyCommon.EnumClass.DishesType.dishNone);
                    btn.SetDishesName(cmDishKey.dishName);
                    // The marker flags are applied in this order, so when several are true the
                    // give flag's SetDishesType call comes last.
                    btn.SetDishesPrice(cmDishKey.currentUnitPrice, cmDishKey.baseUnitPrice);

                    //产品标记-[单品折扣信息]
                    //当日特价
                    if (cmDishKey.isMarketingActivityDaySpecial)
                    {
                        btn.SetDishesType(MyCommon.EnumClass.DishesType.dishOnSale);
                    }
                    //单品折扣
                    if (cmDishKey.isMarketingActivityDiscount)
                    {
                        btn.SetDishesType(MyCommon.EnumClass.DishesType.dishDiscount);
                    }
                    //新品
                    if (cmDishKey.isNewDish)
                    {
                        btn.SetDishesType(MyCommon.EnumClass.DishesType.dishNew);
                    }
                    //推荐
                    if (cmDishKey.isPushDish)
                    {
                        btn.SetDishesType(MyCommon.EnumClass.DishesType.dishPush);
                    }
                    //赠菜
                    if (cmDishKey.isGiveDish)
                    {
                        btn.SetDishesType(MyCommon.EnumClass.DishesType.dishGive);
                    }

                    btn.cmDishKey = cmDishKey;
                    btn.IsAssistUnit = cmDishKey.isHaveAssistUnit;

                    //预估信息
                    if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                    {
                        // estimateAmount is -1 when the estimate setting is not "1".
                        btn.estimateAmount = cmDishKey.estimateAmount;
                    }
                    else
                    {
                        btn.estimateAmount = -1;
                    }

                    //传回-是否首次点击、搜索结果框的标志、是否预估品
                    btn.isSearchDish = true;
                    btn.isEstimate = cmDishKey.isEstimate;

                    // The code box is cleared and focused before the click handler runs, so the
                    // next scan starts empty.
                    this.tbCode.Text = "";
                    this.tbCode.Focus();

                    dishBtn_Click(btn, null);
                }
                else if (dishs.Count > 1)
                {
                    FrmFindDish frm = new FrmFindDish(dishs, this.tbCode.Text, this.Location.X + 400, this.Location.Y);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.tbCode.Text = "";
                        this.tbCode.Focus();

                        // Dishes without an assist unit go straight to dishBtn_Click. Those with
                        // one go through tsi_Click with a MyToolStripMenuItem that carries both
                        // the assist data and the chosen button.
                        if (frm.selbtn.cmDishKey.cmDishAssist == null)
                        {
                            frm.selbtn.isSearchDish = true;
                            dishBtn_Click(frm.selbtn, null);
                        }
                        else
                        {
                            MyToolStripMenuItem myTool = new MyToolStripMenuItem();
                            myTool.cmDishAssist = frm.selbtn.cmDishKey.cmDishAssist;
                            myTool.dishesButton = frm.selbtn;
                            myTool.dishesButton.isSearchDish = true;
                            tsi_Click(myTool, null);
                        }
                    }
                    else
                    {
                        this.tbCode.Text = "";
                        this.tbCode.Focus();
                    }
                }

            }
        }

        private void frmDish_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // A stand-in control named like the checkout button, so btnCheckOut_Click takes
                // the checkout path without renaming the form itself.
                Control f = new Control();
                f.Name = "btnCheckOut";
                btnCheckOut_Click(f, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape toggles between maximized and normal only in the Eat, Pack and Delivery
                // key states. A minimized window is left as it is.
                if (rigthKeyStatus == MyCommon.EnumClass.DishPageRigthKeyStatus.Eat
                    || rigthKeyStatus == MyCommon.EnumClass.DishPageRigthKeyStatus.Pack
                    || rigthKeyStatus == MyCommon.EnumClass.DishPageRigthKeyStatus.Delivery)
                {
                    if (this.WindowState == FormWindowState.Maximized)
                        this.WindowState = FormWindowState.Normal;
                    else if (this.WindowState == FormWindowState.Normal)
                        this.WindowState = FormWindowState.Maximized;
                }
            }
        }

        private void picDelFindDish_Click(object sender, EventArgs e)
        {
            // Clearing the box also hides the clear icon and its label, the same state
            // tbCode_TextChanged sets for empty input.
            this.tbCode.Text = "";
            this.tbCode.Focus();
            this.lbDelFindDish.Visible = false;
            this.picDelFindDish.Visible = false;
        }


        private void tbCode_TextChanged(object sender, EventArgs e)
        {
            // The clear icon and label show only while the box has non-blank text.
            if (!string.IsNullOrEmpty(this.tbCode.Text.Trim()))
            {
                this.picDelFindDish.Visible = true;
                this.lbDelFindDish.Visible = true;
            }
            else
            {
                // Whitespace-only input is cleared, so the box never holds just spaces.
                this.tbCode.Text = "";
                this.tbCode.Focus();
                this.picDelFindDish.Visible = false;
                this.lbDelFindDish.Visible = false;
            }
        }

        private void btnSelMember_Click(object sender, EventArgs e)
        {
            FrmSelectMemberInfo frm = new FrmSelectMemberInfo();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The member info is copied and shown only when the dialog returns OK. On cancel
                // the current member stays.
                this.reciveMemberInfo = frm.reciveMemberInfo;
                FillMemberInfo();
            }
        }
    }
}
