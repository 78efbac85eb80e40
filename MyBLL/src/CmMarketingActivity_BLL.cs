/*
 * Looks up usable marketing activities through the data layer's shared instance. It logs
 * exceptions rather than throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MyCommon;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 营销活动业务层
    /// </summary>
    public class CmMarketingActivity_BLL
    {
        public static CmMarketingActivity_BLL myCmMarketingActivity_BLL = null;
        public static CmMarketingActivity_BLL Instance()
        {
            if (myCmMarketingActivity_BLL == null)
            {
                myCmMarketingActivity_BLL = new CmMarketingActivity_BLL();
            }
            return myCmMarketingActivity_BLL;
        }

        /// <summary>
        /// 获取可以使用的营销活动信息集。
        /// </summary>
        /// <param name="effectDay">判断有效期。</param>
        /// <returns>获取可以使用的营销活动信息集。</returns>
        public List<CmMarketingActivity> GetCmMarketingActivityList(string effectDay, string startTime)
        {
            // The list is created up front so that, if the query throws, the caller still gets an
            // empty list instead of an exception.
            List<CmMarketingActivity> list = new List<CmMarketingActivity>();
            try
            {
                // On success the data layer's result replaces the pre-created list and is returned
                // as is.
                list = CmMarketingActivity_DAL.Instance().GetCmMarketingActivityList(effectDay);
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取营销活动信息失败！", ex.ToString());
            }
            return list;
        }
    }
}
