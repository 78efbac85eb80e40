/*
 * Reads the restaurant record, purges business data older than fifteen days, and replaces the
 * restaurant record. GetRestList maps the first cm_rest row into a CmRest. Columns the table may
 * lack get defaults of 0 or "1". An exception is logged and makes the method return null.
 * ClearBusinessData deletes old bills, their child rows, logs, shifts, spare cash and trade orders
 * in one batch. It then removes old cm_transaction rows whose status is '1'.
 */
using System;
using System.Collections.Generic;
using System.Text;//用于处理大量数据（StringBuilder）类
using System.Data;
using System.IO;//文件操作类
using System.Collections;//通过关键字查询配置存取。
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    public class CmRest_DAL
    {
        public static CmRest_DAL myCmRest_DAL = null;
        public static CmRest_DAL Instance()
        {
            if (myCmRest_DAL == null)
                myCmRest_DAL = new CmRest_DAL();
            return myCmRest_DAL;
        }

        /// <summary>
        /// Callers must handle two outcomes besides a filled model: an empty model when cm_rest has
        /// no rows, and null after an exception.
        /// </summary>
        public CmRest GetRestList()
        {
            CmRest map = new CmRest();
            try
            {
                string strsql = "select * from cm_rest";
                DataTable dt = DbHelperMySQL.Query(strsql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    dt.TableName = "cm_rest";
                    DataRow row = dt.Rows[0];
                    map.restId = row["rest_id"].ToString();
                    map.chainId = row["chain_id"].ToString();
                    map.restCode = row["rest_code"].ToString();
                    map.restName = row["rest_name"].ToString();
                    map.deviceNo = row["device_no"].ToString();
                    map.macAddress = row["mac_address"].ToString();
                    map.authCode = row["auth_code"].ToString();
                    // Only "1" sets the flag; empty or any other text means false.
                    map.isCrossDay = row["is_cross_day"].ToString() == "1" ? true : false;
                    map.settlementTime = row["settlement_time"].ToString();
                    map.maintainAccount = row["maintain_account"].ToString();
                    int molingMode = 0;
                    int.TryParse(row["moling_mode"].ToString(), out molingMode);
                    map.molingMode = molingMode;
                    int uploadDataInterval = 0;
                    // The Contains check lets a cm_rest without this column still load. The
                    // interval stays 0 when the column is missing or its text is not an integer.
                    if (dt.Columns.Contains("upload_data_interval"))
                    {
                        int.TryParse(row["upload_data_interval"].ToString(), out uploadDataInterval);
                    }
                    map.uploadDataInterval = uploadDataInterval;
                    // Defaults to "1" both when the column is missing and when its value is empty.
                    // lossConnectionRestLoginWay and calType below follow the same rule.
                    string isShiftBySettlementTime = "1";
                    if (dt.Columns.Contains("is_shift_by_settlement_time"))
                    {
                        isShiftBySettlementTime = row["is_shift_by_settlement_time"].ToString();
                        if (string.IsNullOrEmpty(isShiftBySettlementTime))
                        {
                            isShiftBySettlementTime = "1";
                        }
                    }
                    map.isShiftBySettlementTime = isShiftBySettlementTime;
                    string lossConnectionRestLoginWay = "1";
                    if (dt.Columns.Contains("loss_connection_rest_login_way"))
                    {
                        lossConnectionRestLoginWay = row["loss_connection_rest_login_way"].ToString();
                        if (string.IsNullOrEmpty(lossConnectionRestLoginWay))
                        {
                            lossConnectionRestLoginWay = "1";
                        }
                    }
                    map.lossConnectionRestLoginWay = lossConnectionRestLoginWay;
                    if (dt.Columns.Contains("cal_type"))
                    {
                        if (string.IsNullOrEmpty(row["cal_type"].ToString()))
                        {
                            map.calType = "1";
                        }
                        else
                        {
                            map.calType = row["cal_type"].ToString();
                        }
                    }
                    else
                    {
                        map.calType = "1";
                    }
                    // These columns are read without a Contains check. A missing one makes the
                    // indexer throw, and the catch then makes the method return null.
                    map.loginUserName = row["login_username"].ToString();
                    map.userId = row["user_id"].ToString();
                    map.name = row["name"].ToString();
                    map.createTime = row["create_time"].ToString();
                    map.dataversion = row["data_version"].ToString();
                    map.sqlVersion = row["sql_version"].ToString();
                }
            }
            catch (Exception ex)
            {
                map = null;
                Log.BugInfo("获取餐厅基本信息失败！", ex.ToString(), "");
            }
            return map;
        }

        #region   清除营业信息
        /// <summary>
        /// 清除营业信息
        /// </summary>
        public void ClearBusinessData()
        {
            try
            {
                // The highest log id is captured before the deletes, so the later cleanup removes
                // only log entries the deletes themselves added.
                // An empty log table counts as 0, so the cleanup below still has a value after ">".
                string maxid = (DbHelperMySQL.GetSingle("select max(id) from cm_transaction") ?? 0) + "";
                // All deletes in this list are handed to ExecuteSqlTran together, in list order.
                List<string> s_sql = new List<string>();
                string t_dateTime;
                DateTime nowDateTime = DateTime.Now;
                nowDateTime = nowDateTime.AddDays(-15);
                // The cutoff is the end of the day fifteen days back. Run on the 20th of a month,
                // it is the 5th at 23:59:59. With the strict '<' below, rows from the 5th and
                // earlier go, except one stamped exactly 23:59:59.
                t_dateTime = nowDateTime.ToString("yyyy-MM-dd") + " 23:59:59";

                // Child rows are deleted before norralin_bill, because their EXISTS check needs the
                // parent bill still present.
                s_sql.Add("delete from norralin_bill_dishes   where   EXISTS (select bill_id from norralin_bill b where b.bill_id=norralin_bill_dishes.bill_id and b.create_time<'" + t_dateTime + "') ;");
                s_sql.Add("delete from norralin_bill_delivery  where   EXISTS (select bill_id from norralin_bill b where b.bill_id=norralin_bill_delivery.bill_id and b.create_time<'" + t_dateTime + "') ;");
                s_sql.Add("delete from norralin_bill_payment   where   EXISTS (select bill_id from norralin_bill b where b.bill_id=norralin_bill_payment.bill_id and b.create_time<'" + t_dateTime + "') ;");
                s_sql.Add("delete from  norralin_bill where create_time<'" + t_dateTime + "' ;");

                // These tables have no parent bill and are purged by their own create_time.
                s_sql.Add("delete from  norralin_rest_sys_log where create_time<'" + t_dateTime + "' ;");
                s_sql.Add("delete from  norralin_shift_record where create_time<'" + t_dateTime + "' ;");
                s_sql.Add("delete from  norralin_spare_cash where create_time<'" + t_dateTime + "' ;");
                s_sql.Add("delete from  cm_local_trade_order where create_time<'" + t_dateTime + "' ;");


                // Only 'delete' entries for the eight purged tables are removed. Entries for other
                // tables, and other operations, stay.
                s_sql.Add("delete from cm_transaction where id>" + maxid + " and ntable in ('norralin_bill_dishes', 'norralin_bill_delivery','norralin_bill_payment','norralin_bill','norralin_rest_sys_log','norralin_shift_record','norralin_spare_cash','cm_local_trade_order') and nop='delete' ;");
                DbHelperMySQL.ExecuteSqlTran(s_sql);
                // This runs separately, after the batch. It removes cm_transaction rows older than
                // the same cutoff whose status is '1'.
                DbHelperMySQL.ExecuteSql("delete from cm_transaction where create_time<'" + t_dateTime + "'and status='1'");

            }
            catch (Exception ex)
            {
                // Failures are only logged, so the caller cannot tell whether the purge ran.
                Log.BugInfo("清除营业数据失败 ！", ex.ToString(), "");
            }
        }

        #endregion

        #region    添加
        /// <summary>
        /// Empties cm_rest and then inserts the given record, leaving it as the table's content.
        /// The result of ExecuteSqlTran is returned. There is no catch here, so exceptions reach
        /// the caller.
        /// </summary>
        public int AddCmRest(CmRest cmRest)
        {
            List<string> s_sql = new List<string>();
            s_sql.Add("delete from cm_rest ;");
            s_sql.Add(cmRest.GetInsertSql(cmRest));
            return DbHelperMySQL.ExecuteSqlTran(s_sql);
        }
        #endregion
    }
}
