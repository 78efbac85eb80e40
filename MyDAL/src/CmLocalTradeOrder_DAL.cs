/*
 * Stores local trade orders and reads back the card-opening and recharge ones for one device. Add
 * and alter each queue two statements: the model's own insert or update SQL, then a trigger
 * statement for cm_local_trade_order keyed by lto_id with the order's ltoId. Both go to
 * ExecuteSqlTran together, and its result is returned. Any exception is logged and turned into -1.
 * The read method passes all filters as MySQL parameters and returns the first result table.
 */
using System;
using System.Collections.Generic;
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    public class CmLocalTradeOrder_DAL
    {
        public static CmLocalTradeOrder_DAL myNorralinLocalTradeOrder_DAL = null;
        /// <summary>
        /// The first call creates the shared object, and later calls return that same object.
        /// </summary>
        public static CmLocalTradeOrder_DAL Instance()
        {
            if (myNorralinLocalTradeOrder_DAL == null)
                myNorralinLocalTradeOrder_DAL = new CmLocalTradeOrder_DAL();
            return myNorralinLocalTradeOrder_DAL;
        }

        /// <summary>
        /// 添加本地交易单
        /// </summary>
        public int AddLocalTradeOrder(CmLocalTradeOrder localTradeOrder)
        {
            try
            {
                List<string> l_sql = new List<string>();

                l_sql.Add(localTradeOrder.GetInsertSql(localTradeOrder) + " ; ");
                // The trigger statement follows the data statement in the same list, so it is sent
                // only together with the insert.
                l_sql.Add(localTradeOrder.GetTriggerSql("cm_local_trade_order", "insert", "lto_id", localTradeOrder.ltoId));
                return DbHelperMySQL.ExecuteSqlTran(l_sql);
            }
            catch (Exception ex)
            {
                Log.BugInfo("添加本地交易单失败!", ex.ToString(), "");

            }
            // Reached only after an exception was caught and logged, because a successful try
            // returns directly.
            return -1;
        }

        /// <summary>
        /// 更新本地交易单
        /// </summary>
        public int AlterLocalTradeOrder(CmLocalTradeOrder localTradeOrder)
        {
            try
            {
                List<string> l_sql = new List<string>();
                l_sql.Add(localTradeOrder.GetUpdateSql(localTradeOrder) + " ; ");
                l_sql.Add(localTradeOrder.GetTriggerSql("cm_local_trade_order", "update", "lto_id", localTradeOrder.ltoId));
                return DbHelperMySQL.ExecuteSqlTran(l_sql);
            }
            catch (Exception ex)
            {
                Log.BugInfo("更新本地交易单失败!", ex.ToString(), "");
            }
            return -1;
        }

        /// <summary>
        /// 查询本设备某时间段内的会员开卡/充值交易单
        /// </summary>
        public System.Data.DataTable GetRechargeTradeOrderTable(string chainId, string restId, string deviceNo, string startTime, string endTime)
        {
            // The window is half-open: a row stamped exactly at endTime belongs to the next
            // window, not this one. Results are newest first and limited to types TOT_001 and
            // TOT_002.
            string sql = "select lto_id,trade_no,trade_order_type,trade_order_status,mobile,money,create_time from cm_local_trade_order"
                + " where chain_id=@chainId and rest_id=@restId and device_no=@deviceNo and create_time>=@startTime and create_time<@endTime"
                + " and trade_order_type in ('TOT_001','TOT_002') order by create_time desc";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                new MySql.Data.MySqlClient.MySqlParameter("@chainId", chainId),
                new MySql.Data.MySqlClient.MySqlParameter("@restId", restId),
                new MySql.Data.MySqlClient.MySqlParameter("@deviceNo", deviceNo),
                new MySql.Data.MySqlClient.MySqlParameter("@startTime", startTime),
                new MySql.Data.MySqlClient.MySqlParameter("@endTime", endTime)
            };
            return DbHelperMySQL.Query(sql, parameters).Tables[0];
        }
    }

}
