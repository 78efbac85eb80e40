/*
 * Saves a cancellation record by running the insert statement that the model builds for itself,
 * through a shared instance that is created on first use.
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
    /// 数据访问类:撤单记录表
    /// </summary>
    public class NorralinBillCancel_DAL
    {
        public static NorralinBillCancel_DAL myNorralinBillCancel_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static NorralinBillCancel_DAL Instance()
        {
            if (myNorralinBillCancel_DAL == null)
            {
                myNorralinBillCancel_DAL = new NorralinBillCancel_DAL();
            }
            return myNorralinBillCancel_DAL;
        }

        /// <summary>
        /// 保存撤单记录
        /// </summary>
        public bool SaveData(MyModel.NorralinBillCancel model)
        {
            int rows = DbHelperMySQL.ExecuteSql(model.GetInsertSql(model));
            // Success is judged only by the affected row count, so an insert that touches no rows
            // returns false.
            return rows > 0;
        }
    }
}
