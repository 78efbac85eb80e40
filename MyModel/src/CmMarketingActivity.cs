/*
 * Represents one marketing activity. The class-level attribute ties it to the
 * cm_marketing_activity_new table, and only the first eight properties carry column mappings.
 * Unlike CmIntegralRule, it does not derive from CmChain.
 */
using MySql.Data.MySqlClient;

namespace MyModel
{
/// <summary>
/// 营销活动模型
/// </summary>
[TableProperty("cm_marketing_activity_new")]
public class CmMarketingActivity
{
        [TableProperty("mads_id", MySqlDbType.Varchar)]
        public string madsId { get; set; }
        [TableProperty("rest_id", MySqlDbType.Varchar)]
        public string restId { get; set; }
        [TableProperty("activity_type", MySqlDbType.Varchar)]
        public int activityType { get; set; }
        /// <summary>
        /// The column is declared as a Date but held here as a string.
        /// </summary>
        [TableProperty("effect_day", MySqlDbType.Date)]
        public string effectDay { get; set; }
        [TableProperty("start_time", MySqlDbType.Varchar)]
        public string startTime { get; set; }
        [TableProperty("end_time", MySqlDbType.Varchar)]
        public string endTime { get; set; }
        [TableProperty("create_time", MySqlDbType.Varchar)]
        public string createTime { get; set; }
        [TableProperty("end_Date", MySqlDbType.Varchar)]
        public string endDate { get; set; }

        /// <summary>
        /// From here on no property has a TableProperty, so none of these is tied to a column of
        /// the mapped table.
        /// </summary>
        public string isCrossDay { get; set; }
        public string sdId { get; set; }
        public string unitId { get; set; }
        public string daId { get; set; }
        public string dishId { get; set; }
        public decimal specialPrice { get; set; }
        public int discount { get; set; }
        public string weekDay { get; set; }
}
}
