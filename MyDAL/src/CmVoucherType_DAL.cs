/*
 * Returns enabled voucher types as a raw table through a shared instance that is created on first
 * use.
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
    /// 数据访问类:代金券类型
    /// </summary>
    public class CmVoucherType_DAL
    {
        public static CmVoucherType_DAL myCmVoucherType_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static CmVoucherType_DAL Instance()
        {
            if (myCmVoucherType_DAL == null)
            {
                myCmVoucherType_DAL = new CmVoucherType_DAL();
            }
            return myCmVoucherType_DAL;
        }

        /// <summary>
        /// 获取启用的代金券
        /// </summary>
        public DataTable GetSpeOpReason()
        {
            // Only rows whose enable_status is the text '1' are returned, with just the id, name,
            // restaurant and money columns.
            string sql = "select vt_id,name,rest_id,money from cm_voucher_type where enable_status='1'";
            return DbHelperMySQL.Query(sql).Tables[0];
        }
    }
}
