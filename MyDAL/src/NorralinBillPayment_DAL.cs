/*
 * Maps the bill payment table to NorralinBillPayment objects and builds payment summaries for
 * reports and shift handover. Inserts and updates run SQL built by the model itself. The list,
 * count and page methods take a raw where clause. The summary methods join payments to their
 * bills, so a caller's clause can filter on either alias, p or b, and the summed money is grouped
 * by payment channel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    /// <summary>
    /// 数据访问类:账单支付表
    /// </summary>
    public class NorralinBillPayment_DAL
    {
        public NorralinBillPayment_DAL() { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinBillPayment model)
        {
            int rows = DbHelperMySQL.ExecuteSql(model.GetInsertSql(model));
            return rows > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinBillPayment model)
        {
            int rows = DbHelperMySQL.ExecuteSql(model.GetUpdateSql(model));
            return rows > 0;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM norralin_bill_payment ");
            // strWhere must not be null and is appended as-is after WHERE; whitespace alone means
            // no filter.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM norralin_bill_payment ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            // A null scalar is treated as a count of 0.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.dbp_id desc");
            }
            strSql.Append(")AS Row, T.*  from norralin_bill_payment T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive row numbers starting at 1. For example, 1 and 10 return
            // the first ten payments by descending dbp_id when orderby is blank.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 按支付方式汇总账单支付金额（列：cpt_name, money, cpt_id）
        /// </summary>
        public DataSet GetPayList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Payments are grouped by cpt_id and cpt_name, so a channel whose name differs between
            // rows appears as two lines.
            strSql.Append("select p.cpt_name,sum(p.money) as money,p.cpt_id from norralin_bill_payment p inner join norralin_bill b on p.bill_id=b.bill_id ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The where clause goes before GROUP BY, so it filters individual payments, not the
            // totals.
            strSql.Append(" group by p.cpt_id,p.cpt_name ");
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 交接班按支付方式汇总实收金额（列：cpt_name, money, cpt_id）
        /// </summary>
        public DataSet GetJJBPayList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Only payments with is_real_money '1' count, and the change given back is subtracted,
            // with a null odd_change taken as 0. For example, money 100 with odd_change 20 adds
            // 80.
            strSql.Append("select p.cpt_name,sum(p.money-ifnull(p.odd_change,0)) as money,p.cpt_id from norralin_bill_payment p inner join norralin_bill b on p.bill_id=b.bill_id where p.is_real_money='1' ");
            if (strWhere.Trim() != "")
            {
                // Here strWhere is joined with AND, because the query already has a WHERE.
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" group by p.cpt_id,p.cpt_name ");
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 支付方式统计表，带支付类型（列：cpt_name, money, cpt_id, payment_type）
        /// </summary>
        public DataSet GetPaypaymenttypeList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select p.cpt_name,sum(p.money) as money,p.cpt_id,p.payment_type from norralin_bill_payment p inner join norralin_bill b on p.bill_id=b.bill_id ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Adding payment_type to the grouping splits a channel into one line per payment type.
            strSql.Append(" group by p.cpt_id,p.cpt_name,p.payment_type ");
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 支付分类统计（列：payment_type, cpt_name, money, bill_count）
        /// </summary>
        public DataSet GetPayDetailed(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // bill_count counts distinct bills. A bill paid in two parts through one channel
            // counts once for that channel, while a bill split across two channels counts under
            // both.
            strSql.Append("select p.payment_type,p.cpt_name,sum(p.money) as money,count(distinct p.bill_id) as bill_count from norralin_bill_payment p inner join norralin_bill b on p.bill_id=b.bill_id ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" group by p.payment_type,p.cpt_id,p.cpt_name ");
            // Grouping by cpt_id as well keeps apart channels that share a name, although the id
            // is not returned.
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 当班账单的支付方式汇总（列：cpt_name, money, cpt_id, payment_type）：本机未交班的结账单和退单，
        /// 不含代金券；isShiftBySettlementTime 为 "1" 时不限开始时间
        /// </summary>
        public DataSet GetShiftList(int billStatus_CheckOut, int billStatus_RetrunOrder, int paymentType_COUPON, string startTime, string chainId, string restId, string deviceNo, string isShiftBySettlementTime)
        {
            // Every filter value is bound as a parameter. Results are grouped per payment type and
            // channel, and money is net of change, with a null odd_change counted as 0.
            string sql = "select p.cpt_name,sum(p.money-ifnull(p.odd_change,0)) as money,p.cpt_id,p.payment_type from norralin_bill_payment p inner join norralin_bill b on p.bill_id=b.bill_id where b.is_shift=0 and b.delete_flag=0 and b.bill_status in (@billStatusCheckOut,@billStatusRetrunOrder) and p.payment_type<>@paymentTypeCoupon and b.chain_id=@chainId and b.rest_id=@restId and b.device_no=@deviceNo ";
            if (isShiftBySettlementTime != "1")
            {
                // The start time filter is added whenever isShiftBySettlementTime is not "1",
                // including when it is null, and it is compared with the bill's update_time.
                sql += " and b.update_time>=@startTime ";
            }
            sql += " group by p.payment_type,p.cpt_id,p.cpt_name ";
            // @startTime is passed even when the query does not use it. The coupon type is sent as
            // text, while the two statuses are sent as integers.
            MySqlParameter[] parameters = {
                    new MySqlParameter("@billStatusCheckOut", billStatus_CheckOut),
                    new MySqlParameter("@billStatusRetrunOrder", billStatus_RetrunOrder),
                    new MySqlParameter("@paymentTypeCoupon", paymentType_COUPON.ToString()),
                    new MySqlParameter("@chainId", chainId),
                    new MySqlParameter("@restId", restId),
                    new MySqlParameter("@deviceNo", deviceNo),
                    new MySqlParameter("@startTime", startTime) };
            return DbHelperMySQL.Query(sql, parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinBillPayment DataRowToModel(DataRow row)
        {
            MyModel.NorralinBillPayment model = new MyModel.NorralinBillPayment();
            // A null row yields an empty model.
            if (row != null)
            {
                model.dbpId = row["dbp_id"].ToString();
                model.billId = row["bill_id"].ToString();
                model.billNo = row["bill_no"].ToString();
                model.paymentType = row["payment_type"].ToString();
                model.cptId = row["cpt_id"].ToString();
                model.cptName = row["cpt_name"].ToString();
                decimal money = 0;
                // money, odd_change and the two balance columns parse as decimals, with 0 for null
                // or invalid text. A missing odd_change therefore reads 0 here, just as ifnull
                // makes it 0 in the summaries.
                decimal.TryParse(row["money"].ToString(), out money);
                model.money = money;
                // is_real_money stays a string, the same text that GetJJBPayList compares with
                // '1'.
                model.isRealMoney = row["is_real_money"].ToString();
                decimal oddChange = 0;
                decimal.TryParse(row["odd_change"].ToString(), out oddChange);
                model.oddChange = oddChange;
                decimal giveBalanceMoney = 0;
                decimal.TryParse(row["give_balance_money"].ToString(), out giveBalanceMoney);
                model.giveBalanceMoney = giveBalanceMoney;
                decimal realBalanceMoney = 0;
                decimal.TryParse(row["real_balance_money"].ToString(), out realBalanceMoney);
                model.realBalanceMoney = realBalanceMoney;
                model.payTime = row["pay_time"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                int version = 0;
                int.TryParse(row["version"].ToString(), out version);
                // version and delete_flag parse as integers and fall back to 0.
                model.version = version;
                int deleteFlag = 0;
                int.TryParse(row["delete_flag"].ToString(), out deleteFlag);
                model.deleteFlag = deleteFlag;
            }
            return model;
        }
    }
}
