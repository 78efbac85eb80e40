/*
 * Data access for production lines in norralin_printing_production_line, reached through a lazily
 * created shared instance. GetDataTable returns the device's non-deleted lines as a raw DataTable
 * ordered by creation time. DataRowToModel converts one row of that table into a
 * NorralinPrintingProductionLine. IsHasPplName checks whether another non-deleted line on the same
 * device already uses a given name.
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
    /// 数据访问类:出品线
    /// </summary>
    public class NorralinPrintingProductionLine_DAL
    {
        /// <summary>
        /// Shared instance. It stays null until Instance() first creates it.
        /// </summary>
        public static NorralinPrintingProductionLine_DAL myNorralinPrintingProductionLine_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static NorralinPrintingProductionLine_DAL Instance()
        {
            if (myNorralinPrintingProductionLine_DAL == null)
            {
                myNorralinPrintingProductionLine_DAL = new NorralinPrintingProductionLine_DAL();
            }
            return myNorralinPrintingProductionLine_DAL;
        }

        /// <summary>
        /// 本机是否已有同名的其它出品线
        /// </summary>
        public bool IsHasPplName(string pplName, string pplId, string chainId, string restId, string deviceNo)
        {
            // The condition ppl_id<>@pplId excludes the line being renamed. A null pplId is sent
            // as an empty string, so for an unsaved line no stored row is excluded unless its
            // ppl_id is empty.
            string sql = "select count(1) from norralin_printing_production_line where ppl_name=@pplName and ppl_id<>@pplId and delete_flag=0 and chain_id=@chainId and rest_id=@restId and device_no=@deviceNo";
            return DbHelperMySQL.Exists(sql,
                new MySqlParameter("@pplName", pplName),
                new MySqlParameter("@pplId", pplId ?? ""),
                new MySqlParameter("@chainId", chainId),
                new MySqlParameter("@restId", restId),
                new MySqlParameter("@deviceNo", deviceNo));
        }

        /// <summary>
        /// 获取本机的出品线
        /// </summary>
        public DataTable GetDataTable(string chainId, string restId, string deviceNo)
        {
            string sql = "select * from norralin_printing_production_line where delete_flag=0 and chain_id=@chainId and rest_id=@restId and device_no=@deviceNo order by create_time";
            // The first result table is returned directly, so no matching rows gives an empty
            // table.
            return DbHelperMySQL.Query(sql,
                new MySqlParameter("@chainId", chainId),
                new MySqlParameter("@restId", restId),
                new MySqlParameter("@deviceNo", deviceNo)).Tables[0];
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinPrintingProductionLine DataRowToModel(DataRow row)
        {
            MyModel.NorralinPrintingProductionLine model = new MyModel.NorralinPrintingProductionLine();
            // A null row returns a model with default values.
            if (row != null)
            {
                model.pplId = row["ppl_id"].ToString();
                model.pplName = row["ppl_name"].ToString();
                model.pplStatus = row["ppl_status"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                int version = 0;
                // version and delete_flag are parsed as ints: the text "3" gives 3, while an empty
                // or non-numeric value gives 0.
                int.TryParse(row["version"].ToString(), out version);
                model.version = version;
                int deleteFlag = 0;
                int.TryParse(row["delete_flag"].ToString(), out deleteFlag);
                model.deleteFlag = deleteFlag;
            }
            return model;
        }
    }
}
