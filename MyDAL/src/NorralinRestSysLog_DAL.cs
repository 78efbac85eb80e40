/*
 * Writes store operation log rows by running the insert or update SQL built by the
 * NorralinRestSysLog model through DbHelperMySQL.ExecuteSql. Each method returns true when at
 * least one row was affected, and database errors propagate as exceptions.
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
    /// 数据访问类:门店操作日志
    /// </summary>
    public class NorralinRestSysLog_DAL
    {
        public NorralinRestSysLog_DAL() { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinRestSysLog model)
        {
            int rows = DbHelperMySQL.ExecuteSql(model.GetInsertSql(model));
            return rows > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinRestSysLog model)
        {
            int rows = DbHelperMySQL.ExecuteSql(model.GetUpdateSql(model));
            return rows > 0;
        }
    }
}
