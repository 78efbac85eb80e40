using System;

namespace MyModel
{
    /// <summary>
    /// cm_payment_type:支付方式
    /// </summary>
    [Serializable]
    [TableProperty("cm_payment_type")]
    public class CmPaymentType : CmChain
    {
        /// <summary>
        /// 支付方式ID
        /// </summary>
        [TableProperty("cpt_id", MySqlDbType.Varchar, true)]
        public string cptId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [TableProperty("payment_name", MySqlDbType.Varchar)]
        public string paymentName { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        [TableProperty("show_seq", MySqlDbType.Int)]
        public string showSeq { get; set; }
        /// <summary>
        /// 支付类型
        /// </summary>
        [TableProperty("payment_type", MySqlDbType.Varchar)]
        public string paymentType { get; set; }
    }
}
