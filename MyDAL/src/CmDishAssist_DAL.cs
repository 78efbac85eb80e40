/*
 * Loads every row of cm_dish_assist as a DataTable through a lazily created shared instance. NULL
 * counts become 0, and a fixed set of marketing and discount columns is added with constant
 * values.
 */
using System.Text;//用于处理大量数据（StringBuilder）类
using System.Data;
using System.IO;//文件操作类
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    public class CmDishAssist_DAL
    {
        public static CmDishAssist_DAL myCmDishAssist_DAL = null;
        public static CmDishAssist_DAL Instance()
        {
            if (myCmDishAssist_DAL == null)
                myCmDishAssist_DAL = new CmDishAssist_DAL();
            return myCmDishAssist_DAL;
        }
        public DataTable GetCmDishAssist()
        {
            // consume_num and give_num come back as 0 instead of NULL. dish_discount_type,
            // mads_id, discount_rate (100) and the marketing-activity columns are constants rather
            // than stored columns, so every row starts with the same values for them.
            string sql = "select dish_id, da_id,unit_id,unit_name,effect_day,da_name,base_unit_price,current_unit_price,is_default,is_give_dish,ifnull(consume_num,0) as consume_num,give_dish_id,give_dish_da_id,ifnull(give_num,0) give_num,give_dua_id,give_category_id,dua_id,0 as dish_discount_type,'' as mads_id,100 as discount_rate,0 as is_marketing_activity_day_special,0 as is_marketing_activity_discount, '' as  marketing_activity_create_time,member_unit_price,rebate_money,is_has_rebate_money  from cm_dish_assist";
            return DbHelperMySQL.Query(sql).Tables[0];
        }
    }
}
