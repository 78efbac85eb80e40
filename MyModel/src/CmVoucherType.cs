using System;

namespace MyModel
{
    /// <summary>
    /// cm_voucher_type:代金券类型
    /// </summary>
    [Serializable]
    [TableProperty("cm_voucher_type")]
    public class CmVoucherType : CmChain
    {
        /// <summary>
        /// 代金券ID
        /// </summary>
        [TableProperty("vt_id", MySqlDbType.Varchar, true)]
        public string vtId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string name { get; set; }
        /// <summary>
        /// 面额
        /// </summary>
        [TableProperty("money", MySqlDbType.Decimal)]
        public decimal money { get; set; }
    }
}
