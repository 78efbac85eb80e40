using System;

namespace MyModel
{
    /// <summary>
    /// norralin_bill_cancel:撤单记录表
    /// </summary>
    [Serializable]
    [TableProperty("norralin_bill_cancel")]
    public class NorralinBillCancel : NorralinChain
    {
        /// <summary>
        /// 撤单ID
        /// </summary>
        [TableProperty("cbc_id", MySqlDbType.Varchar, true)]
        public string cbcId { get; set; }
        /// <summary>
        /// 账单ID
        /// </summary>
        [TableProperty("bill_id", MySqlDbType.Varchar)]
        public string billId { get; set; }
        /// <summary>
        /// 执行状态
        /// </summary>
        [TableProperty("exec_status", MySqlDbType.Varchar)]
        public string execStatus { get; set; }
        /// <summary>
        /// 操作员账号
        /// </summary>
        [TableProperty("login_username", MySqlDbType.Varchar)]
        public string loginUername { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        [TableProperty("note", MySqlDbType.Varchar)]
        public string note { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        [TableProperty("trade_no", MySqlDbType.Varchar)]
        public string tradeNo { get; set; }
        /// <summary>
        /// 修改人姓名
        /// </summary>
        [TableProperty("update_name", MySqlDbType.Varchar)]
        public string updateName { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [TableProperty("money", MySqlDbType.Decimal)]
        public decimal money { get; set; }
    }
}
