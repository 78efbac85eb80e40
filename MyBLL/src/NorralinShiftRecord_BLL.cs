/*
 * Performs a shift handover and reads the time of the last handover, both through a data-layer
 * object held by the shared instance.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MyCommon;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 交班记录表
    /// </summary>
    public class NorralinShiftRecord_BLL
    {
        #region 单例模式
        public static NorralinShiftRecord_BLL myNorralinShiftRecord_BLL = null;

        public static NorralinShiftRecord_BLL Instance()
        {
            if (myNorralinShiftRecord_BLL == null)
            {
                myNorralinShiftRecord_BLL = new NorralinShiftRecord_BLL();
            }
            return myNorralinShiftRecord_BLL;
        }
        #endregion

        /// <summary>
        /// The other classes here use their data layer's Instance(), but this one creates its own
        /// NorralinShiftRecord_DAL along with the object. Because the business object itself is
        /// shared, both methods use this one data-layer object.
        /// </summary>
        readonly NorralinShiftRecord_DAL dal = new NorralinShiftRecord_DAL();
        /// <summary>
        /// 执行交班
        /// </summary>
        public bool SaveShiftRecord(NorralinShiftRecord model, List<NorralinShiftIncomeDetail> norralinShiftIncomeDetailList, int billStatus_CheckOut, int billStatus_RetrunOrder, string startTime, string isShiftBySettlementTime)
        {
            // The bill-status codes, the start time and the settle-by-time flag pass through
            // unchanged, with no checks added here.
            return dal.SaveShiftRecord(model, norralinShiftIncomeDetailList, billStatus_CheckOut, billStatus_RetrunOrder, startTime, isShiftBySettlementTime);
        }

        public string GetLastShiftTime()
        {
            return dal.GetLastShiftTime();
        }
    }
}
