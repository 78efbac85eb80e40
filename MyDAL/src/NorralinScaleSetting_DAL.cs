/*
 * Reads and writes scale and customer display settings in the table behind NorralinScaleSetting,
 * keyed by chain_id, rest_id and device_no. Both kinds of device share the table and are told
 * apart by scale_type: '-1' marks a customer display, and any other value a scale. Lookups append
 * an escaped WHERE clause to the model's select SQL and map the first matching row through
 * DataRowToModel. Writes run the model's generated insert or update SQL and report success as a
 * bool.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;
using Tormetec;

namespace MyDAL
{
    /// 电子秤设置数据访问类
    public class NorralinScaleSetting_DAL
    {
        public static NorralinScaleSetting_DAL myNorralinScaleSetting_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static NorralinScaleSetting_DAL Instance()
        {
            if (myNorralinScaleSetting_DAL == null)
            {
                myNorralinScaleSetting_DAL = new NorralinScaleSetting_DAL();
            }

            return myNorralinScaleSetting_DAL;
        }

        /// <summary>
        /// 根据chain_id，rest_id, device_no查询电子秤对象
        /// </summary>
        /// <param name="chain_id"></param>
        /// <returns></returns>
        public NorralinScaleSetting GetModel(string chain_id, string rest_id, string device_no)
        {
            NorralinScaleSetting myModel = new NorralinScaleSetting();
            // Each key is escaped with MySqlHelper.EscapeString, and a null key is replaced before
            // escaping. When several rows match, only the first returned is used. When none match,
            // a new model with unset fields comes back rather than null, so callers cannot test
            // for null to detect a missing setting.
            DataSet ds = DbHelperMySQL.Query(myModel.GetSelectSql(myModel)+ " where scale_type!='-1' and  chain_id='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(chain_id ?? "") + "' and rest_id='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(rest_id ?? "") + "' and device_no='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_no ?? "") + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return myModel;
        }

        /// <summary>
        /// 根据chain_id，rest_id, device_no查询客显对象
        /// </summary>
        /// <param name="chain_id"></param>
        /// <returns></returns>
        public NorralinScaleSetting GetCustomerDisplayModel(string chain_id, string rest_id, string device_no)
        {
            NorralinScaleSetting myModel = new NorralinScaleSetting();
            // Same lookup, with the scale_type test inverted to pick the device's customer display
            // row.
            DataSet ds = DbHelperMySQL.Query(myModel.GetSelectSql(myModel) + " where scale_type ='-1' and  chain_id='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(chain_id ?? "") + "' and rest_id='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(rest_id ?? "") + "' and device_no='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(device_no ?? "") + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return myModel;
        }
        /// <summary>
        /// 数据行到对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public NorralinScaleSetting DataRowToModel(DataRow row)
        {
            // A null row yields an empty model. Every column is read with + "", so DBNull becomes
            // an empty string, and all values, including baud_rate, stay strings.
            NorralinScaleSetting myModel = new NorralinScaleSetting();
            if (row != null)
            {
                myModel.scaleId = row["scale_id"] + "";
                myModel.portName = row["port_name"] + "";
                myModel.baudRate = row["baud_rate"] + "";
                myModel.chainId = row["chain_id"] + "";
                myModel.restId = row["rest_id"] + "";
                myModel.deviceNo = row["device_no"] + "";

                myModel.status = row["status"] + "";
                myModel.scaleType = row["scale_type"] + "";
                myModel.ConvertWeightUnit = row["convert_weight_unit"] + "";
                myModel.weighingMode = row["weighing_mode"] + "";
            }
            return myModel;
        }

        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="model"></param>
        public bool Add(NorralinScaleSetting model)
        {
            string sql = model.GetInsertSql(model);
            try
            {
                // Success means at least one row was affected. Any exception is logged and turned
                // into false, so callers get no error details.
                int rows = DbHelperMySQL.ExecuteSql(sql);
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Log.BugInfo("添加失败!", ex.ToString(), "");
                return false;
            }
        }

        public bool Update(NorralinScaleSetting model)
        {
            string sql = model.GetUpdateSql(model);
            try
            {
                // Same contract as Add: zero affected rows, such as an update whose key matches
                // nothing, also returns false.
                int rows = DbHelperMySQL.ExecuteSql(sql);
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Log.BugInfo("修改失败!", ex.ToString(), "");
                return false;
            }
        }
    }
}
