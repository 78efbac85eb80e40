/*
 * Turns stored-value rules for a restaurant and chain into models, each carrying the coupons given
 * with it. GetStoreRuleList reads one DataSet from the DAL, maps each row of its first table to a
 * rule, and attaches the rows of its second table whose srule_id matches. Instance() creates the
 * shared object on first use and returns that same object afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyModel;

namespace MyBLL
{
    /// <summary>
    /// Reads stored-value rules, with one shared instance from Instance().
    /// </summary>
    public class CmStoreRule_BLL
    {
        public static CmStoreRule_BLL myCmStoreRule_BLL = null;
        public static CmStoreRule_BLL Instance()
        {
            if (myCmStoreRule_BLL == null)
            {
                myCmStoreRule_BLL = new CmStoreRule_BLL();
            }
            return CmStoreRule_BLL.myCmStoreRule_BLL;
        }




        /// <summary>
        /// 储值规则
        /// </summary>
        public List<MyModel.CmStoreRule> GetStoreRuleList(string restId, string chainId)
        {
            #region 数据初始化
            List<MyModel.CmStoreRule> dtStoreRule = new List<CmStoreRule>();
            // Relies on the DataSet holding at least two tables: the rules come first and the
            // coupon relations second.
            DataSet ds = MyDAL.CmSotreRule_DAL.Instance().GetSotreRule(restId, chainId);
            DataTable dtSR = ds.Tables[0];
            DataTable dtRelation = ds.Tables[1];
            foreach (DataRow row in dtSR.Rows)
            {
                MyModel.CmStoreRule smodel = new CmStoreRule();
                // Concatenating with an empty string turns a DBNull column into an empty id rather
                // than throwing.
                smodel.sruleId = "" + row["srule_id"];
                decimal give_money = 0M;
                // Money values that cannot be parsed become 0 instead of throwing.
                decimal.TryParse("" + row["give_money"], out give_money);
                smodel.giveMoney = give_money;
                decimal recharge_money = 0M;
                decimal.TryParse("" + row["recharge_money"], out recharge_money);
                smodel.rechargeMoney = recharge_money;
                smodel.srCouponRelationList = new List<CmSrCouponRelation>();
                // Collects the coupons given with each rule by matching its srule_id.
                DataRow[] rrows = dtRelation.Select("srule_id='" + smodel.sruleId + "'");//反向计算，每个赠送规则有多少代金券
                foreach (DataRow drow in rrows)
                {
                    MyModel.CmSrCouponRelation rmodel = new CmSrCouponRelation();
                    int coupon_count = 0;
                    // A count that cannot be parsed stays 0.
                    Int32.TryParse("" + drow["coupon_count"], out coupon_count);
                    rmodel.couponCount = coupon_count;
                    decimal coupon_money = 0M;
                    decimal.TryParse("" + drow["coupon_money"], out coupon_money);
                    // The cast truncates toward zero, so a coupon money of 12.75 becomes 12.
                    rmodel.couponMoney = (int)coupon_money;//返回整数
                    rmodel.couponName = "" + drow["coupon_name"];
                    rmodel.couponId = "" + drow["coupon_id"];
                    smodel.srCouponRelationList.Add(rmodel);
                }
                // Rules keep the row order of the first table, and a rule with no matching
                // relation rows keeps an empty coupon list.
                dtStoreRule.Add(smodel);
            }
            return dtStoreRule;
            #endregion
        }
    }
}
