/*
 * Reads the call log for one device. A parameterised query filters norralin_call_log by chain,
 * restaurant and device number and by a call_time range, and the private DataRowToModel maps each
 * returned row to a NorralinCallLog. Callers reach the class through Instance(), which creates one
 * shared object on the first call and returns that same object afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    /// <summary>
    /// 数据访问类:来电记录
    /// </summary>
    public class NorralinCallLog_DAL
    {
        /// <summary>
        /// Holds the shared instance. It stays null until Instance() is first called. Because it is
        /// public and not readonly, other code can also assign it.
        /// </summary>
        public static NorralinCallLog_DAL myNorralinCallLog_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static NorralinCallLog_DAL Instance()
        {
            if (myNorralinCallLog_DAL == null)
            {
                myNorralinCallLog_DAL = new NorralinCallLog_DAL();
            }
            return myNorralinCallLog_DAL;
        }

        /// <summary>
        /// 获取本机一段时间内的来电记录（按来电时间倒序）
        /// </summary>
        public List<NorralinCallLog> GetNorralinCallLogList(string chainId, string restId, string deviceNo, string startTime, string endTime)
        {
            List<NorralinCallLog> list = new List<NorralinCallLog>();
            // Both bounds are inclusive, and rows come back newest first. Unlike the template and
            // printer queries, there is no delete_flag filter, so rows marked deleted are returned
            // as well.
            string sql = "select * from norralin_call_log where chain_id=@chainId and rest_id=@restId and device_no=@deviceNo and call_time>=@startTime and call_time<=@endTime order by call_time desc";
            // Query returns a DataSet whose first table holds the result. A query that matches
            // nothing gives an empty table and so an empty list, never null.
            DataTable dt = DbHelperMySQL.Query(sql,
                new MySqlParameter("@chainId", chainId),
                new MySqlParameter("@restId", restId),
                new MySqlParameter("@deviceNo", deviceNo),
                new MySqlParameter("@startTime", startTime),
                new MySqlParameter("@endTime", endTime)).Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                list.Add(DataRowToModel(row));
            }
            return list;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private MyModel.NorralinCallLog DataRowToModel(DataRow row)
        {
            MyModel.NorralinCallLog model = new MyModel.NorralinCallLog();
            // A null row yields a model with every field left at its default.
            if (row != null)
            {
                // ToString on a DBNull value gives an empty string, so a NULL text column becomes
                // "" rather than null.
                model.cclId = row["ccl_id"].ToString();
                model.callTime = row["call_time"].ToString();
                model.contactPerson = row["contact_person"].ToString();
                model.contactTel = row["contact_tel"].ToString();
                model.lastAddress = row["last_address"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                int version = 0;
                // If the text is empty (from NULL) or not a valid int, version stays 0.
                // delete_flag below follows the same rule.
                int.TryParse(row["version"].ToString(), out version);
                model.version = version;
                int deleteFlag = 0;
                int.TryParse(row["delete_flag"].ToString(), out deleteFlag);
                model.deleteFlag = deleteFlag;
            }
            return model;
        }
    }
}
