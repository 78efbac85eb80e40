using System;

namespace MyModel
{
    /// <summary>
    /// cm_set_replace_dish:套餐可替换菜品
    /// </summary>
    [Serializable]
    [TableProperty("cm_set_replace_dish")]
    public class CmSetReplaceDish : CmChain
    {
        /// <summary>
        /// 替换ID
        /// </summary>
        [TableProperty("srd_id", MySqlDbType.Varchar, true)]
        public string srdId { get; set; }
        /// <summary>
        /// 套菜ID
        /// </summary>
        [TableProperty("sd_id", MySqlDbType.Varchar)]
        public string sdId { get; set; }
        /// <summary>
        /// 菜品ID
        /// </summary>
        [TableProperty("dish_id", MySqlDbType.Varchar)]
        public string dishId { get; set; }
        /// <summary>
        /// 规格ID
        /// </summary>
        [TableProperty("da_id", MySqlDbType.Varchar)]
        public string daId { get; set; }
        /// <summary>
        /// 份数
        /// </summary>
        [TableProperty("portion_num", MySqlDbType.Int)]
        public int portionNum { get; set; }
        /// <summary>
        /// 差价
        /// </summary>
        [TableProperty("price_change", MySqlDbType.Decimal)]
        public decimal priceChange { get; set; }
    }
}
