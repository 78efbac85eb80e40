/*
 * Reads member card classes and the integral rule and maps their rows into model objects. String
 * values placed inside SQL quotes go through EscapeSql first. GetModel returns null when no class
 * matches, and otherwise maps the first row through DataRowToModel, which normalizes the
 * permission flags to "1" or "0". GetCmIntegralRule never returns null: with no matching row, the
 * caller gets a model holding its initial values. The print-style methods return whole tables for
 * a fixed print model.
 */
using System;
using System.Text;//用于处理大量数据（StringBuilder）类
using System.Data;
using System.IO;//文件操作类
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    public class CmMember_DAL
    {
        public static CmMember_DAL myCmMember_DAL = null;
        public static CmMember_DAL Instance()
        {
            if (myCmMember_DAL == null)
                myCmMember_DAL = new CmMember_DAL();
            return myCmMember_DAL;
        }

        /// <summary>
        /// A null stays null. Concatenated into the SQL it becomes an empty string, so a null id
        /// searches for ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 会员卡类型
        /// </summary>
        public DataTable GetCmMemberCardType()
        {
            string sql = "select * from cm_member_card_class order by create_time ";
            return DbHelperMySQL.Query(sql).Tables[0];
        }
        /// <summary>
        /// Only the first matching row is used, and null comes back when there is none.
        /// </summary>
        public CmMemberCardClass GetModel(string mcclass_id)
        {
            StringBuilder sbsql = new StringBuilder();
            sbsql.Append("select *  from cm_member_card_class ");
            sbsql.Append(" where mcclass_id= '" + EscapeSql(mcclass_id) + "'");
            CmMemberCardClass model = new CmMemberCardClass();
            DataSet ds = DbHelperMySQL.Query(sbsql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            { return null; }
        }
        /// <summary>
        /// A null row yields a default, unfilled model. A database NULL arrives as DBNull, whose
        /// ToString is empty, so a NULL flag column ends up as "0".
        /// </summary>
        public CmMemberCardClass DataRowToModel(DataRow row)
        {
            CmMemberCardClass model = new CmMemberCardClass();
            if (row != null)
            {
                if (row["mcclass_id"] != null)
                {
                    model.mcclassId = row["mcclass_id"].ToString();
                }
                // rest_id is copied only when non-empty, so an empty value leaves the model's
                // default in place.
                if (row["rest_id"] != null && row["rest_id"].ToString() != "")
                {
                    model.restId = row["rest_id"].ToString();
                }
                if (row["name"] != null)
                {
                    model.name = row["name"].ToString();
                }
                if (row["is_can_integral"] != null)
                {
                    // The value is trimmed before comparing, so " 1 " gives "1", while "2" or an
                    // empty value gives "0". The next three flags follow the same rule.
                    model.isCanIntegral = row["is_can_integral"].ToString().Trim() == "1" ? "1" : "0";
                }
                if (row["is_can_member_price"] != null)
                {
                    model.isCanMemberPrice = row["is_can_member_price"].ToString().Trim() == "1" ? "1" : "0";
                }
                if (row["is_can_discount"] != null)
                {
                    model.isCanDiscount = row["is_can_discount"].ToString().Trim() == "1" ? "1" : "0";
                }
                if (row["is_can_paid"] != null)
                {
                    model.isCanPaid = row["is_can_paid"].ToString().Trim() == "1" ? "1" : "0";
                }
                if (row["discount"] != null && row["discount"].ToString() != "")
                {
                    // Convert.ToInt32 throws on text that is not a whole number, such as "9.5".
                    // Empty text is skipped by the check above.
                    model.discount = Convert.ToInt32(row["discount"].ToString());
                }
                // These three payment flags are copied as raw text, without the "1"/"0"
                // normalizing applied above.
                model.isCanCrypPay = row["is_can_cryp_pay"].ToString();
                model.isCanNoCrypPay = row["is_can_no_cryp_pay"].ToString();
                model.isCanMobilePay = row["is_can_mobile_pay"].ToString();
            }
            return model;
        }
        /// <summary>
        /// Only the first rule row for the restaurant is read.
        /// </summary>
        public CmIntegralRule GetCmIntegralRule(string rest_id)
        {
            CmIntegralRule model = new CmIntegralRule();

            string sql = "select irule_id,exchange_integral,is_recharge_integral,is_member_card_pay_integral,is_consume_integral,exchange_type,exchange_money from cm_integral_rule where rest_id='" + EscapeSql(rest_id) + "'";
            DataTable dt = DbHelperMySQL.Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                int exchangeIntegral = 0;
                // When parsing fails, as with an empty NULL value or "10.5", TryParse leaves 0.
                int.TryParse(dt.Rows[0]["exchange_integral"].ToString(), out exchangeIntegral);
                model.exchangeIntegral = exchangeIntegral;
                int exchangeMoney = 0;
                int.TryParse(dt.Rows[0]["exchange_money"].ToString(), out exchangeMoney);
                model.exchangeMoney = exchangeMoney;

                model.exchangeType = dt.Rows[0]["exchange_type"].ToString();
                // Only the exact text "1" gives true; anything else, including " 1", gives false.
                model.isRechargeIntegral = dt.Rows[0]["is_recharge_integral"].ToString() == "1" ? true : false;


                model.isMemberCardPayIntegral = dt.Rows[0]["is_member_card_pay_integral"].ToString() == "1" ? true : false;
                model.isConsumeIntegral = dt.Rows[0]["is_consume_integral"].ToString() == "1" ? true : false;
                model.iruleId = dt.Rows[0]["irule_id"].ToString();
            }
            return model;
        }


        #region    小票打印
        /// <summary>
        /// The query selects print model '1' with an empty template from cm_Print_style.
        /// </summary>
        public DataTable GetPrintStyleTable(string printmodel_id, string template)
        {
            string strsql = string.Format("select * from cm_Print_style where printmodel_id='1' and template=''");
            return DbHelperMySQL.Query(strsql.ToString()).Tables[0];
        }
        public DataTable GetPrintStyleTableOne(string printmodel_id)
        {
            string strsql = "select * from cm_print_styleone where printmodel_id='1'";
            return DbHelperMySQL.Query(strsql.ToString()).Tables[0];
        }
        #endregion
    }
}
