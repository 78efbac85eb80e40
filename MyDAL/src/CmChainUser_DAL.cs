/*
 * Looks up, adds and deletes chain accounts in cm_chain_user with SQL built from strings, each
 * value passed through MySqlHelper.EscapeString. The login lookup fills a model from the first
 * matching row. It returns an unfilled model when nothing matches or the query throws. Adding
 * replaces any row with the same user_id by sending a delete and an insert together to
 * ExecuteSqlTran. Both write methods return -1 when an exception occurs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MyModel;
using MyDBUtility;
using MySql.Data.MySqlClient;
namespace MyDAL
{
    /// <summary>
    /// 数据访问类:连锁账号
    /// </summary>
    public partial class CmChainUser_DAL
    {
        public static CmChainUser_DAL myCmChainUser_DAL = null;
        public static CmChainUser_DAL Instance()
        {

            if (myCmChainUser_DAL == null)
            {
                myCmChainUser_DAL = new CmChainUser_DAL();
            }
            return myCmChainUser_DAL;
        }
        /// <summary>
        /// 获取连锁账号信息
        /// </summary>
        /// <returns></returns>
        public MyModel.CmChainUser GetChainUser(string loginUsername, string loginPassword)
        {
            MyModel.CmChainUser model = new MyModel.CmChainUser();
            try
            {
                // Appending "" turns a null argument into an empty string before escaping, and
                // both credentials are compared as stored text.
                string sql = $@"select * from cm_chain_user where login_username='{MySqlHelper.EscapeString(loginUsername + "")}' and login_password='{MySqlHelper.EscapeString(loginPassword + "")}' ";
                DataTable dt = DbHelperMySQL.Query(sql).Tables[0]; ;
                // Only the first matching row is read. With no match, the model keeps the default
                // values of its fields, which is also what a caller gets after a logged failure.
                if (dt.Rows.Count > 0)
                {
                    dt.TableName = "cm_chain_user";
                    DataRow dr = dt.Rows[0];
                    model.chainId = dr["chain_id"] + "";
                    model.loginUserName = dr["login_username"] + "";
                    model.userId = dr["user_id"] + "";
                    model.name = dr["name"] + "";
                    model.createTime = dr["create_time"] + "";
                    model.permission = dr["permission"] + "";
                }
            }
            catch (Exception ex)
            {
               // The exception is logged and swallowed, and the caller still receives the model
               // object.
               Log.BugInfo("获取用户信息失败！", ex.ToString(), "");
            }
            return model;
        }
        /// <summary>
        /// 添加连锁账号
        /// </summary>
        /// <param name="cmChainUser"></param>
        public int AddCmChainUser(MyModel.CmChainUser cmChainUser)
        {
            try
            {
                List<string> sqlList = new List<string>();
                // The delete is queued before the insert, so adding an existing user_id again
                // replaces the old row rather than leaving two.
                sqlList.Add("delete from cm_chain_user where user_id='" + MySqlHelper.EscapeString(cmChainUser.userId + "") + "';");
                sqlList.Add(cmChainUser.GetInsertSql(cmChainUser));
                // Returns ExecuteSqlTran's result unchanged; only an exception maps to -1.
                return DbHelperMySQL.ExecuteSqlTran(sqlList);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// 删除连锁账号
        /// </summary>
        /// <param name="loginUsername"></param>
        /// <param name="chainID"></param>
        /// <returns></returns>
        public int DeleteChainUser(string loginUsername, string chainID)
        {
            try
            {
                // A row is removed only when both the login name and the chain id match.
                string sql = "delete from cm_chain_user where login_username='" + MySqlHelper.EscapeString(loginUsername + "") + "' and chain_id='" + MySqlHelper.EscapeString(chainID + "") + "'";
                return DbHelperMySQL.ExecuteSql(sql);
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
