/*
 * Reads the dishes of one bill and converts result rows into NorralinBillDishes objects. GetList
 * returns the raw DataSet and DataRowToModel maps a single row, so callers loop over the table
 * themselves. Each column is copied in one of three ways: as text, parsed to a number with 0 as
 * the fallback, or compared with "1" to make a boolean flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    /// <summary>
    /// 数据访问类:账单菜品表
    /// </summary>
    public class NorralinBillDishes_DAL
    {
        public NorralinBillDishes_DAL() { }

        /// <summary>
        /// 获取账单的菜品（按点菜顺序）
        /// </summary>
        public DataSet GetList(string billId)
        {
            // Rows whose delete_flag is not 0 are excluded, and the rest come back in show_seq
            // order as sorted by the database.
            string sql = "select * from norralin_bill_dishes where bill_id=@billId and delete_flag=0 order by show_seq";
            return DbHelperMySQL.Query(sql, new MySqlParameter("@billId", billId));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinBillDishes DataRowToModel(DataRow row)
        {
            MyModel.NorralinBillDishes model = new MyModel.NorralinBillDishes();
            // A null row returns a model with every field left at its default.
            if (row != null)
            {
                model.bdId = row["bd_id"].ToString();
                model.billId = row["bill_id"].ToString();
                model.billNo = row["bill_no"].ToString();
                model.dishId = row["dish_id"].ToString();
                model.dishCode = row["dish_code"].ToString();
                model.dishName = row["dish_name"].ToString();
                model.dishOriName = row["dish_ori_name"].ToString();
                model.categoryId = row["category_id"].ToString();
                model.daId = row["da_id"].ToString();
                model.daName = row["da_name"].ToString();
                model.unitId = row["unit_id"].ToString();
                model.unitName = row["unit_name"].ToString();
                model.duaId = row["dua_id"].ToString();
                // Quantities and money amounts are parsed as decimals, so fractional values such
                // as a weighed 1.5 are kept. Null or malformed values become 0.
                decimal unitNum = 0;
                decimal.TryParse(row["unit_num"].ToString(), out unitNum);
                model.unitNum = unitNum;
                decimal baseUnitPrice = 0;
                decimal.TryParse(row["base_unit_price"].ToString(), out baseUnitPrice);
                model.baseUnitPrice = baseUnitPrice;
                decimal currentUnitPrice = 0;
                decimal.TryParse(row["current_unit_price"].ToString(), out currentUnitPrice);
                model.currentUnitPrice = currentUnitPrice;
                // member_unit_price is kept as text, unlike the other prices, so a null stays an
                // empty string instead of becoming 0.
                model.memberUnitPrice = row["member_unit_price"].ToString();
                decimal baseTotalCost = 0;
                decimal.TryParse(row["base_total_cost"].ToString(), out baseTotalCost);
                model.baseTotalCost = baseTotalCost;
                decimal currentTotalCost = 0;
                decimal.TryParse(row["current_total_cost"].ToString(), out currentTotalCost);
                model.currentTotalCost = currentTotalCost;
                int discount = 0;
                // discount and the other integer columns use int.TryParse, so a value such as 8.5
                // fails and becomes 0 instead of being rounded.
                int.TryParse(row["discount"].ToString(), out discount);
                model.discount = discount;
                int discountType = 0;
                int.TryParse(row["discount_type"].ToString(), out discountType);
                model.discountType = discountType;
                int dishSatus = 0;
                int.TryParse(row["dish_satus"].ToString(), out dishSatus);
                model.dishSatus = dishSatus;
                int dishSetDiv = 0;
                int.TryParse(row["dish_set_div"].ToString(), out dishSetDiv);
                model.dishSetDiv = dishSetDiv;
                model.sdId = row["sd_id"].ToString();
                // parent_bd_id and sd_id are copied as text; an empty string here means the column
                // was null.
                model.parentBdId = row["parent_bd_id"].ToString();
                int childrenDishCount = 0;
                int.TryParse(row["children_dish_count"].ToString(), out childrenDishCount);
                model.childrenDishCount = childrenDishCount;
                decimal setDishChangeMoney = 0;
                decimal.TryParse(row["set_dish_change_money"].ToString(), out setDishChangeMoney);
                model.setDishChangeMoney = setDishChangeMoney;
                // A flag is true only for the exact text "1". The value "0", a null (read as an
                // empty string) or any other text such as "true" gives false.
                model.isEstimate = row["is_estimate"].ToString() == "1" ? true : false;
                model.isDiscount = row["is_discount"].ToString() == "1" ? true : false;
                model.isDelivery = row["is_delivery"].ToString() == "1" ? true : false;
                model.isWeigh = row["is_weigh"].ToString() == "1" ? true : false;
                model.isGiveDish = row["is_give_dish"].ToString() == "1" ? true : false;
                model.giveDishId = row["give_dish_id"].ToString();
                model.giveDishDaId = row["give_dish_da_id"].ToString();
                model.giveDuaId = row["give_dua_id"].ToString();
                model.giveCategoryId = row["give_category_id"].ToString();
                decimal giveNum = 0;
                decimal.TryParse(row["give_num"].ToString(), out giveNum);
                model.giveNum = giveNum;
                decimal gaveNum = 0;
                decimal.TryParse(row["gave_num"].ToString(), out gaveNum);
                model.gaveNum = gaveNum;
                decimal consumeNum = 0;
                decimal.TryParse(row["consume_num"].ToString(), out consumeNum);
                model.consumeNum = consumeNum;
                // These is_has_* and is_remark_dish columns stay as strings, unlike the is_*
                // columns above that become booleans, so callers must compare them as text.
                model.isHasRebateMoney = row["is_has_rebate_money"].ToString();
                decimal rebateMoney = 0;
                decimal.TryParse(row["rebate_money"].ToString(), out rebateMoney);
                model.rebateMoney = rebateMoney;
                model.isHasRemarkDish = row["is_has_remark_dish"].ToString();
                model.isRemarkDish = row["is_remark_dish"].ToString();
                model.remarkDishId = row["remark_dish_id"].ToString();
                // The rdc array columns are copied unsplit, and any separator inside them is left
                // for callers to handle.
                model.rdcIdArray = row["rdc_id_array"].ToString();
                model.rdcNameArray = row["rdc_name_array"].ToString();
                model.rdcIdArrayPrice = row["rdc_id_array_price"].ToString();
                model.rdcNameArraysPrice = row["rdc_name_arrays_price"].ToString();
                int mcoId = 0;
                // mco_id is parsed to an int, so a non-numeric value is stored as 0.
                int.TryParse(row["mco_id"].ToString(), out mcoId);
                model.mcoId = mcoId;
                model.cancelReasonId = row["cancel_reason_id"].ToString();
                model.cancelReasonName = row["cancel_reason_name"].ToString();
                int showSeq = 0;
                int.TryParse(row["show_seq"].ToString(), out showSeq);
                // show_seq becomes an int here, while GetList sorts by the column's own type in
                // the database.
                model.showSeq = showSeq;
                model.orderTime = row["order_time"].ToString();
                model.userId = row["user_id"].ToString();
                model.loginUserName = row["login_username"].ToString();
                model.name = row["name"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                // Timestamps are kept as the text from the column value's ToString; when the
                // column arrives as a DateTime, that text follows the current culture.
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                int version = 0;
                int.TryParse(row["version"].ToString(), out version);
                model.version = version;
                int deleteFlag = 0;
                int.TryParse(row["delete_flag"].ToString(), out deleteFlag);
                // delete_flag is still read, although rows from GetList always have it at 0.
                model.deleteFlag = deleteFlag;
            }
            return model;
        }
    }
}
