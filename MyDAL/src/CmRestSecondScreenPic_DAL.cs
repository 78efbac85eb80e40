/*
 * Reads a chain's second-screen pictures, ordered by show_seq, into models that carry the URL, id
 * and size. Any failure is logged, and the method returns the list as built so far, which may be
 * empty.
 */
using System;
using System.Data;
using MyDBUtility;
using MyModel;
using System.Collections.Generic;
using MySql.Data.MySqlClient;


namespace MyDAL
{
    /// <summary>
    /// 数据访问类:CmRestSecondScreenPic_DAL
    /// </summary>
    public partial class CmRestSecondScreenPic_DAL
    {
        public static CmRestSecondScreenPic_DAL myCmRestSecondScreenPic_DAL = null;
        public static CmRestSecondScreenPic_DAL Instance()
        {

            if (myCmRestSecondScreenPic_DAL == null)
            {
                myCmRestSecondScreenPic_DAL = new CmRestSecondScreenPic_DAL();
            }
            return myCmRestSecondScreenPic_DAL;
        }

        #region 获取第二屏图片信息======================
        public List<CmRestSecondScreenPic> GetSecondScreenPic(string rest_Id, string device_no, string chain_id)
        {
            List<CmRestSecondScreenPic> list = new List<CmRestSecondScreenPic>();
            try
            {
                // Ordering by show_seq fixes the sequence in which the pictures appear in the
                // returned list.
                string sql = "select * from cm_rest_second_screen_pic where chain_id='" + MySqlHelper.EscapeString(chain_id + "") + "' order by show_seq ";
                DataTable dt = DbHelperMySQL.Query(sql).Tables[0];

                foreach (DataRow row in dt.Rows)
                {
                    CmRestSecondScreenPic obj = new CmRestSecondScreenPic();
                    obj.picUrl = row["pic_url"] + "";
                    obj.rsspId = row["rssp_id"] + "";
                    long temp_size = 0;
                    // TryParse leaves temp_size at 0 for a NULL or non-numeric pic_size. For
                    // example, "" gives 0 and "20480" gives 20480.
                    long.TryParse(row["pic_size"] + "", out temp_size);
                    obj.picSize = temp_size;
                    list.Add(obj);

                }
            }
            catch (Exception ex)
            {
                // The exception is logged, not rethrown, so callers cannot tell a failure from a
                // chain that has no pictures.
                Log.BugInfo("获取第二屏图片失败！", ex.ToString(), "");
            }
            return list;
        }
        #endregion
    }
}
