/*
 * Reads marketing activities joined with their dishes, one result row per activity dish, and turns
 * each row into a CmMarketingActivity. Callers reach it through a shared instance that Instance()
 * creates on first use. Text columns are copied as strings, with a null becoming an empty string.
 * Activity type, special price and discount are parsed and fall back to 0 when parsing fails.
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
    /// 数据访问类:营销活动（每个活动菜品一行）
    /// </summary>
    public class CmMarketingActivity_DAL
    {
        public static CmMarketingActivity_DAL myCmMarketingActivity_DAL = null;
        /// <summary>
        /// 单例
        /// </summary>
        public static CmMarketingActivity_DAL Instance()
        {
            if (myCmMarketingActivity_DAL == null)
            {
                myCmMarketingActivity_DAL = new CmMarketingActivity_DAL();
            }
            return myCmMarketingActivity_DAL;
        }

        /// <summary>
        /// 获取某天有效的营销活动菜品
        /// </summary>
        public List<CmMarketingActivity> GetCmMarketingActivityList(string effectDay)
        {
            List<CmMarketingActivity> list = new List<CmMarketingActivity>();
            // Both ends of the range are inclusive: effect_day must not be after effectDay and
            // end_Date must not be before it. An activity with three dishes yields three rows that
            // share one mads_id, and rows come back in ascending create_time order.
            string sql = "select a.mads_id,a.rest_id,a.activity_type,a.effect_day,a.start_time,a.end_time,a.create_time,a.end_Date,a.is_cross_day,a.week_day,d.sd_id,d.unit_id,d.da_id,d.dish_id,d.special_price,d.discount from cm_marketing_activity_new a inner join cm_activity_dish_new d on a.mads_id=d.mads_id where a.effect_day<=@effectDay and a.end_Date>=@effectDay order by a.create_time";
            DataTable dt = DbHelperMySQL.Query(sql, new MySqlParameter("@effectDay", effectDay)).Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                CmMarketingActivity model = new CmMarketingActivity();
                model.madsId = row["mads_id"].ToString();
                model.restId = row["rest_id"].ToString();
                int activityType = 0;
                // A null or non-numeric activity_type leaves activityType at 0, because TryParse
                // writes 0 when it fails.
                int.TryParse(row["activity_type"].ToString(), out activityType);
                model.activityType = activityType;
                model.effectDay = row["effect_day"].ToString();
                model.startTime = row["start_time"].ToString();
                model.endTime = row["end_time"].ToString();
                model.createTime = row["create_time"].ToString();
                model.endDate = row["end_Date"].ToString();
                model.isCrossDay = row["is_cross_day"].ToString();
                model.weekDay = row["week_day"].ToString();
                model.sdId = row["sd_id"].ToString();
                model.unitId = row["unit_id"].ToString();
                model.daId = row["da_id"].ToString();
                model.dishId = row["dish_id"].ToString();
                decimal specialPrice = 0;
                decimal.TryParse(row["special_price"].ToString(), out specialPrice);
                model.specialPrice = specialPrice;
                int discount = 0;
                // The discount is parsed as an integer, so a stored value with a fractional part,
                // such as 8.5, fails to parse and becomes 0.
                int.TryParse(row["discount"].ToString(), out discount);
                model.discount = discount;
                list.Add(model);
            }
            return list;
        }
    }
}
