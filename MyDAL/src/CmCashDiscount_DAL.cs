/*
 * Loads every cash-discount row into model objects through a lazily created shared instance. The
 * query has no filter, and each row is copied field by field.
 */
using System.Collections.Generic;
using System.Data;

namespace MyDAL
{
    /// <summary>
    /// 数据访问类:CmCashDiscount_DAL
    /// </summary>
    public partial class CmCashDiscount_DAL
    {
        public static CmCashDiscount_DAL myCmCashDiscount_DAL = null;
        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on every
        /// later call.
        /// </summary>
        public static CmCashDiscount_DAL Instance()
        {

            if (myCmCashDiscount_DAL == null)
            {
                myCmCashDiscount_DAL = new CmCashDiscount_DAL();
            }
            return myCmCashDiscount_DAL;
        }
        public List<MyModel.CmCashDiscount> GetCashDiscount()
        {
            List<MyModel.CmCashDiscount> list = new List<MyModel.CmCashDiscount>();
            var sql = $@"select ccd_id,discount_name,main_discount,is_need_auth from cm_cash_discount ";
            DataTable dt = MyDBUtility.DbHelperMySQL.Query(sql).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                MyModel.CmCashDiscount c = new MyModel.CmCashDiscount();
                c.ccdId = dr["ccd_id"] + "";
                c.discountName = dr["discount_name"] + "";
                // A NULL main_discount concatenates to an empty string, and int.Parse then throws;
                // nothing here catches it, so the exception reaches the caller.
                c.mainDiscount = int.Parse(dr["main_discount"] + "");
                // Only the exact text "1" gives true; "0", NULL (empty text) or any other value
                // gives false.
                c.isNeedAuth = (dr["is_need_auth"] + "" == "1" ? true : false);
                list.Add(c);
            }
            return list;
        }
    }
}
