/*
 * Adds, updates and queries local trade orders through the data layer's shared instance. Each call
 * sits in a try/catch that logs the exception with Log.BugInfo and returns a neutral value instead
 * of rethrowing. Callers therefore see a failure only as 0 affected rows or an empty table.
 */
using System;
using MyCommon;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 本地交易单业务层。
    /// </summary>
    public class CmLocalTradeOrder_BLL
    {
        public static CmLocalTradeOrder_BLL myNorralinLocalTradeOrder_Bll = null;
        public static CmLocalTradeOrder_BLL Instance()
        {
            if (myNorralinLocalTradeOrder_Bll == null)
            {
                myNorralinLocalTradeOrder_Bll = new CmLocalTradeOrder_BLL();
            }
            return myNorralinLocalTradeOrder_Bll;
        }

        /// <summary>
        /// 新增本地交易单。
        /// </summary>
        /// <param name="localTradeOrder">本地交易单实体类。</param>
        /// <returns>返回影响行数。</returns>
        public int AddLocalTradeOrder(CmLocalTradeOrder localTradeOrder)
        {
            try
            {
                return CmLocalTradeOrder_DAL.Instance().AddLocalTradeOrder(localTradeOrder);
            }
            catch (Exception ex)
            {
                Log.BugInfo("添加本地交易单失败！", ex.ToString());
                // A failure returns 0, the same value as an insert that touched no rows, so the
                // result alone cannot tell the two cases apart.
                return 0;
            }
        }

        /// <summary>
        /// 修改本地交易单。
        /// </summary>
        /// <param name="localTradeOrder">本地交易单实体类。</param>
        /// <returns>返回影响行数。</returns>
        public int AlterLocalTradeOrder(CmLocalTradeOrder localTradeOrder)
        {
            try
            {
                return CmLocalTradeOrder_DAL.Instance().AlterLocalTradeOrder(localTradeOrder);
            }
            catch (Exception ex)
            {
                Log.BugInfo("更新本地交易单失败！", ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 查询本设备某时间段内的会员开卡/充值交易单
        /// </summary>
        public System.Data.DataTable GetRechargeTradeOrderTable(string chainId, string restId, string deviceNo, string startTime, string endTime)
        {
            try
            {
                // The start and end times are passed as strings and reach the data layer unparsed,
                // in whatever format that layer expects.
                return CmLocalTradeOrder_DAL.Instance().GetRechargeTradeOrderTable(chainId, restId, deviceNo, startTime, endTime);
            }
            catch (Exception ex)
            {
                Log.BugInfo("查询本地交易单失败！", ex.ToString());
                // On error this returns an empty DataTable with no columns, so a caller reading
                // columns by name must handle their absence.
                return new System.Data.DataTable();
            }
        }
    }
}
