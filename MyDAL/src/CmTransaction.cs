/*
 * Supports uploading pending change records from cm_transaction. It counts and pages through rows
 * with status '0' created no later than a cutoff, optionally limited to one table. It also fetches
 * the full source row a record points to and rewrites a record's content or status. The count
 * query and the page query share the same exclusion and cutoff, so they agree when given the same
 * arguments.
 */
using System;
using System.Linq;
using System.Data;
using MyCommon;
using MyDBUtility;
using System.Data.SqlClient;
using MyModel;
using MySql.Data.MySqlClient;

namespace MyDAL
{
    public class CmTransaction
    {
        public static CmTransaction myCmTransaction = null;
        public static CmTransaction Instance()
        {

            if (myCmTransaction == null)
            {
                myCmTransaction = new CmTransaction();
            }
            return myCmTransaction;
        }
        #region 上传数据
        /// <summary>
        /// 获取未上传数据条数
        /// </summary>
        /// <returns></returns>
        public int GetNoUploadDataCount(string ntable,string createTime)
        {
            int iret = 0;
            try
            {
                // An empty table name means no table filter; otherwise the parameter is reused to
                // hold the extra AND clause.
                if (ntable != "")
                {
                    ntable = " and ntable='" + MySqlHelper.EscapeString(ntable + "") + "'";
                }
                //(nop='delete' and ntable in('norralin_bill','norralin_bill_delivery','norralin_bill_dishes','norralin_bill_payment')) 删除不上传
                iret = int.Parse(DbHelperMySQL.GetSingle("select count(id) from cm_transaction where !(nop='delete' and ntable in('norralin_bill','norralin_bill_delivery','norralin_bill_dishes','norralin_bill_payment')) and  create_time<='" + MySqlHelper.EscapeString(createTime + "") + "' and  status='0'" + ntable).ToString());
            }
            catch (Exception ex)
            {
                // On failure the method returns 0, the same as when nothing is pending.
                Log.BugInfo("计算未上传数据条数失败!", ex.ToString(), "");
            }
            return iret;
        }
        /// <summary>
        /// 获取未上传数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetNoUploadData(string ntable, int startIndex, int endIndex,string createTime)
        {
            if (ntable != "")
            {
                ntable = " and ntable='" + MySqlHelper.EscapeString(ntable + "") + "'";
            }
            // MySQL reads LIMIT a,b as offset and row count, so endIndex acts as a count. For
            // example, startIndex 100 and endIndex 50 return the 101st to 150th matching rows.
            string sql = @"select id,chain_id,rest_id,nop,ntable,nid_key,nid_value,ncontent,status from cm_transaction where !(nop='delete' and ntable in('norralin_bill','norralin_bill_delivery','norralin_bill_dishes','norralin_bill_payment'))  and status='0' and create_time<='{3}' {0} limit {1},{2} ";
            sql = string.Format(sql, ntable, startIndex, endIndex, MySqlHelper.EscapeString(createTime + ""));
            return DbHelperMySQL.Query(sql).Tables[0];
        }
        /// <summary>
        /// 获取数据详情
        /// </summary>
        /// <param name="ntable"></param>
        /// <param name="nid_key"></param>
        /// <param name="nid_value"></param>
        /// <returns></returns>
        public DataTable GetNoUploadDataDetail(string ntable, string nid_key, string nid_value)
        {
            // The table and column names are wrapped in backticks with inner backticks doubled,
            // and the value is string-escaped. For example, ("norralin_bill", "bill_id", "B1")
            // yields select * from `norralin_bill` where `bill_id`='B1'.
            string sql = string.Format("select * from `{0}`  where `{1}`='{2}'", (ntable + "").Replace("`", "``"), (nid_key + "").Replace("`", "``"), MySqlHelper.EscapeString(nid_value + ""));
            return DbHelperMySQL.Query(sql).Tables[0];
        }
        /// <summary>
        /// 修改data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ncontent"></param>
        /// <returns></returns>
        public int AlterTransactionData(string id, string ncontent)
        {
            string strWhere = String.Format("update cm_transaction set ncontent='{0}' where id='{1}'", MySqlHelper.EscapeString(ncontent + ""), MySqlHelper.EscapeString(id + ""));
            return DbHelperMySQL.ExecuteSql(strWhere);
        }
        /// <summary>
        /// 修改status
        /// </summary>
        /// <param name="id"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int AlterTransactionStatus(string id, string status)
        {
            // Any status other than '0' takes the record out of the pending count and pages above.
            string strWhere = String.Format("update cm_transaction set status='{0}' where id='{1}'", MySqlHelper.EscapeString(status + ""), MySqlHelper.EscapeString(id + ""));
            return DbHelperMySQL.ExecuteSql(strWhere);
        }
        #endregion
    }
}
