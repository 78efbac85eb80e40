/*
 * Loads the dish remark categories whose delete_flag is '0', ordered by show_seq, and maps each
 * row to a CmDishRemarkClass through a private row mapper. A failed query is logged, and the
 * caller gets an empty or partly filled list instead of an exception.
 */
using System;
using System.Data;
using Tormetec;
using MyCommon;
using MyModel;
using System.Collections.Generic;
using MyDBUtility;
using MySql.Data.MySqlClient;

namespace MyDAL
{
    public class CmDishRemarkClass_DAL
    {
        public static CmDishRemarkClass_DAL myCmDishRemark_DAL = null;
        /// <summary>
	    /// 单例
	    /// </summary>
	    public static CmDishRemarkClass_DAL Instance()
	    {
		    if (myCmDishRemark_DAL == null)
		    {
			    myCmDishRemark_DAL = new CmDishRemarkClass_DAL();
		    }
		    return myCmDishRemark_DAL;
	    }

        /// <summary>
        /// 获取菜品备注分类
        /// </summary>
        /// <returns></returns>
        public List<CmDishRemarkClass> GetCmDishRemarkClassList()
        {
            List<CmDishRemarkClass> cmDishRemarkClassList = new List<CmDishRemarkClass>();
            try
            {
                System.Data.DataTable dt = DbHelperMySQL.Query("select *  from cm_dish_remark_class where delete_flag='0' order by show_seq ").Tables[0];
                foreach (DataRow drow in dt.Rows)
                {
                    cmDishRemarkClassList.Add(GetdtDishRemarkClass(drow));
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("查询菜品备注分类表失败!",ex.ToString(),"");
            }
           
            return cmDishRemarkClassList;
        }

        /// <summary>
        /// Copies show_seq, class_name and cdrc_id as strings. Appending "" turns a DBNull value
        /// into an empty string instead of throwing.
        /// </summary>
        private CmDishRemarkClass GetdtDishRemarkClass(DataRow drow)
        {
            CmDishRemarkClass cmdishRemarkClass = new CmDishRemarkClass();
            cmdishRemarkClass.showSeq = drow["show_seq"] + "";
            cmdishRemarkClass.className = drow["class_name"] + "";
            cmdishRemarkClass.cdrcId = drow["cdrc_id"] + "";
            return cmdishRemarkClass;
        }  
    }
}
