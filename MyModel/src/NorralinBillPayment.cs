using System;

namespace MyModel
{
    /// <summary>
    /// norralin_bill_payment:账单支付表
    /// </summary>
    [Serializable]
    [TableProperty("norralin_bill_payment")]
    public class NorralinBillPayment : NorralinChain
    {
        /// <summary>
        /// 支付ID
        /// </summary>
        [TableProperty("dbp_id", MySqlDbType.Varchar, true)]
        public string dbpId { get; set; }
        /// <summary>
        /// 账单ID
        /// </summary>
        [TableProperty("bill_id", MySqlDbType.Varchar)]
        public string billId { get; set; }
        /// <summary>
        /// 账单号
        /// </summary>
        [TableProperty("bill_no", MySqlDbType.Varchar)]
        public string billNo { get; set; }
        /// <summary>
        /// 支付类型
        /// </summary>
        [TableProperty("payment_type", MySqlDbType.Varchar)]
        public string paymentType { get; set; }
        /// <summary>
        /// 支付方式ID
        /// </summary>
        [TableProperty("cpt_id", MySqlDbType.Varchar)]
        public string cptId { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        [TableProperty("cpt_name", MySqlDbType.Varchar)]
        public string cptName { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [TableProperty("money", MySqlDbType.Decimal)]
        public decimal money { get; set; }
        /// <summary>
        /// 是否实收
        /// </summary>
        [TableProperty("is_real_money", MySqlDbType.Varchar)]
        public string isRealMoney { get; set; }
        /// <summary>
        /// 找零
        /// </summary>
        [TableProperty("odd_change", MySqlDbType.Decimal)]
        public decimal oddChange { get; set; }
        /// <summary>
        /// 赠送余额支付
        /// </summary>
        [TableProperty("give_balance_money", MySqlDbType.Decimal)]
        public decimal giveBalanceMoney { get; set; }
        /// <summary>
        /// 实际余额支付
        /// </summary>
        [TableProperty("real_balance_money", MySqlDbType.Decimal)]
        public decimal realBalanceMoney { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        [TableProperty("pay_time", MySqlDbType.DateTime)]
        public string payTime { get; set; }
    }
}
