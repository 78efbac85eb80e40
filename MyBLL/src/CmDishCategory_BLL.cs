/*
 * Reads a restaurant's dish categories from MySQL as a DataTable of id and name, sorted by
 * category code. Three category codes are left out. Failures are logged and give an empty table.
 */
using System;
using System.Data;
using MyDAL;

namespace MyBLL
{
    public class CmDishCategory_BLL
    {
        public static CmDishCategory_BLL Instance()
        {
            if (myCmDishCategory_BLL == null)
            {
                myCmDishCategory_BLL = new CmDishCategory_BLL();
            }
            return myCmDishCategory_BLL;
        }

        public static CmDishCategory_BLL myCmDishCategory_BLL = null;

        public DataTable GetDishCategory(string restId)
        {
            DataTable dtDishCategory = new DataTable();
            try
            {
                // Null becomes empty. Backslashes and single quotes are doubled so the value stays
                // inside the quoted literal in the SQL text.
                string safeRestId = (restId ?? "").Replace("\\", "\\\\").Replace("'", "''");
                string sql = string.Format("select category_id,category_name  from cm_dish_category where rest_id='{0}' and category_code<>'{1}' and category_code<>'diy' and category_code<>'fuliao' order by category_code ",
                    safeRestId, "taocan");
                dtDishCategory = HelperMySQL_DAL.Instance().GetData(sql);
            }
            catch (Exception ex)
            {
                // On failure the table stays the fresh one from above: no columns and no rows.
                // Callers get that instead of an exception.
                Log.BugInfo("查询菜品分类表失败!", ex.ToString(), "");
            }
            return dtDishCategory;
        }
    }
}
