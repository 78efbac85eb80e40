using System;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：账单菜品（查询会员可用优惠时提交）
    /// </summary>
    public class ApiBillDish
    {
        /// <summary>
        /// 账单菜品ID
        /// </summary>
        public string bdId { get; set; }
        /// <summary>
        /// 分类ID
        /// </summary>
        public string categoryId { get; set; }
        /// <summary>
        /// 规格ID
        /// </summary>
        public string daId { get; set; }
        /// <summary>
        /// 现金额
        /// </summary>
        public string currentTotalCost { get; set; }
        /// <summary>
        /// 原金额
        /// </summary>
        public string baseTotalCost { get; set; }
    }
}
