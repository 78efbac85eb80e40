/*
 * Gives the business layer access to cash-rounding (抹零) rules. A lazily created shared instance
 * forwards the request to the data layer's shared instance and returns its rule list unchanged,
 * with no exception handling here.
 */
using System.Collections.Generic;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 抹零规则业务层。
    /// </summary>
    public class CmCashDiscount_BLL
    {
        public static CmCashDiscount_BLL myCmCashDiscount_BLL = null;
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static CmCashDiscount_BLL Instance()
        {
            if (myCmCashDiscount_BLL == null)
            {
                myCmCashDiscount_BLL = new CmCashDiscount_BLL();
            }
            return myCmCashDiscount_BLL;
        }

        /// <summary>
        /// 获取抹零规则列表
        /// </summary>
        /// <returns></returns>
        public List<CmCashDiscount> GetCashDiscount()
        {
            return CmCashDiscount_DAL.Instance().GetCashDiscount();
        }
    }
}
