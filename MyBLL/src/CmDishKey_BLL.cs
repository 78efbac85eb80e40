/*
 * Caches dish data in memory and answers dish lookups from it. Init loads three DataTables from
 * CmDishKey_DAL: dish rows, set-dish rows and set replacement rows. The lookups filter these with
 * DataTable.Select and turn rows into models, dish rows through GetModel. Assist-unit specs come
 * from CmDishAssist_BLL, whose own cached table the marketing methods also edit. Estimate setting
 * and deletion write through the DAL before patching cached rows, while the marketing methods and
 * ChangeDishEstimateAmount change only cached rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyDAL;
using MyModel;

namespace MyBLL
{
    //菜品管理相关
    public class CmDishKey_BLL
    {
        /// <summary>
        /// Creates the shared instance on the first call and returns that same object afterward.
        /// The public static field below can also be assigned directly, which replaces it.
        /// </summary>
        public static CmDishKey_BLL Instance()
        {
            if (myCmDishKey_BLL == null)
            {
                myCmDishKey_BLL = new CmDishKey_BLL();
            }
            return myCmDishKey_BLL;
        }

        public static CmDishKey_BLL myCmDishKey_BLL = null;

        /// <summary>
        /// Must run before any lookup, since every query method reads the three tables filled here.
        /// </summary>
        public void Init()
        {
            this.dtCmDishKey = GetCmDishKey();
            this.dtCmSetDish = GetCmSetDish();
            this.dtCmSetReplaceDish = GetCmSetReplaceDish();
        }

        /// <summary>
        /// Reloads only the dish table; the set and replacement tables keep what Init loaded. The
        /// old table object is dropped, so row edits made only in memory (marketing prices,
        /// ChangeDishEstimateAmount) are not carried into the new one.
        /// </summary>
        public void RefreshCmDishKey()
        {
            this.dtCmDishKey = GetCmDishKey();
        }

        private DataTable GetCmDishKey()
        {
            return CmDishKey_DAL.Instance().GetCmDishKey();
        }

        private DataTable GetCmSetDish()
        {
            return CmDishKey_DAL.Instance().GetCmSetDish();
        }

        private DataTable GetCmSetReplaceDish()
        {
            return CmDishKey_DAL.Instance().GetCmSetReplaceDish();
        }

        /// <summary>
        /// Cached copies that the public methods filter and, in places, edit in place. They stay
        /// empty until Init fills them.
        /// </summary>
        private DataTable dtCmDishKey = new DataTable();
        private DataTable dtCmSetDish = new DataTable();
        private DataTable dtCmSetReplaceDish = new DataTable();

        /// <summary>
        /// Returns every cached dish of one rdc_id, ordered by dish_order, with each row mapped
        /// through GetModel. No match gives an empty list.
        /// </summary>
        public List<CmDishKey> GetCmDishKey(string rdcId)
        {
            List<CmDishKey> listCmDishKey = new List<CmDishKey>();
            DataRow[] drs = dtCmDishKey.Select("rdc_id='" + rdcId + "'", "dish_order");
            foreach (DataRow dr in drs)
            {
                listCmDishKey.Add(GetModel(dr));
            }
            return listCmDishKey;
        }

        public List<CmDishKey> SearchCmDishKey(string dishCode)
        {
            // Quotes and commas are stripped before the value is placed in the Select filter.
            // dishCode must not be null.
            dishCode = dishCode.Replace("'", "").Replace(",", "");
            List<CmDishKey> listCmDishKey = new List<CmDishKey>();
            // Substring match on dish_code. For example "12" matches both "120" and "312".
            DataRow[] drs = dtCmDishKey.Select("dish_code like '%" + dishCode + "%'", "dish_order");
            foreach (DataRow dr in drs)
            {
                CmDishKey cmDishKey = GetModel(dr);
                listCmDishKey.Add(cmDishKey);

                //处理辅位规格
                if (cmDishKey.isHaveAssistUnit)
                {
                    // Each assist spec adds a copy of the base entry right after it, with only
                    // cmDishAssist set. A dish with two specs therefore yields three list entries:
                    // the base one followed by two copies.
                    List<CmDishAssist> listCmDishAssist = CmDishAssist_BLL.Instance().GetCmDishAssist(cmDishKey.dishId ?? "");
                    foreach (CmDishAssist item in listCmDishAssist )
                    {
                        CmDishKey newmodel = (CmDishKey)MyCommon.CloneObject.Clone(cmDishKey);
                        newmodel.cmDishAssist = item;
                        listCmDishKey.Add(newmodel);
                    }
                }
            }
            return listCmDishKey;
        }

        /// <summary>
        /// Maps one cached dish row to a CmDishKey. Text fields are read as column + "", so DBNull
        /// becomes an empty string. Most flags are true only for the text "1".
        /// </summary>
        private CmDishKey GetModel(DataRow drItem)
        {
            CmDishKey cmDishKey = new CmDishKey();
            // The dish id is filled whenever the row has one; otherwise dishId stays at its
            // default and later lookups by id fall back to an empty string.
            if (!string.IsNullOrEmpty(drItem["dish_id"] + ""))
            {
                cmDishKey.dishId = drItem["dish_id"] + "";
            }
            cmDishKey.rdcId = drItem["rdc_id"] + "";
            cmDishKey.dishCode = drItem["dish_code"] + "";
            cmDishKey.dishOrder = drItem["dish_order"] + "";
            cmDishKey.backgroundColor = drItem["background_color"] + "";
            cmDishKey.foregroundColor = drItem["foreground_color"] + "";
            cmDishKey.dishName = drItem["dish_name"] + "";
            cmDishKey.isHaveAssistUnit = ((drItem["is_have_assist_unit"] + "") == "1" ? true : false);
            cmDishKey.isNewDish = ((drItem["is_new_dish"] + "") == "1" ? true : false);
            cmDishKey.isPushDish = ((drItem["is_push_dish"] + "") == "1" ? true : false);
            cmDishKey.categoryId = drItem["category_id"] + "";
            cmDishKey.foreignName = drItem["foreign_name"] + "";
            cmDishKey.categoryCode = drItem["category_code"] + "";
            cmDishKey.isWeigh = ((drItem["is_weigh"] + "") == "1" ? true : false);
            cmDishKey.isDelivery = ((drItem["is_delivery"] + "") == "1" ? true : false);
            cmDishKey.isDiscount = ((drItem["is_discount"] + "") == "1" ? true : false);
            cmDishKey.isWine = ((drItem["is_wine"] + "") == "1" ? true : false);
            // A dish_set_div of 0 or one that does not parse becomes 1. "2" gives 2. Any other
            // number, such as 3, leaves dishSetDiv at the model's default.
            int setDiv = 0;
            int.TryParse((drItem["dish_set_div"] + ""), out setDiv);
            if (setDiv == 0)
            {
                setDiv = 1;
            }
            if (setDiv == 1)
            {
                cmDishKey.dishSetDiv = 1;
            }
            else if (setDiv == 2)
            {
                cmDishKey.dishSetDiv = 2;
            }
            cmDishKey.daId = drItem["da_id"] + "";
            cmDishKey.daName = drItem["da_name"] + "";
            cmDishKey.unitId = drItem["unit_id"] + "";
            cmDishKey.unitName = drItem["unit_name"] + "";
            cmDishKey.baseUnitPrice = drItem["base_unit_price"] + "";
            cmDishKey.currentUnitPrice = drItem["current_unit_price"] + "";
            cmDishKey.memberUnitPrice = drItem["member_unit_price"] + "";
            cmDishKey.isHasRebateMoney = drItem["is_has_rebate_money"] + "";
            decimal rebateMoney = 0;
            decimal.TryParse((drItem["rebate_money"] + ""), out rebateMoney);
            cmDishKey.rebateMoney = rebateMoney;
            cmDishKey.memberUnitPrice = drItem["member_unit_price"] + "";
            cmDishKey.isGiveDish = ((drItem["is_give_dish"] + "") == "1" ? true : false);
            // decimal.Parse and int.Parse here and below throw on empty or non-numeric values.
            // Those columns must hold numbers, or the whole mapping fails.
            cmDishKey.consumeNum = decimal.Parse(drItem["consume_num"] + "");
            cmDishKey.giveDishId = drItem["give_dish_id"] + "";
            cmDishKey.giveDishDaId = drItem["give_dish_da_id"] + "";
            cmDishKey.giveNum = decimal.Parse(drItem["give_num"] + "");
            // No estimate is marked by an empty estimateId and an amount of -1. DelDishEstimate
            // writes the same pair back into the row.
            if (string.IsNullOrEmpty(drItem["estimate_id"] + ""))
            {
                cmDishKey.isEstimate = false;
                cmDishKey.estimateId = "";
                cmDishKey.estimateAmount = -1;
            }
            else
            {
                cmDishKey.isEstimate = true;
                cmDishKey.estimateId = drItem["estimate_id"] + "";
                // estimate_amount is parsed only when an estimate exists. An estimated dish with
                // an empty amount throws here.
                cmDishKey.estimateAmount = int.Parse(drItem["estimate_amount"] + "");
            }
            cmDishKey.giveDuaId = drItem["give_dua_id"] + "";
            cmDishKey.giveCategoryId = drItem["give_category_id"] + "";
            cmDishKey.duaId = drItem["dua_id"] + "";
            cmDishKey.dishDiscountType = int.Parse(drItem["dish_discount_type"] + "");
            cmDishKey.discountRate = int.Parse(drItem["discount_rate"] + "");     //折扣率

            // A base row is never an assist spec. The GetCmDishKey(dishId, daId) overload sets
            // this to true after it overlays a spec.
            cmDishKey.isAssistUnit = false;
            // Unlike the flags above, these two count anything but "0" as true, including an empty
            // value.
            cmDishKey.isMarketingActivityDaySpecial = ((drItem["is_marketing_activity_day_special"] + "") == "0" ? false : true);
            cmDishKey.isMarketingActivityDiscount = ((drItem["is_marketing_activity_discount"] + "") == "0" ? false : true);
            cmDishKey.marketingActivityCreateTime = drItem["marketing_activity_create_time"] + "";
            return cmDishKey;
        }

        /// <summary>
        /// Builds the set components for one dish from the cached set table. It returns null, not
        /// an empty list, when the dish has no rows, so callers must check for null.
        /// </summary>
        public List<CmSetDish> GetTheSetDish(string dishId)
        {
            //套菜信息 cm_set_dish
            DataRow[] drSetDish = dtCmSetDish.Select("dish_id='" + dishId + "'");
            if (drSetDish == null)
            {
                return null;
            }
            if (drSetDish.Length == 0)
            {
                return null;
            }

            List<CmSetDish> listCmSetDish = new List<CmSetDish>();

            foreach (DataRow dr in drSetDish)
            {
                CmSetDish cmSetDish = new CmSetDish();
                cmSetDish.sdId = dr["sd_id"] + "";
                cmSetDish.dishId = dr["dish_id"] + "";
                cmSetDish.createTime = dr["create_time"] + "";
                int portionNum = 0;
                int.TryParse((dr["portion_num"] + ""), out portionNum);
                // A missing or zero portion count is read as one portion.
                if (portionNum == 0)
                {
                    portionNum = 1;
                }
                cmSetDish.portionNum = portionNum;
                cmSetDish.setDishId = dr["set_dish_id"] + "";
                cmSetDish.setDaId = dr["set_da_id"] + "";
                listCmSetDish.Add(cmSetDish);
            }

            return listCmSetDish;
        }

        /// <summary>
        /// Returns the replacement options for one set component, ordered by show_seq. Unlike
        /// GetTheSetDish, no match gives an empty list.
        /// </summary>
        public List<CmSetReplaceDish> GetTheSetReplaceDish(string sdId)
        {
            DataRow[] drSetReplaceDish = dtCmSetReplaceDish.Select("sd_id='" + sdId + "'", "show_seq");
            {
                if (drSetReplaceDish == null)
                {
                    return new List<CmSetReplaceDish>();
                }
                if (drSetReplaceDish.Length == 0)
                {
                    return new List<CmSetReplaceDish>();
                }
                List<CmSetReplaceDish> listCmSetReplaceDish = new List<CmSetReplaceDish>();

                foreach (DataRow dr in drSetReplaceDish)
                {
                    CmSetReplaceDish cmSetReplaceDish = new CmSetReplaceDish();
                    cmSetReplaceDish.sdId = dr["sd_id"] + "";
                    cmSetReplaceDish.dishId = dr["dish_id"] + "";
                    int portionNum = 0;
                    // Same rule as for set components: a portion_num of 0 or one that does not
                    // parse counts as 1.
                    int.TryParse((dr["portion_num"] + ""), out portionNum);
                    if (portionNum == 0)
                    {
                        portionNum = 1;
                    }
                    cmSetReplaceDish.portionNum = portionNum;
                    cmSetReplaceDish.daId = dr["da_id"] + "";
                    decimal priceChange = 0;
                    // A price_change that does not parse becomes 0.
                    decimal.TryParse((dr["price_change"] + ""), out priceChange);
                    cmSetReplaceDish.priceChange = priceChange;
                    cmSetReplaceDish.srdId = dr["srd_id"] + "";
                    listCmSetReplaceDish.Add(cmSetReplaceDish);
                }

                return listCmSetReplaceDish;
            }
        }

        /// <summary>
        /// Resolves a dish and spec into two outputs, both first reset to null. cmDishKey stays
        /// null only when the dish is not cached. When it is found it always holds the base row,
        /// even if daId names an assist spec. cmDishAssist is filled only when daId differs from
        /// the base spec, the dish has assist units, and the lookup returns a spec with a daId.
        /// </summary>
        public void GetCmSetDishKey(string dishId, string daId, ref CmDishKey cmDishKey, ref CmDishAssist cmDishAssist)
        {
            cmDishKey = null;
            cmDishAssist = null;
            DataRow[] drs = dtCmDishKey.Select("dish_id='" + dishId + "'");
            if (drs == null)
            {
                return;
            }
            if (drs.Length == 0)
            {
                return;
            }
            // Only the first matching row is used. Rows of the same dish under other rdc_ids are
            // ignored.
            DataRow dr = drs[0];
            cmDishKey = GetModel(dr);
            if (cmDishKey.daId == daId)
            {
                return;
            }
            if (!cmDishKey.isHaveAssistUnit)
            {
                return;
            }
            cmDishAssist = CmDishAssist_BLL.Instance().GetTheDishAssist(dishId, daId);
            // An empty daId on the returned spec means no such spec, so the output is cleared.
            if (string.IsNullOrEmpty(cmDishAssist.daId))
            {
                cmDishAssist = null;
            }
        }

        /// <summary>
        /// Returns one CmDishKey describing the dish in the requested spec. If daId is the base
        /// spec, the base row comes back as is. If it names an assist spec, that spec's pricing,
        /// gift, discount and marketing fields are copied over the base row and isAssistUnit is set
        /// to true. A dish that is not found, or a spec that does not exist, gives a new empty
        /// CmDishKey rather than null.
        /// </summary>
        public CmDishKey GetCmDishKey(string dishId, string daId)
        {
            CmDishKey cmDishKey = new CmDishKey();
            DataRow[] drs = dtCmDishKey.Select("dish_id='" + dishId + "'");
            if (drs != null)
            {
                if (drs.Length > 0)
                {
                    DataRow dr = drs[0];
                    cmDishKey = GetModel(dr);
                    if (cmDishKey.daId == daId)
                    {
                        return cmDishKey;
                    }
                    if (!cmDishKey.isHaveAssistUnit)
                    {
                        return new CmDishKey();
                    }
                    CmDishAssist cmDishAssist = CmDishAssist_BLL.Instance().GetTheDishAssist(dishId, daId);
                    if (string.IsNullOrEmpty(cmDishAssist.daId))
                    {
                        return new CmDishKey();
                    }
                    // Only the spec-dependent fields are replaced. Name, code, category and flags
                    // such as isWeigh still come from the base row.
                    cmDishKey.daId = cmDishAssist.daId;
                    cmDishKey.daName = cmDishAssist.daName;
                    cmDishKey.unitId = cmDishAssist.unitId;
                    cmDishKey.unitName = cmDishAssist.unitName;
                    cmDishKey.baseUnitPrice = cmDishAssist.baseUnitPrice;
                    cmDishKey.currentUnitPrice = cmDishAssist.currentUnitPrice;
                    cmDishKey.rebateMoney = cmDishAssist.rebateMoney;
                    cmDishKey.isHasRebateMoney = cmDishAssist.isHasRebateMoney;
                    cmDishKey.memberUnitPrice = cmDishAssist.memberUnitPrice;
                    cmDishKey.isGiveDish = cmDishAssist.isGiveDish;
                    cmDishKey.consumeNum = cmDishAssist.consumeNum;
                    cmDishKey.giveDishId = cmDishAssist.giveDishId;
                    cmDishKey.giveDishDaId = cmDishAssist.giveDishDaId;
                    cmDishKey.giveNum = cmDishAssist.giveNum;
                    cmDishKey.giveDuaId = cmDishAssist.giveDuaId;
                    cmDishKey.giveCategoryId = cmDishAssist.giveCategoryId;
                    cmDishKey.duaId = cmDishAssist.duaId;
                    cmDishKey.discountRate = cmDishAssist.discountRate;
                    cmDishKey.dishDiscountType = cmDishAssist.dishDiscountType;
                    cmDishKey.isMarketingActivityDaySpecial = cmDishAssist.isMarketingActivityDaySpecial;
                    cmDishKey.isMarketingActivityDiscount = cmDishAssist.isMarketingActivityDiscount;
                    cmDishKey.marketingActivityCreateTime = cmDishAssist.marketingActivityCreateTime;

                    cmDishKey.isAssistUnit = true;
                }
            }
            return cmDishKey;
        }

        /// <summary>
        /// 设置估清
        /// </summary>
        /// <param name="cmDishEstimate"></param>
        /// <returns></returns>
        public bool SetDishEstimate(CmDishEstimate cmDishEstimate)
        {
            bool flag = false;
            try
            {
                // The database write happens first. If it throws, the cached rows keep their old
                // estimate and false is returned.
                CmDishKey_DAL.Instance().SetDishEstimate(cmDishEstimate);
                // A dish can have one cached row per rdc_id, and all of them get the new estimate.
                DataRow[] drs = dtCmDishKey.Select("dish_id='" + cmDishEstimate.dishId + "'");
                if (drs != null)
                {
                    foreach (DataRow dr in drs)
                    {
                        dr["estimate_id"] = cmDishEstimate.estimateId;
                        dr["estimate_amount"] = cmDishEstimate.amount;
                    }
                }
                flag = true;
            }
            catch (Exception ex)
            {
                Log.BugInfo("设置沽清失败!", ex.ToString(), "");
            }

            return flag;
        }

        /// <summary>
        /// Subtracts amount from the cached estimate of every row of the dish, without touching the
        /// database. For example, 10 becomes 7 for an amount of 3, and a negative amount adds stock
        /// back. Each rdc_id touched is added once to alRdcId, which the caller supplies and which
        /// may already hold ids.
        /// </summary>
        public void ChangeDishEstimateAmount(int amount, string dishId, ref ArrayList alRdcId)
        {
            DataRow[] drs = dtCmDishKey.Select("dish_id='" + dishId + "'");
            if (drs != null)
            {
                foreach (DataRow dr in drs)
                {
                    // Throws if estimate_amount is empty, since int.Parse needs a number.
                    dr["estimate_amount"] = int.Parse(dr["estimate_amount"] + "") - amount;
                    string rdcId = dr["rdc_id"] + "";
                    if (!alRdcId.Contains(rdcId))
                    {
                        alRdcId.Add(rdcId);
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the first cached row of the dish. If none matches, it returns 0 and leaves
        /// dishName and isEstimate as the caller passed them.
        /// </summary>
        public int GetEstimateAmount(string dishId, ref string dishName, ref bool isEstimate)
        {
            int amount = 0;
            DataRow[] drs = dtCmDishKey.Select("dish_id='" + dishId + "'");
            if (drs != null)
            {
                foreach (DataRow dr in drs)
                {
                    amount = int.Parse(dr["estimate_amount"] + "");
                    dishName = dr["dish_name"] + "";
                    isEstimate = ((dr["estimate_id"] + "") == "" ? false : true);
                    break;
                }
            }
            return amount;
        }

        /// <summary>
        /// 设置营销菜品
        /// </summary>
        /// <param name="dishID"></param>
        /// <param name="daId"></param>
        /// <param name="activityType"></param>
        /// <param name="madsId"></param>
        /// <param name="discountValue"></param>
        /// <param name="specialPrice"></param>
        /// <returns></returns>
        public bool SetMarketingActivity(string dishID, string daId, int activityType, string madsId, int discountValue, decimal specialPrice,
             string activityCreateTime, ref bool isHasMarketingActivity)
        {
            // Applies a marketing price to cached rows of one dish spec, first in the dish table
            // and, only if nothing matched there, in CmDishAssist_BLL's table.
            // isHasMarketingActivity reports whether any row matched, including rows that kept
            // their older activity. The return value is true unless an exception was logged.
            isHasMarketingActivity = false;
            bool flag = false;
            try
            {
                DataRow[] drs = dtCmDishKey.Select("dish_id='" + dishID + "' and da_id='" + daId + "'");
                if (drs != null)
                {
                    foreach (DataRow dr in drs)
                    {
                        isHasMarketingActivity = true;

                        // Only rows that already carry both a mads_id list and a create time go
                        // through the comparison below. Rows without them take the new activity
                        // directly.
                        if (!(string.IsNullOrEmpty(dr["mads_id"] + "") || string.IsNullOrEmpty(dr["marketing_activity_create_time"] + "")))
                        {
                            // mads_id holds a list of ids, each ending in a comma, for example
                            // "a,b,". The new id and its type flag are recorded even when the
                            // older price is kept.
                            dr["mads_id"] = dr["mads_id"] + madsId + ",";

                            if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                            {
                                dr["is_marketing_activity_day_special"] = 1;
                            }
                            else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                            {
                                dr["is_marketing_activity_discount"] = 1;
                            }

                            // With the same activity type, the later create time wins. If the new
                            // activity was created before the stored one, the row keeps its price.
                            if (activityType == int.Parse(dr["dish_discount_type"].ToString()))
                            {
                                DateTime newCreateTime = Convert.ToDateTime(activityCreateTime);
                                DateTime oldCreateTime = Convert.ToDateTime(dr["marketing_activity_create_time"] + "");
                                TimeSpan timeSpan = newCreateTime - oldCreateTime;
                                if (timeSpan.TotalSeconds < 0)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // With a different type, the new price is worked out first: the
                                // special price, or base × discountValue / 100. For example, base
                                // 50 at 80 gives 40. If the current price is already lower, say
                                // 30, the row keeps it.
                                decimal oldVerifySpecialPrice = 0;
                                if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                                {
                                    oldVerifySpecialPrice = specialPrice;

                                }
                                else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                                {
                                    decimal.TryParse(dr["base_unit_price"] + "", out oldVerifySpecialPrice);
                                    oldVerifySpecialPrice = oldVerifySpecialPrice * discountValue / 100;
                                }

                                if (Convert.ToDecimal(dr["current_unit_price"] + "") < oldVerifySpecialPrice)
                                {
                                    continue;
                                }
                            }

                        }

                        // The new activity takes over the row's discount type, price, rate and
                        // create time.
                        dr["dish_discount_type"] = activityType;
                        dr["mads_id"] = dr["mads_id"] + madsId + ",";
                        if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                        {
                            dr["current_unit_price"] = specialPrice;
                            // A day special keeps a rate of 100, and the price is set outright.
                            dr["discount_rate"] = 100;
                            dr["is_marketing_activity_day_special"] = 1;
                        }
                        else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                        {
                            // A discount is stored as text with two decimals, for example 50 × 85
                            // / 100 → "42.50".
                            dr["current_unit_price"] = (Convert.ToDecimal(dr["base_unit_price"] + "") * discountValue / 100).ToString("F2");
                            dr["discount_rate"] = discountValue;
                            dr["is_marketing_activity_discount"] = 1;
                        }
                        dr["marketing_activity_create_time"] = activityCreateTime;
                    }
                }

                // Assist rows are never considered once a base row matched, even if every base row
                // was skipped.
                if (isHasMarketingActivity)
                {
                    return true;
                }

                // Same rules as above, applied to the assist-spec cache owned by CmDishAssist_BLL.
                drs = CmDishAssist_BLL.Instance().dtCmDishAssist.Select("dish_id='" + dishID + "' and da_id='" + daId + "'");
                if (drs != null)
                {
                    foreach (DataRow dr in drs)
                    {
                        isHasMarketingActivity = true;

                        if (!(string.IsNullOrEmpty(dr["mads_id"] + "") || string.IsNullOrEmpty(dr["marketing_activity_create_time"] + "")))
                        {
                            dr["mads_id"] = dr["mads_id"] + madsId + ",";

                            if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                            {
                                dr["is_marketing_activity_day_special"] = 1;
                            }
                            else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                            {
                                dr["is_marketing_activity_discount"] = 1;
                            }

                            if (activityType == int.Parse(dr["dish_discount_type"].ToString()))
                            {
                                DateTime newCreateTime = Convert.ToDateTime(activityCreateTime);
                                DateTime oldCreateTime = Convert.ToDateTime(dr["marketing_activity_create_time"] + "");
                                TimeSpan timeSpan = newCreateTime - oldCreateTime;
                                if (timeSpan.TotalSeconds < 0)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                decimal oldVerifySpecialPrice = 0;
                                if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                                {
                                    oldVerifySpecialPrice = specialPrice;

                                }
                                else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                                {
                                    decimal.TryParse(dr["base_unit_price"] + "", out oldVerifySpecialPrice);
                                    oldVerifySpecialPrice = oldVerifySpecialPrice * discountValue / 100;
                                }

                                if (Convert.ToDecimal(dr["current_unit_price"] + "") < oldVerifySpecialPrice)
                                {
                                    continue;
                                }
                            }
                        }

                        dr["dish_discount_type"] = activityType;
                        dr["mads_id"] = dr["mads_id"] + madsId + ",";
                        if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                        {
                            dr["current_unit_price"] = specialPrice;
                            dr["discount_rate"] = 100;
                            dr["is_marketing_activity_day_special"] = 1;
                        }
                        else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                        {
                            dr["current_unit_price"] = (Convert.ToDecimal(dr["base_unit_price"] + "") * discountValue / 100).ToString("F2");
                            dr["discount_rate"] = discountValue;
                            dr["is_marketing_activity_discount"] = 1;
                        }
                        dr["marketing_activity_create_time"] = activityCreateTime;
                    }
                }

                // Reached even when no row matched anywhere. The caller tells that case apart
                // through isHasMarketingActivity.
                flag = true;
            }
            catch (Exception ex)
            {
                Log.BugInfo(string.Format("设置营销菜品失败! dish_id:{0} da_id={1} mads_id={2}", dishID, daId, madsId), ex.ToString(), "");
            }

            return flag;
        }

        /// <summary>
        /// 取消营销菜品
        /// </summary>
        /// <param name="madsId"></param>
        /// <param name="activityType"></param>
        /// <returns></returns>
        public bool CancelMarketingActivity( string madsId, int activityType)
        {
            bool flag = false;
            try
            {
                // The substring match also hits ids that contain madsId inside a longer id; such
                // rows are skipped, and the Replace below removes only exact "id," entries.
                DataRow[] drs = dtCmDishKey.Select("mads_id like '%" + madsId + "%'");
                if (drs != null)
                {
                    foreach (DataRow dr in drs)
                    {
                        if (!MyCommon.CharClass.ContainsId(dr["mads_id"] + "", madsId))
                        {
                            continue;
                        }
                        // The row returns to no discount type, a rate of 100 and its base price,
                        // whatever other ids remain in mads_id.
                        dr["dish_discount_type"] = 0;
                        dr["discount_rate"] = 100;
                        // Removes every "madsId," occurrence from the list.
                        dr["mads_id"] = (dr["mads_id"] + "").Replace(madsId + ",", "");
                        dr["current_unit_price"] = dr["base_unit_price"];
                        dr["marketing_activity_create_time"] = "";
                        // Only the flag of the given activity type is cleared; the other flag
                        // keeps its value.
                        if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                        {
                            dr["is_marketing_activity_day_special"] = 0;
                        }
                        else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                        {
                            dr["is_marketing_activity_discount"] = 0;
                        }
                    }
                }

                // The same reset is applied to the assist-spec cache.
                drs = CmDishAssist_BLL.Instance().dtCmDishAssist.Select("mads_id like '%" + madsId + "%'");
                if (drs != null)
                {
                    foreach (DataRow dr in drs)
                    {
                        if (!MyCommon.CharClass.ContainsId(dr["mads_id"] + "", madsId))
                        {
                            continue;
                        }
                        dr["dish_discount_type"] = 0;
                        dr["discount_rate"] = 100;
                        dr["mads_id"] = (dr["mads_id"] + "").Replace(madsId + ",", "");
                        dr["current_unit_price"] = dr["base_unit_price"];
                        dr["marketing_activity_create_time"] = "";
                        if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDaySpecial)
                        {
                            dr["is_marketing_activity_day_special"] = 0;
                        }
                        else if (activityType == (int)MyCommon.EnumClass.DishDiscountType.marketingActivityDiscount)
                        {
                            dr["is_marketing_activity_discount"] = 0;
                        }
                    }
                }

                flag = true;
            }
            catch (Exception ex)
            {
                Log.BugInfo(string.Format("取消营销菜品失败!mads_id={0}", madsId), ex.ToString(), "");
            }

            return flag;
        }

        /// <summary>
        /// Removes the estimate in the database and then in every cached row of the dish. If the
        /// database call throws, the cache is left as it was and false is returned.
        /// </summary>
        public bool DelDishEstimate(string dishId)
        {
            bool flag = false;
            try
            {
                CmDishKey_DAL.Instance().DelDishEstimate(dishId);
                DataRow[] drs = dtCmDishKey.Select("dish_id='" + dishId + "'");
                if (drs != null)
                {
                    foreach (DataRow dr in drs)
                    {
                        // The empty id and -1 are the same no-estimate values that GetModel
                        // produces.
                        dr["estimate_id"] = "";
                        dr["estimate_amount"] = -1;
                    }
                }
                flag = true;
            }
            catch (Exception ex)
            {
                Log.BugInfo("删除沽清失败!", ex.ToString(), "");
            }

            return flag;
        }
    }
}
