/*
 * Passes DbHelperMySQL's execute and query calls through a shared instance, so other data classes
 * such as NorralinUpdateRecord_DAL can run raw SQL text. Each method passes its argument straight
 * through and returns the helper's result unchanged. GetData is the one exception: it keeps only
 * the first table of the result.
 */
using Tormetec;
using MyCommon;
using MySql.Data.MySqlClient;
using MyDBUtility;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MyDAL  
{
    public class HelperMySQL_DAL
    {
        /// <summary>
        /// Created on the first Instance call and reused after that.
        /// </summary>
        public static HelperMySQL_DAL myHelperMySQL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static HelperMySQL_DAL Instance()
        {
            if (myHelperMySQL == null)
            {
                myHelperMySQL = new HelperMySQL_DAL();
            }
   
            return myHelperMySQL;
        }
        /// <summary>
        /// 执行SQL语句,用事务
        /// </summary>
        public int ExecuteSqlTran(List<string> SQLStringList)
        {
            return DbHelperMySQL.ExecuteSqlTran(SQLStringList);
        }
        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteSql(string sql)
        {
            return DbHelperMySQL.ExecuteSql(sql);
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetData(string sql)
        {
            // Any further result sets from a multi-statement sql are dropped. Use GetDataSet to
            // keep them.
            return DbHelperMySQL.Query(sql).Tables[0];
        }
        /// <summary>
        /// 获取DataSet数据
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            return DbHelperMySQL.Query(sql);
        }
        /// <summary>
        /// 获取单个数据
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public object GetSingle(string sql)
        {
            return DbHelperMySQL.GetSingle(sql);
        }
    }
}
