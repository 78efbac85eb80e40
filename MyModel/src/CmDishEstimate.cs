using System;

namespace MyModel
{
    /// <summary>
    /// cm_dish_estimate:菜品估清
    /// </summary>
    [Serializable]
    [TableProperty("cm_dish_estimate")]
    public class CmDishEstimate : CmChain
    {
        /// <summary>
        /// 估清ID
        /// </summary>
        [TableProperty("estimate_id", MySqlDbType.Varchar, true)]
        public string estimateId { get; set; }
        /// <summary>
        /// 菜品ID
        /// </summary>
        [TableProperty("dish_id", MySqlDbType.Varchar)]
        public string dishId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [TableProperty("amount", MySqlDbType.Int)]
        public int amount { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        [TableProperty("create_by", MySqlDbType.Varchar)]
        public string createBy { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [TableProperty("create_time", MySqlDbType.DateTime)]
        public string createTime { get; set; }
    }
}
