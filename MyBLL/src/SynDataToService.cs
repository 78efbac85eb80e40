/*
 * Supports uploading locally recorded transaction data to a server. Counting, paging and detail
 * reads go to CmTransaction or the MySQL helper. combineXML turns the first row of a table into an
 * XML string, with values in CDATA and marker text for null and empty cells.
 * HttpPostConnectToServer serializes a DataPackage to JSON and posts it. The two Alter methods
 * mark uploads as done; when the update throws, they log it and return false instead of
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MyDAL;
using MyModel;
using MyCommon;

namespace MyBLL
{
    /// <summary>
    /// SynDataToService 的摘要说明
    /// </summary>
    public class SynDataToService
    {
        public SynDataToService()
        {

        }

        public static SynDataToService mySynDataToService = null;
        public static SynDataToService Instance()
        {
            if (mySynDataToService == null)
            {
                mySynDataToService = new SynDataToService();
            }
            return mySynDataToService;
        }


        /// <summary>
        /// 获取未上传的传输表数据条数
        /// </summary>
        public int GetNoUploadDataCount(string ntable, string createTime)
        {
            return CmTransaction.Instance().GetNoUploadDataCount(ntable, createTime);
        }
        /// <summary>
        /// 获取未上传的传输表数据
        /// </summary>
        public DataTable GetNoUploadData(string ntable, int startIndex, int endIndex, string createTime)
        {
            return CmTransaction.Instance().GetNoUploadData(ntable, startIndex, endIndex, createTime);
        }
        /// <summary>
        /// 更新传输表数据上传为成功
        /// </summary>
        public bool AlterTransactionData(string id, string ncontent)
        {
            // If the update throws, flag stays 0 and the result is false. Only a positive return
            // gives true.
            int flag = 0;
            try
            {
                flag = CmTransaction.Instance().AlterTransactionData(id, ncontent);
            }
            catch (Exception e)
            {
                Log.BugInfo("更新传输数据 " + id + " 失败!", e.ToString(), "");
            }
            return flag > 0 ? true : false;
        }
        /// <summary>
        /// 批量更新传输状态为成功
        /// </summary>
        public bool AlterTransactionStatus(List<string> SQLStringList)
        {
            // Starts at -1 so that a thrown exception leaves the result false. A returned 0 also
            // gives false.
            int flag = -1;
            try
            {
                flag = HelperMySQL_DAL.Instance().ExecuteSqlTran(SQLStringList);
            }
            catch (Exception e)
            {
                Log.BugInfo("更新传输状态失败!", e.ToString(), "");
            }
            return flag > 0 ? true : false;
        }
        /// <summary>
        /// 获取未上传数据详细
        /// </summary>
        public DataTable GetNoUploadDataDetail(string ntable, string nid_key, string nid_value)
        {
            return CmTransaction.Instance().GetNoUploadDataDetail(ntable, nid_key, nid_value);
        }
        /// <summary>
        /// 获取未上传数据详细
        /// </summary>
        public DataSet GetNoUploadDataSet(string sql)
        {
            // The SQL text is run exactly as given.
            return HelperMySQL_DAL.Instance().GetDataSet(sql);
        }

        /// <summary> 组合XML文件 
        /// </summary> 
        /// <param name="dtXml">单行数据Table</param> 
        /// <returns>返回单行数据XMLString</returns> 
        public string combineXML(DataTable dtXml)
        {
            StringBuilder xmlContent = new StringBuilder();
            //创建XML 
            xmlContent.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>");
            xmlContent.Append("<records>");
            xmlContent.Append("<record>");
            // Only row 0 is read, so a table with no rows throws on the first column, and any
            // extra rows are ignored.
            for (int i = 0; i < dtXml.Columns.Count; i++)
            {
                //过滤列值为空, 使用CDATA标记, 保证大文本的完整性 
                object value = dtXml.Rows[0][i];
                // Null and DBNull become CANYIN_NULL, and empty text becomes CANYIN_EMPTY, so the
                // two cases stay distinct in the XML.
                if (value == null || value == DBNull.Value)
                {
                    value = "CANYIN_NULL";
                }
                else
                {
                    if ("" + value == "")
                    {
                        value = "CANYIN_EMPTY";
                    }
                }

                // A column counts as a date when its type is MySqlDateTime or its type name
                // contains "datetime" in any letter case. Those values are rewritten as yyyy-MM-dd
                // HH:mm:ss. The last_shift_time column and the two marker values keep their
                // original text.
                if (dtXml.Columns[i].DataType.Name == "MySqlDateTime" || dtXml.Columns[i].DataType.Name.ToLower().IndexOf("datetime") > -1)
                {
                    if (dtXml.Columns[i].ColumnName != "last_shift_time" && !"CANYIN_NULL".Equals(value) && !"CANYIN_EMPTY".Equals(value))
                    {
                        try
                        {
                            value = Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            // A value that cannot be read as a date is sent as the current time;
                            // the null or empty markers are kept as they are.
                            value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                }

                string ColumnName = dtXml.Columns[i].ColumnName.ToString();
                // Each column name becomes the element name, and each value sits unescaped inside
                // CDATA.
                xmlContent.Append(string.Format("<{0}><![CDATA[{1}]]></{2}>"
                    , ColumnName, value, ColumnName));
            }
            xmlContent.Append("</record>");
            xmlContent.Append("</records>");
            return xmlContent.ToString();
        }

        /// <summary>
        /// HTTP POST方式请求数据
        /// </summary>
        /// <param name="serverUrl">URL.</param>
        /// <param name="postData">POST的数据</param>
        /// <returns></returns>
        public string HttpPostConnectToServer(string serverUrl, DataPackage postData)
        {
            string sResult = "";
            //把对象序列化成Json对象
            string strJson = JsonConvert.SerializeObject(postData);
            // Sends the JSON with the literal arguments true and 600. The response text comes back
            // through sResult, which stays empty unless SendPostDataToCloud writes to it.
            MyCommon.SendDataToCloud.SendPostDataToCloud(serverUrl, strJson, ref sResult, true, 600);
            return sResult;
        }
    }
}
