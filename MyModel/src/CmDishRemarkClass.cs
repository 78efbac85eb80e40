using System;

namespace MyModel
{
    /// <summary>
    /// cm_dish_remark_class:菜品备注分类
    /// </summary>
    [Serializable]
    [TableProperty("cm_dish_remark_class")]
    public class CmDishRemarkClass : CmChain
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        [TableProperty("cdrc_id", MySqlDbType.Varchar, true)]
        public string cdrcId { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        [TableProperty("class_name", MySqlDbType.Varchar)]
        public string className { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        [TableProperty("show_seq", MySqlDbType.Int)]
        public string showSeq { get; set; }
    }
}
