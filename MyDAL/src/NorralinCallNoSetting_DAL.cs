/*
 * Reads the call-number schemes for one chain, restaurant and device, mapping each row to a model.
 * It saves changes by running SQL statements built by the caller in one transaction.
 * DataRowToModel handles the nullable columns. Empty number-range columns are skipped, and some
 * text columns are copied only when they are non-empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MyDBUtility;
using MyModel;
using MySql.Data.MySqlClient;

namespace MyDAL
{
    /// <summary>
    /// 数据访问类:NorralinCallNoSetting_DAL
    /// </summary>
    public partial class NorralinCallNoSetting_DAL
    {
        public static NorralinCallNoSetting_DAL myNorralinScaleSetting_DAL = null;
        public static NorralinCallNoSetting_DAL Instance()
        {

            if (myNorralinScaleSetting_DAL == null)
            {
                myNorralinScaleSetting_DAL = new NorralinCallNoSetting_DAL();
            }
            return myNorralinScaleSetting_DAL;
        }

        #region 获取方案配置信息

        /// <summary>
        /// 获取方案配置信息
        /// </summary>
        /// <returns></returns>

        public List<MyModel.NorralinCallNoSetting> GetCallNoSettingList(string chain_id, string rest_id, string device_no)
        {
            List<MyModel.NorralinCallNoSetting> list = new List<MyModel.NorralinCallNoSetting>();

            // All three keys must match, so a device with no rows yields an empty list. Query
            // exceptions are not caught here.
            string strSql = "select * from norralin_call_no_setting where  chain_id='" + MySqlHelper.EscapeString(chain_id + "") + "' and rest_id='" + MySqlHelper.EscapeString(rest_id + "") + "' and device_no='" + MySqlHelper.EscapeString(device_no + "") + "'";

            DataSet ds = DbHelperMySQL.Query(strSql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(DataRowToModel(dr));
            }
            return list;
        }

        /// <summary>
        /// A null row yields a new, unfilled model rather than an exception.
        /// </summary>
        public MyModel.NorralinCallNoSetting DataRowToModel(DataRow row)
        {
            MyModel.NorralinCallNoSetting modeitem = new MyModel.NorralinCallNoSetting();
            if (row != null)
            {
                modeitem.cnsId = row["cns_id"] + "";
                modeitem.prefix = row["prefix"] + "";
                // 号段为空（NULL）时按 0，即没有叫号号段
                if (row["call_no_begin"] + "" != "")
                {
                    // Only empty text is skipped; a non-numeric value such as "A1" still makes
                    // int.Parse throw.
                    modeitem.callNoBegin = int.Parse(row["call_no_begin"] + "");
                }
                if (row["call_no_end"] + "" != "")
                {
                    modeitem.callNoEnd = int.Parse(row["call_no_end"] + "");
                }
                modeitem.setType = row["set_type"] + "";
                modeitem.setInformation = row["set_information"] + "";

                // The DataRow indexer returns DBNull.Value for a database NULL, never null, so
                // this check always passes and chainId becomes "" for NULL. The rest_id,
                // create_time and update_time checks also test for empty text, so those fields are
                // left as they are instead.
                if (row["chain_id"] != null)
                {
                    modeitem.chainId = row["chain_id"].ToString();
                }
                if (row["rest_id"] != null && row["rest_id"].ToString() != "")
                {
                    modeitem.restId = row["rest_id"].ToString();
                }
                if (row["device_no"] != null)
                {
                    modeitem.deviceNo = row["device_no"].ToString();
                }
                if (row["create_time"] != null && row["create_time"].ToString() != "")
                {
                    modeitem.createTime = row["create_time"].ToString();
                }
                if (row["create_by"] != null)
                {
                    modeitem.createBy = row["create_by"].ToString();
                }
                if (row["update_time"] != null && row["update_time"].ToString() != "")
                {
                    modeitem.updateTime = row["update_time"].ToString();
                }
                if (row["update_by"] != null)
                {
                    modeitem.updateBy = row["update_by"].ToString();
                }
            }
            return modeitem;
        }
        #endregion


        #region 保存数据
        /// <summary>
        /// 保存数据到数据库
        /// </summary>
        /// <param name="sqlList"></param>
        /// <returns></returns>
        public bool SaveData(List<string> sqlList)
        {
            try
            {
                int iRet = MyDBUtility.DbHelperMySQL.ExecuteSqlTran(sqlList);
                // Only a positive result from ExecuteSqlTran counts as success; zero, a negative
                // value, or a logged exception all give false.
                if (iRet > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("保存失败!", ex.ToString(), "");
                return false;
            }
        }
        #endregion
    }
}
