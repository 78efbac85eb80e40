/*
 * Records a shift handover in one transaction through HelperMySQL_DAL. It stamps the device's
 * unshifted bills with the new shift id, inserts the shift record, and inserts each income detail
 * followed by its GetTriggerSql statement. It also reads the most recent shift time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyDBUtility;
using MySql.Data.MySqlClient;
namespace MyDAL
{
    public class NorralinShiftRecord_DAL
    {

        #region 保存清款信息
        /// <summary>
        /// 清款
        /// </summary>
        /// <param name="model">交班记录</param>
        /// <param name="norralinShiftIncomeDetailList">清款详细列表</param>
        /// <param name="startTime">本次交班开始时间 </param>
        /// <returns></returns>
        public bool SaveShiftRecord(MyModel.NorralinShiftRecord model, List<MyModel.NorralinShiftIncomeDetail> norralinShiftIncomeDetailList, int billStatus_CheckOut, int billStatus_RetrunOrder, string startTime,string isShiftBySettlementTime)
        {
            try
            {
                // By default only bills updated since startTime are included. When
                // isShiftBySettlementTime is "1", the time bound is dropped, so every unshifted
                // bill of the device qualifies however old it is.
                var startTimeStr = " and update_time>='" + MySqlHelper.EscapeString(startTime + "") + "'"; //本次交班起始时间 
                if (isShiftBySettlementTime == "1")
                {
                    startTimeStr = ""; //按结账时间过账，查询所有未过账的数据
                }
                List<string> list = new List<string>();
                // Only bills with is_shift=0 and bill_status '1', '3' or '4' for this chain,
                // restaurant and device are stamped. Setting is_shift=1 keeps the next handover
                // from taking them again.
                string shiftIds = string.Format(@"update norralin_bill set is_shift=1 , shift_id='{0}' where   is_shift=0 and  bill_status in ('1','3','4')  {1} and chain_id='{2}' and rest_id='{3}' and device_no='{4}' ; ", MySqlHelper.EscapeString(model.shiftId + ""), startTimeStr, MySqlHelper.EscapeString(model.chainId + ""), MySqlHelper.EscapeString(model.restId + ""), MySqlHelper.EscapeString(model.deviceNo + ""));
                list.Add(shiftIds);
                list.Add(model.GetInsertSql(model) + " ;");

                foreach (MyModel.NorralinShiftIncomeDetail item in norralinShiftIncomeDetailList)
                {
                    list.Add(item.GetInsertSql(item) + " ;");
                    // Each detail's insert is followed directly by its trigger statement, keyed on
                    // that detail's sidId.
                    list.Add(item.GetTriggerSql("norralin_shift_income_detail", "insert", "sid_id", item.sidId));
                }
                // The transaction's return value is not inspected, so true means only that no
                // exception was thrown.
                HelperMySQL_DAL.Instance().ExecuteSqlTran(list);
            }
            catch (Exception ex)
            {
                Log.BugInfo("清款失败！\r\n", ex.ToString(), "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取最后交班时间
        /// </summary>
        /// <returns></returns>
        public string GetLastShiftTime()
        {
            string str = "";
            // Takes the latest create_time across all shift records, with no device filter.
            string sql = @"SELECT create_time from norralin_shift_record ORDER BY create_time DESC LIMIT 1 ";
            try
            {
                // Concatenating "" turns a null result into an empty string; after a logged
                // exception the empty default is returned.
                str = HelperMySQL_DAL.Instance().GetSingle(sql) + "";
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取最后交班时间失败 ！\r\n", ex.ToString(), "");
            }

            return str;
        }
        #endregion
    }
}
