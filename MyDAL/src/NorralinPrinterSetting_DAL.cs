/*
 * Data access for printer settings in norralin_printer_setting. Unlike the singleton DAL classes,
 * callers create this one with its plain constructor. Inserts and updates run the SQL text built
 * by the model's GetInsertSql and GetUpdateSql through DbHelperMySQL.ExecuteSql. Deletion only
 * sets delete_flag. GetList returns raw rows for a where clause supplied by the caller, and
 * DataRowToModel turns one such row into a NorralinPrinterSetting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    /// <summary>
    /// 数据访问类:打印机设置
    /// </summary>
    public class NorralinPrinterSetting_DAL
    {
        public NorralinPrinterSetting_DAL() { }

        /// <summary>
        /// 本机是否已有同名的其它打印机
        /// </summary>
        public bool ExistsSysteName(string printerName, string printerId, string chainId, string restId, string deviceNo)
        {
            // The condition printer_id<>@printerId leaves out the printer being edited, and a null
            // id is sent as an empty string. Only non-deleted rows with the same chain, restaurant
            // and device are counted, so the same name may appear on different devices.
            string sql = "select count(1) from norralin_printer_setting where name=@name and printer_id<>@printerId and delete_flag=0 and chain_id=@chainId and rest_id=@restId and device_no=@deviceNo";
            return DbHelperMySQL.Exists(sql,
                new MySqlParameter("@name", printerName),
                new MySqlParameter("@printerId", printerId ?? ""),
                new MySqlParameter("@chainId", chainId),
                new MySqlParameter("@restId", restId),
                new MySqlParameter("@deviceNo", deviceNo));
        }

        /// <summary>
        /// 删除一条数据（置删除标志）
        /// </summary>
        public bool Delete(string printer_id)
        {
            // Soft delete: the row stays and only delete_flag becomes 1. Because the statement is
            // plain text, the id is escaped and quoted, and a null id becomes an empty string.
            string sql = "update norralin_printer_setting set delete_flag=1 where printer_id='" + MySqlHelper.EscapeString(printer_id ?? "") + "'";
            return DbHelperMySQL.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinPrinterSetting model)
        {
            // The insert text comes from the model itself. A database error surfaces as an
            // exception from ExecuteSql, so false only means that no row was affected.
            int rows = DbHelperMySQL.ExecuteSql(model.GetInsertSql(model));
            return rows > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinPrinterSetting model)
        {
            // Returns false when the generated update changed no row. Errors are thrown rather
            // than reported as false.
            int rows = DbHelperMySQL.ExecuteSql(model.GetUpdateSql(model));
            return rows > 0;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM norralin_printer_setting ");
            // A blank or whitespace-only strWhere returns every row, including rows with
            // delete_flag=1. Any other text is appended after "where" exactly as given, so it must
            // already be a valid condition. strWhere must not be null, because Trim is called on
            // it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The rows sit in Tables[0] of the returned DataSet, with the column names
            // DataRowToModel reads.
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinPrinterSetting DataRowToModel(DataRow row)
        {
            // A null row returns a model with default values.
            MyModel.NorralinPrinterSetting model = new MyModel.NorralinPrinterSetting();
            if (row != null)
            {
                model.printerId = row["printer_id"].ToString();
                model.Name = row["name"].ToString();
                model.sysName = row["sys_name"].ToString();
                int Type = 0;
                // Integer columns fall back to 0 when their text is empty or not numeric.
                int.TryParse(row["type"].ToString(), out Type);
                model.Type = Type;
                model.status = row["status"].ToString();
                model.ptId = row["pt_id"].ToString();
                model.pplId = row["ppl_id"].ToString();
                int isUseDrawer = 0;
                int.TryParse(row["is_use_drawer"].ToString(), out isUseDrawer);
                model.isUseDrawer = isUseDrawer;
                model.template = row["template"].ToString();
                model.title = row["title"].ToString();
                model.footnote = row["footnote"].ToString();
                model.headerImageUrl = row["header_image_url"].ToString();
                model.footImageUrl = row["foot_image_url"].ToString();
                // A flag becomes true only when the column text is exactly "1". A value of 0, NULL
                // or anything else gives false. single_dish below uses the same rule.
                model.isDriver = row["is_driver"].ToString() == "1" ? true : false;
                model.printerIp = row["printer_ip"].ToString();
                model.baudRate = row["baud_rate"].ToString();
                model.noDrivePortName = row["no_drive_port_name"].ToString();
                model.noDrivePortType = row["no_drive_port_type"].ToString();
                model.isPrintCustomer = row["is_print_customer"].ToString() == "1" ? true : false;
                model.isPrintRest = row["is_print_rest"].ToString() == "1" ? true : false;
                // Unlike isPrintCustomer and isPrintRest above, these print options keep the raw
                // column text and are not converted to bool.
                model.isPrintStoreSystem = row["is_print_store_system"].ToString();
                model.isPrintTakeoutSystem = row["is_print_takeout_system"].ToString();
                model.isPrintWxEatOrSince = row["is_print_wx_eat_or_since"].ToString();
                model.isPrintWxTakeout = row["is_print_wx_takeout"].ToString();
                model.labelIsPrintEat = row["label_is_print_eat"].ToString();
                model.labelIsPrintPack = row["label_is_print_pack"].ToString();
                model.labelIsPrintDelivery = row["label_is_print_delivery"].ToString();
                model.labelPrintEatType = row["label_print_eat_type"].ToString();
                model.labelPrintPackType = row["label_print_pack_type"].ToString();
                model.labelPrintDeliveryType = row["label_print_delivery_type"].ToString();
                model.printMode = row["print_mode"].ToString();
                model.singleDish = row["single_dish"].ToString() == "1" ? true : false;
                model.disheCategory = row["dishe_category"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                int version = 0;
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
