/*
 * Manages call-number SMS log records. It reads a filtered list from NorralinCallLog_DAL and saves
 * a new record as a two-statement batch handed to NorralinCallNoSetting_DAL.SaveData.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MyCommon;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 叫号短信日志表
    /// </summary>
    public class NorralinCallLog_BLL
    {
        public static NorralinCallLog_BLL myNorralinCallLog_BLL = null;
        public static NorralinCallLog_BLL Instance()
        {
            if (myNorralinCallLog_BLL == null)
            {
                myNorralinCallLog_BLL = new NorralinCallLog_BLL();
            }
            return myNorralinCallLog_BLL;
        }

        /// <summary>
        /// 获取叫号短信日志表信息
        /// </summary>
        /// <param name="chain_id">集团编号</param>
        /// <param name="rest_id">门店编号</param>
        /// <param name="device_no">机器号</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>叫号短信日志信息集</returns>
        public List<NorralinCallLog> GetNorralinCallLogList(string chain_id, string rest_id, string device_no, string startTime, string endTime)
        {
            // Filters by group, store, device and time range, with every value passed to the data
            // layer as a string.
            return NorralinCallLog_DAL.Instance().GetNorralinCallLogList(chain_id, rest_id, device_no, startTime, endTime);
        }

        /// <summary>
        /// 保存一条叫号短信发送记录
        /// </summary>
        /// <param name="cmCallLog"></param>
        /// <returns></returns>
        public bool SaveData(NorralinCallLog cmCallLog)
        {
            // The insert statement comes first, followed by the statement from GetTriggerSql for
            // table norralin_call_log, operation insert and key column ccl_id with this record's
            // cclId. Both go to the data layer together, in that order.
            List<string> sqlList = new List<string>();
            // A " ; " terminator is added to the insert SQL before it is queued.
            sqlList.Add(cmCallLog.GetInsertSql(cmCallLog) + " ; ");
            sqlList.Add(cmCallLog.GetTriggerSql("norralin_call_log", "insert", "ccl_id", cmCallLog.cclId));
            return NorralinCallNoSetting_DAL.Instance().SaveData(sqlList);
        }
    }
}
