/*
 * Records client upgrade entries in norralin_update_record and reads them back per chain and
 * restaurant for paged display. Add runs the model's insert SQL directly through DbHelperMySQL,
 * while the count and page queries go through HelperMySQL_DAL's shared instance. Each of these
 * three methods logs a failure and returns a fallback value instead of throwing. GetRecordCount
 * and GetRecordData use the same chain and restaurant filter, so a caller can work out the page
 * count from one and fetch pages with the other.
 */
using Tormetec;
using MyModel;
using MyDBUtility;
using System;
using System.Data;
using System.Data.SqlClient;

namespace MyDAL
{
    public class NorralinUpdateRecord_DAL
    {
        public static NorralinUpdateRecord_DAL myNorralinUpdateRecord_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static NorralinUpdateRecord_DAL Instance()
        {
            if (myNorralinUpdateRecord_DAL == null)
            {
                myNorralinUpdateRecord_DAL = new NorralinUpdateRecord_DAL();
            }
            return myNorralinUpdateRecord_DAL;
        }

        /// <summary>
        /// 添加升级记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(NorralinUpdateRecord model)
        {
            string sql = model.GetInsertSql(model);
            try
            {
                // The affected row count is not checked, so a statement that runs but changes
                // nothing still returns true. On failure, the log entry includes the full SQL
                // text.
                DbHelperMySQL.ExecuteSql(sql);
            }
            catch (Exception e)
            {
                Log.BugInfo("添加升级记录信息失败!\r\n" + sql, e.ToString(), "");
                return false;
            }
            return true;
        }
       
        /// <summary>
        /// 升级记录的总数据条数
        /// </summary>
        /// <param name="chainId">集团编号</param>
        /// <param name="restId">门店编号</param>
        /// <returns></returns>
        public int GetRecordCount(string chainId, string restId)
        {
            string sql = string.Format("select count(update_id) from norralin_update_record where chain_id='{0}' and rest_id='{1}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(chainId ?? ""), MySql.Data.MySqlClient.MySqlHelper.EscapeString(restId ?? ""));
            int count = 0;
            try
            {
                // The scalar from GetSingle is turned into text and parsed. A null result or any
                // database error is caught and logged, and count stays 0.
                count = int.Parse(HelperMySQL_DAL.Instance().GetSingle(sql).ToString());
            }
            catch (Exception e)
            {
                Log.BugInfo("获取升级记录数据总条数失败!", e.ToString(), "");
            }
            return count;
        }

        /// <summary>
        /// 获取升级记录的数据
        /// </summary>
        /// <param name="chainId">集团编号</param>
        /// <param name="restId">门店编号</param>
        /// <param name="startIndex">起始位置</param>
        /// <param name="pageNum">每页条数</param>
        /// <returns></returns>
        public DataTable GetRecordData(string chainId, string restId, int startIndex, int pageNum)
        {
            DataTable dtResult = new DataTable();
            // MySQL LIMIT takes an offset and a row count, newest create_time first, so startIndex
            // 20 with pageNum 10 returns records 21 to 30. Only three columns are selected, so
            // DataRowToModel, which reads columns such as update_id, cannot be applied to these
            // rows.
            string sql = string.Format(@"select current_version,latest_version,create_time from  norralin_update_record where chain_id='{0}' and rest_id='{1}' order by create_time desc  limit {2},{3}", MySql.Data.MySqlClient.MySqlHelper.EscapeString(chainId ?? ""), MySql.Data.MySqlClient.MySqlHelper.EscapeString(restId ?? ""), startIndex, pageNum);
            try
            {
                dtResult = HelperMySQL_DAL.Instance().GetData(sql);
            }
            catch (Exception e)
            {
                Log.BugInfo("获取升级记录数据失败!", e.ToString(), "");
            }
            // On failure, the empty DataTable created above is returned, with no columns.
            return dtResult;
        }
        /// <summary>
        /// 将DataRow转为CmlUpdateRecord对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public NorralinUpdateRecord DataRowToModel(DataRow row)
        {
            // Copies each field whose value is not null, and skips empty strings for ids, times
            // and version; DBNull reads as an empty string. version goes through int.Parse with no
            // catch, so a non-numeric value throws here. The row must have every column read
            // below, including update_id and device_no.
            NorralinUpdateRecord model = new NorralinUpdateRecord();
            if (row != null)
            {
                if (row["update_id"] != null)
                {
                    model.updateId = row["update_id"].ToString();
                }
                if (row["rest_id"] != null && row["rest_id"].ToString() != "")
                {
                    model.restId = row["rest_id"].ToString();
                }
                if (row["chain_id"] != null && row["chain_id"].ToString() != "")
                {
                    model.chainId = row["chain_id"].ToString();
                }
                if (row["current_version"] != null)
                {
                    model.currentVersion = row["current_version"].ToString();
                }
                if (row["device_no"] != null)
                {
                    model.deviceNo = row["device_no"].ToString();
                }
                if (row["latest_version"] != null)
                {
                    model.latestVersion = row["latest_version"].ToString();
                }
                if (row["create_time"] != null && row["create_time"].ToString() != "")
                {
                    model.createTime = row["create_time"].ToString();
                }
                if (row["create_by"] != null)
                {
                    model.createBy = row["create_by"].ToString();
                }
                if (row["update_time"] != null && row["update_time"].ToString() != "")
                {
                    model.updateTime = row["update_time"].ToString();
                }
                if (row["update_by"] != null)
                {
                    model.updateBy = row["update_by"].ToString();
                }
                if (row["version"] != null && row["version"].ToString() != "")
                {
                    model.version = int.Parse(row["version"].ToString());
                }
            }
            return model;
        } 
    }
}
