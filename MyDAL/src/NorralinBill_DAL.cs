/*
 * Reads and writes the norralin_bill table and the bill-number and call-number counters, using
 * DbHelperMySQL for every query. Most statements are built with string.Format, and every string
 * value passes through EscapeSql first; the two shift reports bind MySqlParameter values instead.
 * Writes that touch several rows are collected into one list and sent together through
 * ExecuteSqlTran, so a bill and its payments or dish estimates change together. GetModel looks up
 * a bill by id and hands the first matching row to DataRowToModel, which any other caller holding
 * a norralin_bill row can use the same way. The class keeps no state between calls.
 */
using System;
using System.Text;//用于处理大量数据（StringBuilder）类
using System.Data;
using System.IO;//文件操作类
using System.Collections.Generic;//泛型List<model>
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;
namespace MyDAL
{
    /// <summary>
    /// 数据访问类:账单表
    /// </summary>
    public class NorralinBill_DAL
    {
        /// <summary>
        /// There is nothing to set up; each method works only from its arguments and the database.
        /// </summary>
        public NorralinBill_DAL() { }

        /// <summary>
        /// Passes null through unchanged and escapes every other string with MySqlHelper so it can
        /// sit inside single quotes in a formatted statement.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        #region 获取账单序号和叫号序号

        /// <summary>
        /// 获取账单序号
        /// </summary>
        public string GetMaxBillNo(string startDateTime, string endDateTime, string restId, string chainId, string deviceNo)
        {
            // Declared before the try so the catch can log the statement that failed along with
            // the exception.
            string sql = "";
            try
            {
                // Takes the last four characters of bill_no as a signed number, so only the
                // trailing four-digit counter matters; with no matching bills IFNULL yields 0.
                sql = "select IFNULL(max(cast( right(bill_no,4) as signed)),0) as maxBillNo from norralin_bill where create_time>='{0}' and create_time<'{1}' and chain_id='{2}' and rest_id='{3}' and device_no='{4}'";
                // The time window is half-open: a bill created exactly at endDateTime falls
                // outside it and counts toward the next window.
                sql = string.Format(sql, EscapeSql(startDateTime), EscapeSql(endDateTime), EscapeSql(chainId), EscapeSql(restId), EscapeSql(deviceNo));
                // Because of IFNULL the query returns 0 rather than SQL NULL when nothing matches,
                // so the ToString and int.Parse below get a number.
                object obj = DbHelperMySQL.GetSingle(sql);
                // Next number is the current maximum plus one, e.g. a maximum of 41 gives 42,
                // padded to "0042".
                int currentBillNo = int.Parse(obj.ToString()) + 1;
                // PadLeft only widens, so once the counter passes 9999 the result is five digits
                // and the right(bill_no,4) read on the next call no longer sees the full value.
                return currentBillNo.ToString().PadLeft(4, '0');
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取账单号失败!\r\n" + sql, ex.ToString(), "");
                // Callers get null rather than an exception when the query or the parse fails.
                return null;
            }
        }

        /// <summary>
        /// 获取叫号序号
        /// </summary>
        public int GetCurrentCallNo(string startDateTime, string endDateTime, int callNoBegin, int callNoEnd)
        {
            string sql = "";
            try
            {
                // Only call numbers inside the given inclusive range count, so numbers from
                // another range in the same window are ignored.
                sql = "select IFNULL(max(current_call_no),0) as currentCallNo from cm_current_call_no where create_time>='{0}' and create_time<'{1}' and  current_call_no>={2} and current_call_no<={3}";
                // The two call-number bounds are ints, so they are formatted straight into the
                // text without escaping; only the time strings go through EscapeSql.
                sql = string.Format(sql, EscapeSql(startDateTime), EscapeSql(endDateTime), callNoBegin, callNoEnd);
                object obj = DbHelperMySQL.GetSingle(sql);
                // No increment is applied here, unlike GetMaxBillNo. Example with a range of 100
                // to 199: no rows gives 0, which becomes 100; a stored maximum of 123 returns 123.
                int currentCallNo = int.Parse(obj.ToString());
                // An empty window returns callNoBegin itself; otherwise the current maximum is
                // returned unchanged.
                if (currentCallNo == 0) { currentCallNo = callNoBegin; }
                return currentCallNo;
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取叫号失败!\r\n" + sql, ex.ToString(), "");
                // -1 marks a failure and cannot collide with a real call number unless the range
                // itself reaches below zero.
                return -1;
            }
        }

        /// <summary>
        /// 获取挂单数量
        /// </summary>
        public int GetGuanDanCount(string guanDanStatus, string restId, string chainId, string deviceNo)
        {

            // Free bills and deleted bills are excluded from the held-order count.
            string sqlCount = "select count(bill_id) as GuanDanCount from norralin_bill  where bill_status='{0}' and  is_free_bill='0' and delete_flag='0' and   chain_id='{1}' and  rest_id='{2}' and device_no='{3}' ";

            // The placeholder order differs from the parameter order: {1} takes chainId and {2}
            // takes restId, although the method receives restId first. Keep this in mind when
            // reordering either one.
            sqlCount = string.Format(sqlCount, EscapeSql(guanDanStatus), EscapeSql(chainId), EscapeSql(restId), EscapeSql(deviceNo));
            // There is no catch here, so a database or parse failure reaches the caller.
            int guanDanCount = int.Parse(DbHelperMySQL.GetSingle(sqlCount).ToString());
            return guanDanCount;
        }

        #endregion

        #region 添加、修改
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(NorralinBill model)
        {
            // The model builds its own insert statement; true means at least one row was written.
            string sql = model.GetInsertSql(model);
            // A single statement run through ExecuteSql with no transaction, since nothing else
            // has to be written with it.
            int rows = DbHelperMySQL.ExecuteSql(sql);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(NorralinBill model, List<string> dishEstimateSql, ref int execRowsCount)
        {
            List<string> l_sql = new List<string>();

            // The bill update goes first and every statement runs in one transaction, so stock
            // changes and the bill change succeed or fail together.
            l_sql.Add(model.GetUpdateSql(model) + " ; ");
            // A null list and an empty list give the same result, a transaction holding only the
            // bill update.
            if (dishEstimateSql != null)
            {
                foreach (string dishSql in dishEstimateSql)
                {
                    l_sql.Add(dishSql);
                }
            }

            // execRowsCount is set whatever the result, so callers can read the affected-row total
            // even when the method returns false.
            execRowsCount = DbHelperMySQL.ExecuteSqlTran(l_sql);
            // Returns true only when ExecuteSqlTran reports a positive count. The count is not
            // checked against the number of statements, so true does not show that every dish
            // statement touched a row.
            if (execRowsCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(NorralinBill model, NorralinBillPayment updatePayment, NorralinBillPayment addPayment, ref int execRowsCount)
        {
            List<string> l_sql = new List<string>();

            // Either payment may be null; a null payment adds no statement, so only the bill is
            // updated.
            l_sql.Add(model.GetUpdateSql(model) + " ; ");

            // The existing payment is updated before the new one is inserted, and both sit in the
            // same transaction as the bill update.
            if (updatePayment != null)
            {
                l_sql.Add(updatePayment.GetUpdateSql(updatePayment) + " ; ");
            }
            if (addPayment != null)
            {
                l_sql.Add(addPayment.GetInsertSql(addPayment) + " ; ");
            }

            // The count covers the whole list, so a bill update that matched no row can still give
            // true if a payment statement wrote one.
            execRowsCount = DbHelperMySQL.ExecuteSqlTran(l_sql);
            if (execRowsCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 交班
        /// </summary>

        public bool Updatebill(string isshift, string shiftid, string updateName, string updateby, string updatetime)
        {
            // Marks every bill not yet handed over with the shift id, regardless of store or
            // device.
            string sql = "update norralin_bill set is_shift=1 , shift_id='{0}'  where  is_shift='0' ";
            // shiftid fills {0}; isshift is passed but the text does not place it.
            sql = string.Format(sql, EscapeSql(shiftid), EscapeSql(isshift));
            // Returns false when no bill was still unshifted, because then zero rows are updated.
            int rows = DbHelperMySQL.ExecuteSql(sql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }



        #endregion

        #region   根据ID获取账单
        /// <summary>
        /// 根据ID获取账单
        /// </summary>
        public NorralinBill GetModel(string bill_id)
        {
            // The same instance builds the select text and is also the empty result when no row
            // matches.
            NorralinBill model = new NorralinBill();
            // When no row matches, a new empty NorralinBill is returned rather than null, so callers
            // cannot rely on a null check.
            DataSet ds = DbHelperMySQL.Query(model.GetSelectSql(model) + " where bill_id='" + EscapeSql(bill_id) + "'");
            // bill_id is expected to identify one bill. If several rows match, only the first one
            // the database returns is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return model;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public NorralinBill DataRowToModel(DataRow row)
        {
            NorralinBill model = new NorralinBill();
            // A null row gives back an empty model instead of throwing.
            if (row != null)
            {

                // Every column read below must exist in the row's table, or the DataRow indexer
                // throws. Any query that feeds this method has to select all of them, as the
                // select * in GetGuaDan does.
                model.billId = row["bill_id"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.billNo = row["bill_no"].ToString();
                // Integer columns read with int.Parse throw on an empty or non-numeric value,
                // while money and count columns use TryParse and fall back to 0.
                model.billStatus = int.Parse(row["bill_status"].ToString());
                model.deviceNo = row["device_no"].ToString();
                decimal realTotalCost = 0;
                decimal.TryParse(row["real_total_cost"].ToString(), out realTotalCost);
                model.realTotalCost = realTotalCost;

                decimal oriTotalCost = 0;
                decimal.TryParse(row["ori_total_cost"].ToString(), out oriTotalCost);
                model.oriTotalCost = oriTotalCost;
                decimal discountCost = 0;
                decimal.TryParse(row["discount_cost"].ToString(), out discountCost);
                model.discountCost = discountCost;
                decimal molingModeCost = 0;
                decimal.TryParse(row["moling_mode_cost"].ToString(), out molingModeCost);
                model.molingModeCost = molingModeCost;
                decimal payableCost = 0;
                decimal.TryParse(row["payable_cost"].ToString(), out payableCost);
                model.payableCost = payableCost;
                decimal realCost = 0;
                decimal.TryParse(row["real_cost"].ToString(), out realCost);
                model.realCost = realCost;
                decimal oddChange = 0;
                decimal.TryParse(row["odd_change"].ToString(), out oddChange);
                model.oddChange = oddChange;

                // Like bill_status, an empty or NULL is_invoice becomes an empty string here and
                // int.Parse throws, so one bad row aborts the whole mapping.
                model.isInvoice = int.Parse(row["is_invoice"].ToString());

                model.returnType = int.Parse(row["return_type"].ToString());
                model.remarkIdArray = row["remark_id_array"].ToString();
                model.remarkNameArray = row["remark_name_array"].ToString();
                model.ccdId = row["ccd_id"].ToString();
                model.discountName = row["discount_name"].ToString();
                // molingMode is read with int.Parse as well, unlike the money columns around it,
                // which fall back to 0.
                model.molingMode = int.Parse(row["moling_mode"].ToString());
                // Flag columns count as true only for the exact text "1".
                model.isShift = row["is_shift"].ToString() == "1" ? true : false;
                model.shiftId = row["shift_id"].ToString();
                model.userId = row["user_id"].ToString();
                model.loginUserName = row["login_username"].ToString();
                model.name = row["name"].ToString();
                model.payTime = row["pay_time"].ToString();
                model.reaId = row["rea_id"].ToString();
                model.reaName = row["rea_name"].ToString();
                model.number = row["number"].ToString();
                model.isFreeBill = row["is_free_bill"].ToString() == "1" ? true : false;
                // Another strict int.Parse. Its value is the bill_type that GetShiftStatistics
                // tests together with bill_status.
                model.billType = int.Parse(row["bill_type"].ToString());
                model.timing = row["timing"].ToString();
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                model.updateName = row["update_name"].ToString();
                // discount is read as an integer, so stored text such as "9.5" fails TryParse and
                // leaves 0.
                int discount = 0;
                int.TryParse(row["discount"].ToString(), out discount);
                model.discount = discount;
                // version and deleteFlag are always set to 0 here, not read from the row.
                model.version = 0;
                model.deleteFlag = 0;
                model.mbId = row["mb_id"].ToString();
                model.mcId = row["mc_id"].ToString();
                model.mbMobile = row["mb_mobile"].ToString();
                model.mbMemberName = row["mb_member_name"].ToString();
                model.mbCardNo = row["mb_card_no"].ToString();
                // The member fields from mb_id onward are copied as text without checking that a
                // member is present; on a bill without a member they hold whatever the columns
                // contain, often empty strings.
                int currentIntegral = 0;
                int.TryParse(row["current_integral"].ToString(), out currentIntegral);
                model.currentIntegral = currentIntegral;

                model.ccId = row["cc_id"].ToString();
                model.ccNo = row["cc_no"].ToString();

                decimal currentBalance = 0;
                decimal.TryParse(row["current_balance"].ToString(), out currentBalance);
                model.currentBalance = currentBalance;

                int mcChangeIntegral = 0;
                int.TryParse(row["mc_change_integral"].ToString(), out mcChangeIntegral);
                model.mcChangeIntegral = mcChangeIntegral;
                decimal mcChangeMoney = 0;
                decimal.TryParse(row["mc_change_money"].ToString(), out mcChangeMoney);
                model.mcChangeMoney = mcChangeMoney;

                // yocardBalance, ccCurrentBalance and ccChangeMoney follow the same TryParse
                // pattern and become 0 on empty or non-numeric text.
                decimal yocardBalance = 0;
                decimal.TryParse(row["yocard_balance"].ToString(), out yocardBalance);
                model.yocardBalance = yocardBalance;

                decimal ccCurrentBalance = 0;
                decimal.TryParse(row["cc_current_balance"].ToString(), out ccCurrentBalance);
                model.ccCurrentBalance = ccCurrentBalance;
                decimal ccChangeMoney = 0;
                decimal.TryParse(row["cc_change_money"].ToString(), out ccChangeMoney);
                model.ccChangeMoney = ccChangeMoney;
                model.tradeNo = row["trade_no"].ToString();
                model.memberTradeNo = row["member_trade_no"].ToString();
                model.billAbnormalStatus = row["bill_abnormal_status"].ToString();
                model.callNo = row["call_no"].ToString();
                model.mcoId = row["mco_id"].ToString();
                decimal realCouponMoney = 0;
                decimal.TryParse(row["real_coupon_money"].ToString(), out realCouponMoney);
                model.realCouponMoney = realCouponMoney;

                decimal returnDishTotalCost = 0;
                decimal.TryParse(row["return_dish_total_cost"].ToString(), out returnDishTotalCost);
                model.returnDishTotalCost = returnDishTotalCost;

                decimal changeDishTotalCost = 0;
                decimal.TryParse(row["change_dish_total_cost"].ToString(), out changeDishTotalCost);
                model.changeDishTotalCost = changeDishTotalCost;

                decimal realVoucherMoney = 0;
                decimal.TryParse(row["real_voucher_money"].ToString(), out realVoucherMoney);
                model.realVoucherMoney = realVoucherMoney;

                int voucherCount = 0;
                int.TryParse(row["voucher_count"].ToString(), out voucherCount);
                model.voucherCount = voucherCount;
                decimal realCreditsMoney = 0;
                decimal.TryParse(row["real_credits_money"].ToString(), out realCreditsMoney);
                model.realCreditsMoney = realCreditsMoney;
                decimal memberPriceDiscountMoney = 0;
                decimal.TryParse(row["member_price_discount_money"].ToString(), out memberPriceDiscountMoney);
                model.memberPriceDiscountMoney = memberPriceDiscountMoney;
                decimal memberDiscountMoney = 0;
                decimal.TryParse(row["member_discount_money"].ToString(), out memberDiscountMoney);
                model.memberDiscountMoney = memberDiscountMoney;

                int realCreditsCount = 0;
                int.TryParse(row["real_credits_count"].ToString(), out realCreditsCount);
                model.realCreditsCount = realCreditsCount;
                int realGiftCount = 0;
                int.TryParse(row["real_gift_count"].ToString(), out realGiftCount);
                model.realGiftCount = realGiftCount;
                decimal realGiftMoney = 0;
                decimal.TryParse(row["real_gift_money"].ToString(), out realGiftMoney);
                model.realGiftMoney = realGiftMoney;
                decimal manualDiscount = 0;
                decimal.TryParse(row["manual_discount"].ToString(), out manualDiscount);
                model.manualDiscount = manualDiscount;
                decimal singleDiscountMoeny = 0;
                // Column and property names are kept exactly as stored, so the spelling must match
                // the table when either side changes.
                decimal.TryParse(row["single_discount_moeny"].ToString(), out singleDiscountMoeny);
                model.singleDiscountMoeny = singleDiscountMoeny;
                // Both belong-day values stay as strings in whatever format the column holds; no
                // date parsing happens here.
                model.businessBelongDay = row["business_belong_day"].ToString();
                model.billBelongDay = row["bill_belong_day"].ToString();
                int couponCount = 0;
                int.TryParse(row["coupon_count"].ToString(), out couponCount);
                model.couponCount = couponCount;

                int isIntegralReturned = 0;
                int.TryParse(row["is_integral_returned"].ToString(), out isIntegralReturned);
                model.isIntegralReturned = isIntegralReturned;

                int isCouponReturned = 0;
                int.TryParse(row["is_coupon_returned"].ToString(), out isCouponReturned);
                model.isCouponReturned = isCouponReturned;

                model.dataFrom = row["data_from"].ToString();
            }
            // Returns the filled model, or a new empty one when row was null.
            return model;
        }
        #endregion

        #region   根据挂单状态，门店ID，店铺ID,机器号取挂单信息
        /// <summary>
        /// 根据挂单状态，门店ID，店铺ID,机器号取挂单信息
        /// </summary>
        public DataSet GetGuaDan(string billStatus, string chainId, string restId, string deviceNo)
        {
            // Newest pay_time comes first; free and deleted bills are left out, matching
            // GetGuanDanCount.
            string sql = "select * from norralin_bill where delete_flag='0' and   is_free_bill='0' and bill_status='{0}' and chain_id='{1}' and  rest_id='{2}' and device_no='{3}' order by pay_time desc";

            // All four values are strings and are escaped before being placed inside the quotes.
            sql = string.Format(sql, EscapeSql(billStatus), EscapeSql(chainId), EscapeSql(restId), EscapeSql(deviceNo));

            // Returns the whole DataSet; the rows are in its first table.
            return DbHelperMySQL.Query(sql.ToString());
        }

        #endregion

        #region 交班统计
        /// <summary>
        /// 统计未交班账单的优惠和单据数（交班小票用），条件与交班过账相同
        /// </summary>
        public DataTable GetShiftStatistics(string startTime, string chainId, string restId, string deviceNo, string isShiftBySettlementTime)
        {
            // Builds one aggregate row over unshifted, non-deleted bills for this device. Most
            // columns count or sum only bill_status=1 bills, while return_bill_count uses status 3
            // and the two delivery counts use status 2 or 4 with bill_type 2. Example: bills with
            // status 1 and manual_discount 5, status 1 and 0, and status 3 give
            // manual_discount_count 1, manual_discount 5 and return_bill_count 1.
            string sql = "select ifnull(sum(case when bill_status=1 then voucher_count else 0 end),0) as voucher_count,"
                + "ifnull(sum(case when bill_status=1 then real_voucher_money else 0 end),0) as real_voucher_money,"
                + "ifnull(sum(case when bill_status=1 then coupon_count else 0 end),0) as coupon_count,"
                + "ifnull(sum(case when bill_status=1 then real_coupon_money else 0 end),0) as real_coupon_money,"
                + "ifnull(sum(case when bill_status=1 then real_credits_count else 0 end),0) as real_credits_count,"
                + "ifnull(sum(case when bill_status=1 then real_credits_money else 0 end),0) as real_credits_money,"
                + "ifnull(sum(case when bill_status=1 and is_free_bill='1' then 1 else 0 end),0) as bill_free_count,"
                + "ifnull(sum(case when bill_status=1 and is_free_bill='1' then payable_cost else 0 end),0) as bill_free_payable_cost,"
                + "ifnull(sum(case when bill_status=1 and manual_discount<>0 then 1 else 0 end),0) as manual_discount_count,"
                + "ifnull(sum(case when bill_status=1 then manual_discount else 0 end),0) as manual_discount,"
                + "ifnull(sum(case when bill_status=1 and member_price_discount_money<>0 then 1 else 0 end),0) as member_price_discount_count,"
                + "ifnull(sum(case when bill_status=1 then member_price_discount_money else 0 end),0) as member_price_discount_money,"
                + "ifnull(sum(case when bill_status=1 and member_discount_money<>0 then 1 else 0 end),0) as member_discount_count,"
                + "ifnull(sum(case when bill_status=1 then member_discount_money else 0 end),0) as member_discount_money,"
                + "ifnull(sum(case when bill_status=1 and single_discount_moeny<>0 then 1 else 0 end),0) as single_discount_count,"
                + "ifnull(sum(case when bill_status=1 then single_discount_moeny else 0 end),0) as single_discount_moeny,"
                + "ifnull(sum(case when bill_status=1 and return_type=1 then 1 else 0 end),0) as normal_count,"
                + "ifnull(sum(case when bill_status=3 then 1 else 0 end),0) as return_bill_count,"
                + "ifnull(sum(case when bill_status=1 and return_type=3 then 1 else 0 end),0) as return_dish_count,"
                + "ifnull(sum(case when bill_status=1 and return_type=4 then 1 else 0 end),0) as change_dish_count,"
                + "ifnull(sum(case when bill_status=2 and bill_type=2 then 1 else 0 end),0) as no_check_delivery_count,"
                + "ifnull(sum(case when bill_status=4 and bill_type=2 then 1 else 0 end),0) as cancel_delivery_count"
                + " from norralin_bill where is_shift='0' and delete_flag=0 and chain_id=@chainId and rest_id=@restId and device_no=@deviceNo";
            // Any value other than "1", including null or empty, adds the update_time lower bound.
            // With "1", the default that CmRest_DAL applies when the setting is missing or empty,
            // startTime is ignored and all unshifted bills count.
            if (isShiftBySettlementTime != "1")
            {
                sql += " and update_time>=@startTime";
            }
            // Parameters are bound by name, so @startTime can be supplied even when the text does
            // not use it.
            MySqlParameter[] parameters = {
                new MySqlParameter("@chainId", chainId),
                new MySqlParameter("@restId", restId),
                new MySqlParameter("@deviceNo", deviceNo),
                new MySqlParameter("@startTime", startTime)
            };
            // With no group by, the query always yields one row, and each ifnull turns an empty
            // set into 0 instead of NULL.
            return DbHelperMySQL.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 统计未交班已结账账单的产品销售明细（按分类排列，套餐子菜和退品不计）
        /// </summary>
        public DataTable GetShiftProductSales(string startTime, string chainId, string restId, string deviceNo, string isShiftBySettlementTime)
        {
            // Dish lines are joined to their bills so the shift, status and device filters apply
            // to the parent bill. The left join keeps dishes that have no matching category for
            // this store, and their category shows as an empty string. Lines with dish_satus 1 or
            // dish_set_div 3 are left out.
            string sql = "select ifnull(c.category_name,'') as category_name,d.dish_name,sum(d.unit_num) as product_num,sum(d.current_total_cost) as current_total_cost"
                + " from norralin_bill_dishes d inner join norralin_bill b on d.bill_id=b.bill_id"
                + " left join cm_dish_category c on d.category_id=c.category_id and c.rest_id=b.rest_id"
                + " where b.is_shift='0' and b.bill_status=1 and b.delete_flag=0 and d.delete_flag=0 and d.dish_satus<>1 and d.dish_set_div<>3"
                + " and b.chain_id=@chainId and b.rest_id=@restId and b.device_no=@deviceNo";
            if (isShiftBySettlementTime != "1")
            {
                // Uses the same time rule as GetShiftStatistics, so the two reports cover the same
                // set of bills.
                sql += " and b.update_time>=@startTime";
            }
            // Grouping includes dish_id, so two dishes with the same name stay on separate rows. A
            // missing category is NULL in the group, and MySQL sorts NULL first in ascending
            // order, so those rows come first.
            sql += " group by c.category_name,d.dish_id,d.dish_name order by c.category_name,d.dish_name";
            MySqlParameter[] parameters = {
                new MySqlParameter("@chainId", chainId),
                new MySqlParameter("@restId", restId),
                new MySqlParameter("@deviceNo", deviceNo),
                new MySqlParameter("@startTime", startTime)
            };
            // Returns one row per category and dish, with quantity and total cost summed over the
            // selected bills.
            return DbHelperMySQL.Query(sql, parameters).Tables[0];
        }
        #endregion
    }
}
