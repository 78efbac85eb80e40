/*
 * Loads every row of the dish group table, ordered by show_seq, into CmRestDishGroup objects
 * through a shared instance that is created on first use. Each column is copied as text, so a null
 * column becomes an empty string.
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
    /// 数据访问类:菜品分组
    /// </summary>
    public class CmRestDishGroup_DAL
    {
        public static CmRestDishGroup_DAL myCmRestDishGroup_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static CmRestDishGroup_DAL Instance()
        {
            if (myCmRestDishGroup_DAL == null)
            {
                myCmRestDishGroup_DAL = new CmRestDishGroup_DAL();
            }
            return myCmRestDishGroup_DAL;
        }

        /// <summary>
        /// 获取菜品分组（按顺序）
        /// </summary>
        public List<CmRestDishGroup> GetDishGroupList()
        {
            List<CmRestDishGroup> list = new List<CmRestDishGroup>();
            // No filter is applied, so groups for every restaurant and effect day are returned.
            // The ordering is done by the database on the column's own type, while show_seq is
            // read back as a string.
            DataTable dt = DbHelperMySQL.Query("select * from cm_rest_dish_group order by show_seq").Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                CmRestDishGroup model = new CmRestDishGroup();
                model.rdcId = row["rdc_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.groupName = row["group_name"].ToString();
                model.showSeq = row["show_seq"].ToString();
                model.effectDay = row["effect_day"].ToString();
                list.Add(model);
            }
            return list;
        }
    }
}
