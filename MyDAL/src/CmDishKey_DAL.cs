/*
 * Reads the dish keyboard, the defined set dishes and their replacement choices from MySQL as
 * DataTables, and inserts, updates or deletes a dish's estimate row. One lazily created shared
 * instance is handed out by Instance. Each method builds its own SQL and runs it through
 * DbHelperMySQL, so the methods need no call order between them.
 */
using Tormetec;
using MyModel;
using MyDBUtility;
using System.Data;
using System.Data.SqlClient;

namespace MyDAL
{
    public class CmDishKey_DAL
    {
        /// <summary>
        /// Shared instance, filled on the first Instance call and reused after that.
        /// </summary>
        public static CmDishKey_DAL myCmDishKey_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static CmDishKey_DAL Instance()
        {
            if (myCmDishKey_DAL == null)
            {
                myCmDishKey_DAL = new CmDishKey_DAL();
            }
            return myCmDishKey_DAL;
        }

        /// <summary>
        /// 取菜品键盘表
        /// </summary>
        /// <returns></returns>
        public DataTable GetCmDishKey()
        {
            // The left joins keep every keyboard dish even when it has no assist, estimate or
            // give-away rows. is_give_dish is '1' when the joined assist row says so, else it
            // comes from subquery a (dishes with a non-default give-away assist row), else '0'.
            // estimate_amount falls back to '-1' when no estimate row exists. The WHERE clause
            // keeps rows whose is_default is '1' or null, so a dish without an assist row still
            // appears. The marketing columns are constants, for example discount_rate 100.
            string sql = "select rdc_id,cm_dish_key.dish_id,dish_code,dish_order,background_color,foreground_color,dish_name,is_have_assist_unit,is_new_dish,is_push_dish,category_id,foreign_name,category_code,is_weigh,is_delivery,is_discount,is_wine,da_id,da_name,unit_id,unit_name,base_unit_price,current_unit_price,is_has_rebate_money,rebate_money,dish_set_div,case cm_dish_assist.is_give_dish when '1' then '1' else   IFNULL(a.is_give_dish,'0') end is_give_dish,ifnull(consume_num,0) as consume_num ,give_dish_id,ifnull(give_num,0) as give_num,give_dish_id,give_dish_da_id,give_num, ifnull(estimate_id,'') as estimate_id,ifnull(amount,'-1') as estimate_amount,give_dua_id,give_category_id,dua_id,0 as dish_discount_type,'' as mads_id,100 as discount_rate,0 as is_marketing_activity_day_special,0 as is_marketing_activity_discount, '' as  marketing_activity_create_time,member_unit_price from cm_dish_key left JOIN cm_dish_assist on cm_dish_key.dish_id=cm_dish_assist.dish_id left join cm_dish_estimate on  cm_dish_key.dish_id=cm_dish_estimate.dish_id left join (SELECT\tDISTINCT dish_id,is_give_dish from\tcm_dish_assist where is_give_dish = '1' AND is_default = '0') a on cm_dish_key.dish_id=a.dish_id where   ifnull(is_default,'1')='1'";
            return DbHelperMySQL.Query(sql).Tables[0];
        }

        /// <summary>
        /// 取已定义套餐表
        /// </summary>
        /// <returns></returns>
        public DataTable GetCmSetDish()
        {
            string sql = "select sd_id,rest_id,dish_id,set_dish_id,set_da_id,portion_num,create_time,show_seq from cm_set_dish order by dish_id,show_seq";
            return DbHelperMySQL.Query(sql).Tables[0];
        }

        public DataTable GetCmSetReplaceDish()
        {
            string sql = "select srd_id,sd_id,rest_id,dish_id,da_id,portion_num,price_change,create_time,show_seq from cm_set_replace_dish order by sd_id,show_seq";
            return DbHelperMySQL.Query(sql).Tables[0];
        }
        /// <summary>
        /// 添加菜品时价编辑
        /// </summary>
        /// <returns></returns>
        public int SetDishEstimate(CmDishEstimate cmDishEstimate)
        {
            string sql = "";
            // An empty estimateId marks a new row: it gets a fresh id from Lanvetro8Config.GetGuid
            // and an insert. Otherwise the existing row is updated. The new id is written back
            // onto the passed object, so the caller can read it after the call.
            if (string.IsNullOrEmpty(cmDishEstimate.estimateId))
            {
                cmDishEstimate.estimateId = Lanvetro8Config.GetGuid();
                sql = cmDishEstimate.GetInsertSql(cmDishEstimate);
            }
            else
            {
                sql = cmDishEstimate.GetUpdateSql(cmDishEstimate);
            }
            return DbHelperMySQL.ExecuteSql(sql);
        }

        /// <summary>
        /// 删除菜品时价编辑
        /// </summary>
        /// <param name="dishId"></param>
        /// <returns></returns>
        public int DelDishEstimate(string dishId)
        {
            string sql = "delete from cm_dish_estimate where dish_id='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(dishId ?? "") + "'";
            return DbHelperMySQL.ExecuteSql(sql);
        }
    }
}
