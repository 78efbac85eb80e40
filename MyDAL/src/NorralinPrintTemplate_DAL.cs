/*
 * Reads and writes print templates and their per-field settings for one device.
 * GetPrintTemplateList returns a device's non-deleted templates, and GetPrintTemplateSettingList
 * separately returns the settings for one pt_id. Writes go through DbHelperMySQL.ExecuteSqlTran,
 * so a template and all its settings are stored together or not at all. AlterData replaces the
 * whole set of settings by deleting and then inserting. The two boolean checks count matching
 * rows: one reports whether another template on the device already has a name, the other whether a
 * printer setting still references a template.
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
    /// 数据访问类:打印模板及模板设置
    /// </summary>
    public class NorralinPrintTemplate_DAL
    {
        /// <summary>
        /// Shared instance, created lazily by Instance() and public like the other DAL singletons.
        /// </summary>
        public static NorralinPrintTemplate_DAL myNorralinPrintTemplate_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static NorralinPrintTemplate_DAL Instance()
        {
            if (myNorralinPrintTemplate_DAL == null)
            {
                myNorralinPrintTemplate_DAL = new NorralinPrintTemplate_DAL();
            }
            return myNorralinPrintTemplate_DAL;
        }

        /// <summary>
        /// 获取本机的打印模板
        /// </summary>
        public List<NorralinPrintTemplate> GetPrintTemplateList(string chain_id, string rest_Id, string device_no)
        {
            List<NorralinPrintTemplate> list = new List<NorralinPrintTemplate>();
            // Only rows with delete_flag=0 are returned, with the oldest created first.
            string sql = "select * from norralin_print_template where delete_flag=0 and chain_id=@chainId and rest_id=@restId and device_no=@deviceNo order by create_time";
            DataTable dt = DbHelperMySQL.Query(sql,
                new MySqlParameter("@chainId", chain_id),
                new MySqlParameter("@restId", rest_Id),
                new MySqlParameter("@deviceNo", device_no)).Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                NorralinPrintTemplate model = new NorralinPrintTemplate();
                // Columns are read by name. A column missing from the result raises an exception,
                // while a NULL value becomes an empty string.
                model.ptId = row["pt_id"].ToString();
                model.templateName = row["template_name"].ToString();
                model.templateType = row["template_type"].ToString();
                model.spec = row["spec"].ToString();
                model.userName = row["user_name"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 获取模板的设置项（按顺序）
        /// </summary>
        public List<NorralinPrintTemplateSetting> GetPrintTemplateSettingList(string pt_id)
        {
            List<NorralinPrintTemplateSetting> list = new List<NorralinPrintTemplateSetting>();
            // Settings are matched only by pt_id, not by chain, restaurant or device, and are
            // sorted by show_seq in ascending order.
            string sql = "select * from norralin_print_template_setting where pt_id=@ptId order by show_seq";
            DataTable dt = DbHelperMySQL.Query(sql, new MySqlParameter("@ptId", pt_id)).Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                NorralinPrintTemplateSetting model = new NorralinPrintTemplateSetting();
                model.ptsId = row["pts_id"].ToString();
                model.ptId = row["pt_id"].ToString();
                model.fieldName = row["field_name"].ToString();
                model.parameterName = row["parameter_name"].ToString();
                model.isDisplay = row["is_display"].ToString();
                int showSeq = 0;
                // Each integer column falls back to 0 when its text is empty (NULL) or is not a
                // valid int.
                int.TryParse(row["show_seq"].ToString(), out showSeq);
                model.showSeq = showSeq;
                int driveFontSize = 0;
                int.TryParse(row["drive_font_size"].ToString(), out driveFontSize);
                model.driveFontSize = driveFontSize;
                int locationX = 0;
                int.TryParse(row["location_x"].ToString(), out locationX);
                model.location_x = locationX;
                int noDriveFontSize = 0;
                int.TryParse(row["no_drive_font_size"].ToString(), out noDriveFontSize);
                model.noDriveFontSize = noDriveFontSize;
                int mostChar = 0;
                int.TryParse(row["most_char"].ToString(), out mostChar);
                model.mostChar = mostChar;
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 新增模板及其设置项（一个事务）
        /// </summary>
        public bool AddData(NorralinPrintTemplate printTemplate, List<NorralinPrintTemplateSetting> PrintTemplateSettingList)
        {
            List<string> sqlList = new List<string>();
            // The template insert is first in the batch, followed by one insert per setting. An
            // empty setting list stores just the template.
            sqlList.Add(printTemplate.GetInsertSql(printTemplate));
            foreach (NorralinPrintTemplateSetting setting in PrintTemplateSettingList)
            {
                sqlList.Add(setting.GetInsertSql(setting));
            }
            // Returns true when the batch changed at least one row. A database error rolls back
            // every statement and propagates as an exception rather than returning false.
            return DbHelperMySQL.ExecuteSqlTran(sqlList) > 0;
        }

        /// <summary>
        /// 修改模板，并以新的设置项替换原设置项（一个事务）
        /// </summary>
        public bool AlterData(NorralinPrintTemplate printTemplate, List<NorralinPrintTemplateSetting> PrintTemplateSettingList)
        {
            List<string> sqlList = new List<string>();
            // The order is: update the template row, remove every existing setting for its pt_id,
            // then insert the new settings. Because all three run in one transaction, a failure
            // leaves the old settings in place.
            sqlList.Add(printTemplate.GetUpdateSql(printTemplate));
            // This statement is sent as plain text without parameters, so the id is escaped with
            // MySqlHelper.EscapeString and placed inside quotes. A null ptId becomes an empty
            // string.
            sqlList.Add("delete from norralin_print_template_setting where pt_id='" + MySqlHelper.EscapeString(printTemplate.ptId ?? "") + "'");
            foreach (NorralinPrintTemplateSetting setting in PrintTemplateSettingList)
            {
                sqlList.Add(setting.GetInsertSql(setting));
            }
            // The counts of all statements are summed. So when the delete removes old settings,
            // the result is true even if the template update itself matched no row.
            return DbHelperMySQL.ExecuteSqlTran(sqlList) > 0;
        }

        /// <summary>
        /// 本机是否已有同名的其它模板
        /// </summary>
        public bool isHasTheTemplateName(string chain_id, string rest_Id, string device_no, string ptId, string templateName)
        {
            // The condition pt_id<>@ptId excludes the template being edited. A null ptId is sent
            // as an empty string, so only rows whose pt_id is empty are excluded when checking a
            // template that has no id yet.
            string sql = "select count(1) from norralin_print_template where template_name=@templateName and pt_id<>@ptId and delete_flag=0 and chain_id=@chainId and rest_id=@restId and device_no=@deviceNo";
            return DbHelperMySQL.Exists(sql,
                new MySqlParameter("@templateName", templateName),
                new MySqlParameter("@ptId", ptId ?? ""),
                new MySqlParameter("@chainId", chain_id),
                new MySqlParameter("@restId", rest_Id),
                new MySqlParameter("@deviceNo", device_no));
        }

        /// <summary>
        /// 模板是否被本机打印机使用
        /// </summary>
        public bool isTemplateUsed(string chain_id, string rest_Id, string device_no, string ptId)
        {
            // Counts the non-deleted printer settings on this device that point to the template.
            // Any nonzero count gives true.
            string sql = "select count(1) from norralin_printer_setting where pt_id=@ptId and delete_flag=0 and chain_id=@chainId and rest_id=@restId and device_no=@deviceNo";
            return DbHelperMySQL.Exists(sql,
                new MySqlParameter("@ptId", ptId),
                new MySqlParameter("@chainId", chain_id),
                new MySqlParameter("@restId", rest_Id),
                new MySqlParameter("@deviceNo", device_no));
        }
    }
}
