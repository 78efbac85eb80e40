/*
 * Manages production-line records for kitchen printing: a name-exists check forwarded to
 * NorralinPrintingProductionLine_DAL, a save that assembles SQL statements, and a loader that
 * reads each line and attaches its kitchen printers. SaveData combines the model's own insert or
 * update SQL with a trigger statement and hands the list to NorralinCallNoSetting_DAL.
 * GetPrintProductionLineList fills a list supplied by the caller and queries
 * NorralinPrinterSetting_BLL once per line. Callers share one object through Instance().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 生产线类
    /// </summary>
    public class NorralinPrintingProductionLine_BLL
    {
        /// <summary>
        /// 单实例
        /// </summary>
        public static NorralinPrintingProductionLine_BLL myNorralinPrintingProductionLine_BLL = null;

        /// <summary>
        /// 单实例
        /// </summary>
        /// <returns></returns>
        public static NorralinPrintingProductionLine_BLL Instance()
        {
            if (myNorralinPrintingProductionLine_BLL == null)
            {
                myNorralinPrintingProductionLine_BLL = new NorralinPrintingProductionLine_BLL();
            }
            return myNorralinPrintingProductionLine_BLL;
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Same escaping rule as in NorralinBill_BLL: backslashes first, then single quotes doubled.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        
        /// <summary>
        /// 判定生产线名称是否存在
        /// </summary>
        /// <param name="pplName"></param>
        /// <param name="pplId"></param>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <param name="deviceNo"></param>
        /// <returns></returns>
        public bool IsHasPplName(string pplName, string pplId, string chainId, string restId, string deviceNo)
        {
            return MyDAL.NorralinPrintingProductionLine_DAL.Instance().IsHasPplName(pplName, pplId, chainId, restId, deviceNo);
        }

        /// <summary>
        /// 保存生产线
        /// </summary>
        /// <param name="norralinPrintingProductionLine"></param>
        /// <returns></returns>
        public bool SaveData(NorralinPrintingProductionLine norralinPrintingProductionLine, string pplId)
        {
            List<string> sqlList = new List<string>();
            // A null or empty pplId means a new line: its insert is followed by an insert trigger
            // keyed by the model's own pplId. Otherwise, the update and an update trigger both use
            // the pplId argument.
            if (string.IsNullOrEmpty(pplId))
            {
                sqlList.Add(norralinPrintingProductionLine.GetInsertSql(norralinPrintingProductionLine) + " ; ");
                sqlList.Add(norralinPrintingProductionLine.GetTriggerSql("norralin_printing_production_line", "insert", "ppl_id", norralinPrintingProductionLine.pplId));
            }
            else
            {
                // When the line is marked deleted, the delete of its printer settings is placed
                // first in the list, ahead of the update.
                if (norralinPrintingProductionLine.deleteFlag == 1)
                {
                    sqlList.Add("delete from norralin_printer_setting where ppl_id='" + EscapeSql(pplId) + "' ; ");
                }
                sqlList.Add(norralinPrintingProductionLine.GetUpdateSql(norralinPrintingProductionLine) + " ; ");
                sqlList.Add(norralinPrintingProductionLine.GetTriggerSql("norralin_printing_production_line", "update", "ppl_id", pplId));
            }
            // All statements go through NorralinCallNoSetting_DAL.SaveData as a single list, so they
            // are handled together in this order.
            return NorralinCallNoSetting_DAL.Instance().SaveData(sqlList);
        }

        /// <summary>
        /// 获取生产线列表
        /// </summary>
        /// <returns></returns>
        public void GetPrintProductionLineList(ref List<NorralinPrintingProductionLine> printingProductionLineList, string chainId, string restId, string deviceNo)
        {
            try
            {
                // Any exception, whether from this read or from a printer lookup, ends the loop
                // and is only logged; lines already added stay in the list.
                DataTable dt = NorralinPrintingProductionLine_DAL.Instance().GetDataTable(chainId, restId, deviceNo);
                foreach (DataRow row in dt.Rows)
                {
                    NorralinPrintingProductionLine model = new NorralinPrintingProductionLine();
                    model = NorralinPrintingProductionLine_DAL.Instance().DataRowToModel(row);
                    // Matches printer settings that are not deleted and share this line's chain,
                    // restaurant, device and ppl_id, with each value escaped; this runs one query
                    // per production line.
                    model.kitchenPrinterList = NorralinPrinterSetting_BLL.Instance().GetModelList
                        (string.Format("delete_flag=0 and chain_id='{0}' and rest_id='{1}' and device_no='{2}' and ppl_id='{3}'", EscapeSql(chainId), EscapeSql(restId), EscapeSql(deviceNo), EscapeSql(model.pplId)));
                    // Results are appended, so any entries already in the caller's list are kept.
                    printingProductionLineList.Add(model);
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取生产线失败!", ex.ToString(), "");
            }
        }
    }
}
