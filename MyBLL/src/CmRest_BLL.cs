/*
 * Handles store-level maintenance of the local MySQL database. Store info reads and inserts go to
 * CmRest_DAL, and raw SQL runs through HelperMySQL_DAL as transactional batches, single statements
 * and queries. GetAllTableColumn builds a map from table name to column names for 28 configuration
 * tables in one multi-statement query, with GetTableColumn turning each result table into a list
 * of names. ExecuteSql treats a duplicate-column error as a non-failure, and ClearAllBusinessData
 * empties a fixed set of operational tables in one batch. Most methods log exceptions through
 * Log.BugInfo and report failure through their return value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MyModel;
using MyDAL;
using MyCommon;

namespace MyBLL
{
    /// <summary>
    /// 门店表业务层
    /// </summary>
    public class CmRest_BLL
    {
        #region 单例模式
        public static CmRest_BLL myCmRest_BLL = null;

        /// <summary>
        /// Creates the shared instance on the first call; every later call returns the same object.
        /// </summary>
        public static CmRest_BLL Instance()
        {
            if (myCmRest_BLL == null)
            {
                myCmRest_BLL = new CmRest_BLL();
            }
            return myCmRest_BLL;
        }
        #endregion

        /// <summary>
        /// 清除门店营业数据
        /// </summary>
        public void ClearBusinessData()
        {
            // Delegates entirely to the data layer. Unlike ClearAllBusinessData, it returns
            // nothing and does not catch exceptions.
            CmRest_DAL.Instance().ClearBusinessData();
        }

        /// <summary>
        /// Runs the given statements as one batch through HelperMySQL_DAL.ExecuteSqlTran. On
        /// success it returns true and leaves errorInfo untouched. On any exception it stores only
        /// the exception message in errorInfo, logs the full exception text, and returns false.
        /// </summary>
        public bool ExecuteSqlTran(List<string> sqlList, ref string errorInfo)
        {
            try
            { 
                HelperMySQL_DAL.Instance().ExecuteSqlTran(sqlList);
            }
            catch (Exception ex)
            {
                errorInfo = ex.Message;
                Log.BugInfo("更新数据失败!", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清除营业数据
        /// </summary>
        public bool ClearAllBusinessData()
        {
            // Each entry is a separate TRUNCATE statement, and the list order is the order handed
            // to the batch executor.
            List<string> sqlList = new List<string>();

            sqlList.Add("truncate table cm_dish_estimate;");//菜品估清表
            sqlList.Add("truncate table cm_local_trade_order;");//本地交易单表
            sqlList.Add("truncate table norralin_bill;");//账单表  
            sqlList.Add("truncate table norralin_bill_delivery;");//账单快递高级选项
            sqlList.Add("truncate table norralin_bill_dishes;");//账单菜品表        
            sqlList.Add("truncate table norralin_bill_payment;");//账单付款信息
            sqlList.Add("truncate table norralin_bill_cancel; ");//账单撤单表
            sqlList.Add("truncate table norralin_printer_setting;");//打印机连接设置类
            sqlList.Add("truncate table norralin_rest_sys_log;");//"餐厅运行时的日志类，用于追踪运行记录        
            sqlList.Add("truncate table norralin_scale_setting;");//电子称设置表            
            sqlList.Add("truncate table norralin_shift_record;");//交班记录表
            sqlList.Add("truncate table norralin_shift_income_detail;");//交班记录收款明细        
            sqlList.Add("truncate table norralin_spare_cash;");//备用金登记表            
            sqlList.Add("truncate table norralin_update_record;");//数据库更新记录表
            sqlList.Add("truncate table norralin_call_no_setting;");//叫号设置表
            sqlList.Add("truncate table cm_current_call_no;");//当前叫号表
            sqlList.Add("truncate table norralin_print_template;");//打印模板表
            sqlList.Add("truncate table norralin_print_template_setting;");//打印模板细表
            sqlList.Add("truncate table norralin_printing_production_line;");//打印生产线
            sqlList.Add("truncate table norralin_call_log;");//叫号短信日志
            sqlList.Add("truncate table cm_chain_user;");//员工信息表
            sqlList.Add("truncate table cm_transaction;");//员工交易操作流水记录表
          
            // All 22 statements go to ExecuteSqlTran in one call. Any exception is logged and
            // turned into false, so the caller learns only whether the batch succeeded, not which
            // table failed.
            try
            {       
                HelperMySQL_DAL.Instance().ExecuteSqlTran(sqlList);
            }
            catch (Exception ex)
            {
                Log.BugInfo("清除营业数据失败!", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取门店信息
        /// </summary>
        /// <returns></returns>
        public CmRest GetRestList()
        {
            // Returns a single CmRest object despite the method name, passing through whatever the
            // data layer returns.
            return CmRest_DAL.Instance().GetRestList();
        }

        /// <summary>
        /// 添加门店
        /// </summary>
        /// <param name="cmRest"></param>
        /// <returns></returns>
        public bool IsAddCmRest(CmRest cmRest)
        {
            // Maps the data layer's result to a flag in which only -1 means failure. For example,
            // a result of 1 gives true, 0 also gives true, and -1 gives false.
            return CmRest_DAL.Instance().AddCmRest(cmRest) == -1 ? false : true;
        }

        /// <summary>
        /// 查询数据库中所有表的列
        /// </summary>
        /// <param name="tableColumns">哈希表用户缓存各表名及其相应的列名集合</param>
        /// <returns>成功: true; 失败: false</returns>
        public bool GetAllTableColumn(ref Hashtable tableColumns)
        {
            // Collects all 28 SELECT statements in one string so they run in a single GetDataSet
            // call and come back as one DataSet, with one result table per statement.
            StringBuilder sql = new StringBuilder();
            // The caller's hashtable is replaced with a new empty one before any query, so its
            // previous contents are discarded even when the query later fails.
            tableColumns = new Hashtable();

            try
            {
                // Each query is limited to schema light_store and returns the column names of one
                // table. The statement order here fixes the result-table index used in the mapping
                // below.
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_activity_dish_new' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_cash_discount' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_dish_assist' and   table_schema = 'light_store' ; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_dish_category' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_dish_key' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_dish_remark' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_marketing_activity_new' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_payment_type' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_rest' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_rest_dish_group' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_spe_op_reason' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_voucher_type' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_integral_rule' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_member_card_class' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_set_replace_dish' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_store_rule' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_set_dish' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'norralin_printer_setting' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'norralin_scale_setting' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'norralin_call_no_setting' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_sr_coupon_relation' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_rest_second_screen_pic' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'norralin_print_template' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'norralin_print_template_setting' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_payment_type_recharge' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_individual_dish_remark' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'norralin_printing_production_line' and   table_schema = 'light_store'; ");
                sql.Append("select COLUMN_NAME from information_schema.COLUMNS where table_name = 'cm_dish_remark_class' and   table_schema = 'light_store'; ");

                DataSet mmDataSet = HelperMySQL_DAL.Instance().GetDataSet(sql.ToString());
                // The mapping relies on exactly 28 result tables in query order. If the count
                // differs, nothing is added and the method still returns true with an empty map,
                // so callers should also check the map's contents.
                if (mmDataSet.Tables.Count == 28)
                {
                    // Index n pairs with the n-th SELECT above. Adding, removing or reordering a
                    // query needs the same change here and in the count check, or column names get
                    // attached to the wrong table.
                    tableColumns.Add("cm_activity_dish_new", GetTableColumn(mmDataSet.Tables[0]));
                    tableColumns.Add("cm_cash_discount", GetTableColumn(mmDataSet.Tables[1]));
                    tableColumns.Add("cm_dish_assist", GetTableColumn(mmDataSet.Tables[2]));
                    tableColumns.Add("cm_dish_category", GetTableColumn(mmDataSet.Tables[3]));
                    tableColumns.Add("cm_dish_key", GetTableColumn(mmDataSet.Tables[4]));
                    tableColumns.Add("cm_dish_remark", GetTableColumn(mmDataSet.Tables[5]));
                    tableColumns.Add("cm_marketing_activity_new", GetTableColumn(mmDataSet.Tables[6]));
                    tableColumns.Add("cm_payment_type", GetTableColumn(mmDataSet.Tables[7]));
                    tableColumns.Add("cm_rest", GetTableColumn(mmDataSet.Tables[8]));
                    tableColumns.Add("cm_rest_dish_group", GetTableColumn(mmDataSet.Tables[9]));
                    tableColumns.Add("cm_spe_op_reason", GetTableColumn(mmDataSet.Tables[10]));
                    tableColumns.Add("cm_voucher_type", GetTableColumn(mmDataSet.Tables[11]));
                    tableColumns.Add("cm_integral_rule", GetTableColumn(mmDataSet.Tables[12]));
                    tableColumns.Add("cm_member_card_class", GetTableColumn(mmDataSet.Tables[13]));
                    tableColumns.Add("cm_set_replace_dish", GetTableColumn(mmDataSet.Tables[14]));
                    tableColumns.Add("cm_store_rule", GetTableColumn(mmDataSet.Tables[15]));
                    tableColumns.Add("cm_set_dish", GetTableColumn(mmDataSet.Tables[16]));
                    tableColumns.Add("norralin_printer_setting", GetTableColumn(mmDataSet.Tables[17]));
                    tableColumns.Add("norralin_scale_setting", GetTableColumn(mmDataSet.Tables[18]));
                    tableColumns.Add("norralin_call_no_setting", GetTableColumn(mmDataSet.Tables[19]));
                    tableColumns.Add("cm_sr_coupon_relation", GetTableColumn(mmDataSet.Tables[20]));
                    tableColumns.Add("cm_rest_second_screen_pic", GetTableColumn(mmDataSet.Tables[21]));
                    tableColumns.Add("norralin_print_template", GetTableColumn(mmDataSet.Tables[22]));
                    tableColumns.Add("norralin_print_template_setting", GetTableColumn(mmDataSet.Tables[23]));
                    tableColumns.Add("cm_payment_type_recharge", GetTableColumn(mmDataSet.Tables[24]));
                    tableColumns.Add("cm_individual_dish_remark", GetTableColumn(mmDataSet.Tables[25]));
                    tableColumns.Add("norralin_printing_production_line", GetTableColumn(mmDataSet.Tables[26]));
                    tableColumns.Add("cm_dish_remark_class", GetTableColumn(mmDataSet.Tables[27]));
                }
            }
            catch (Exception ex)
            {
                // Only an exception from the query or the mapping produces false, and the map may
                // then hold entries added before the failure.
                Log.BugInfo("查询数据库中所有表的列失败!", ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 新增列或者修改列或者新建表
        /// </summary>
        /// <param name="sql">脚本</param>
        /// <returns>执行状态码</returns>
        public int ExecuteSql(string sql)
        {
            try
            {
                // On success this returns the data layer's own result for the statement.
                return HelperMySQL_DAL.Instance().ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                Log.BugInfo("数据库操作失败!", ex.ToString());
                // MySQL reports re-adding an existing column with a message starting "Duplicate
                // column name", and that case returns 0. Running the same ALTER TABLE ... ADD
                // twice therefore yields 0 the second time instead of -1. The possible results are
                // the data layer's value, 0 for a duplicate column, or -1 for any other error.
                if (ex.Message.StartsWith("Duplicate column name"))
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 执行查询并返回数据表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetData(string sql)
        {
            // Runs the query with no exception handling in this class, so errors reach the caller
            // without being logged here.
            return HelperMySQL_DAL.Instance().GetData(sql);
        }

        /// <summary>
        /// 从DataTable中获取表中列集合
        /// </summary>
        /// <param name="dtTable">表数据集</param>
        /// <returns>表中的列集合</returns>
        private ArrayList GetTableColumn(DataTable dtTable)
        {
            // Builds the list in row order, reading the COLUMN_NAME field of each row.
            ArrayList columnList = new ArrayList();
            foreach (DataRow dr in dtTable.Rows)
            {
                // Concatenating with "" turns the value into a string, so a null or DBNull value
                // becomes an empty string instead of throwing.
                columnList.Add("" + dr["COLUMN_NAME"]);
            }
            return columnList;
        }
    }
}
