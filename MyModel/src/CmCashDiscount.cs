using System;

namespace MyModel
{
    /// <summary>
    /// cm_cash_discount:整单折扣
    /// </summary>
    [Serializable]
    [TableProperty("cm_cash_discount")]
    public class CmCashDiscount : CmChain
    {
        /// <summary>
        /// 折扣ID
        /// </summary>
        [TableProperty("ccd_id", MySqlDbType.Varchar, true)]
        public string ccdId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [TableProperty("discount_name", MySqlDbType.Varchar)]
        public string discountName { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [TableProperty("main_discount", MySqlDbType.Int)]
        public int mainDiscount { get; set; }
        /// <summary>
        /// 是否需要授权
        /// </summary>
        [TableProperty("is_need_auth", MySqlDbType.Varchar)]
        public bool isNeedAuth { get; set; }
    }
}
