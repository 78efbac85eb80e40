/*
 * Static MySQL helpers used by the data access classes. connectionString is read once from
 * appSettings. Every call opens its own connection, runs one command, or one batch inside a
 * transaction, and closes the connection before returning, so calls share no connection state. The
 * Query and Exists overloads without parameters forward to the parameterised versions with a null
 * array. Only ExecuteSqlTran catches errors, and it rolls back before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace MyDBUtility
{
    /// <summary>
    /// 数据访问基础类(基于MySQL)
    /// 连接字符串取程序配置文件 appSettings 中的 ConnectionString
    /// </summary>
    public abstract class DbHelperMySQL
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

        /// <summary>
        /// The class is abstract, so this constructor only serves derived classes. Every helper
        /// shown is static.
        /// </summary>
        public DbHelperMySQL()
        {
        }

        #region 执行简单SQL语句

        /// <summary>
        /// 执行SQL语句，返回影响的记录数（出错时抛出数据库异常）
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
                {
                    connection.Open();
                    // Returns the row count reported by ExecuteNonQuery. The using blocks close
                    // the command and the connection even if it throws.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务；出错时回滚并抛出异常
        /// </summary>
        /// <returns>影响的记录总数</returns>
        public static int ExecuteSqlTran(List<string> SQLStringList)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                // All statements share one command object bound to this transaction.
                MySqlTransaction tx = conn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {
                    int count = 0;
                    foreach (string strsql in SQLStringList)
                    {
                        // Null entries and strings with at most one non-blank character are
                        // skipped. An empty list therefore commits nothing and returns 0.
                        if (strsql != null && strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            // Counts are summed across statements. For example, an update touching
                            // 1 row plus a delete removing 3 rows gives 4.
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                    return count;
                }
                catch
                {
                    // Any failure undoes every statement already run in the batch, and then the
                    // original exception is rethrown.
                    tx.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（无结果或为DBNull时返回null）
        /// </summary>
        public static object GetSingle(string SQLString)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
                {
                    connection.Open();
                    object obj = cmd.ExecuteScalar();
                    // ExecuteScalar gives null when no row is returned and DBNull when the first
                    // value is SQL NULL. Both cases are returned as null.
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                    {
                        return null;
                    }
                    return obj;
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet（多条语句时每个结果一张表）
        /// </summary>
        public static DataSet Query(string SQLString)
        {
            // The null array is passed on as cmdParms, and the parameterised overload skips adding
            // parameters when it is null.
            return Query(SQLString, null);
        }

        #endregion

        #region 执行带参数的SQL语句

        /// <summary>
        /// 执行带参数的查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                MySqlCommand cmd = new MySqlCommand(SQLString, connection);
                if (cmdParms != null)
                {
                    foreach (MySqlParameter parameter in cmdParms)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                }
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    connection.Open();
                    // Fill stores the first result set as a table named "ds", which callers read
                    // as Tables[0].
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        /// <summary>
        /// 是否存在（查询结果不为空且不为0）
        /// </summary>
        public static bool Exists(string strSql)
        {
            return Exists(strSql, null);
        }

        /// <summary>
        /// 是否存在（带参数，查询结果不为空且不为0）
        /// </summary>
        public static bool Exists(string strSql, params MySqlParameter[] cmdParms)
        {
            object obj;
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                MySqlCommand cmd = new MySqlCommand(strSql, connection);
                if (cmdParms != null)
                {
                    foreach (MySqlParameter parameter in cmdParms)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                }
                connection.Open();
                obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
            }
            int cmdresult;
            // No row or NULL counts as 0. Otherwise the scalar text must parse as an int, so a
            // non-numeric first column throws FormatException. Any nonzero value, such as a count
            // of 2, gives true.
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            return cmdresult != 0;
        }

        #endregion
    }
}
