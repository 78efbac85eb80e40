using System;

namespace MyModel
{
    /// <summary>
    /// norralin_shift_record:交班记录表
    /// </summary>
    [Serializable]
    [TableProperty("norralin_shift_record")]
    public class NorralinShiftRecord : NorralinChain
    {
        /// <summary>
        /// 交班ID
        /// </summary>
        [TableProperty("shift_id", MySqlDbType.Varchar, true)]
        public string shiftId { get; set; }
        /// <summary>
        /// 交班人ID
        /// </summary>
        [TableProperty("user_id", MySqlDbType.Varchar)]
        public string userId { get; set; }
        /// <summary>
        /// 交班人账号
        /// </summary>
        [TableProperty("login_username", MySqlDbType.Varchar)]
        public string loginUserName { get; set; }
        /// <summary>
        /// 交班人姓名
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string name { get; set; }
        /// <summary>
        /// 上次交班时间
        /// </summary>
        [TableProperty("last_shift_time", MySqlDbType.DateTime)]
        public string lastShiftTime { get; set; }
        /// <summary>
        /// 备用金
        /// </summary>
        [TableProperty("spare_price", MySqlDbType.Decimal)]
        public decimal sparePrice { get; set; }
        /// <summary>
        /// 账单统计
        /// </summary>
        public BillStatistics billStatisticsEntity { get; set; }
        /// <summary>
        /// 收银明细
        /// </summary>
        public ShiftDetailRecord cashierDetailEntity { get; set; }
        /// <summary>
        /// 充值明细
        /// </summary>
        public ShiftDetailRecord rechargeDetailEntity { get; set; }
        /// <summary>
        /// 收入汇总
        /// </summary>
        public IncomeSummaryRecord incomeSummaryRecordEntity { get; set; }
        /// <summary>
        /// 优惠统计
        /// </summary>
        public PreferentialStatistics preferentialStatistics { get; set; }
        /// <summary>
        /// 是否门店营业交班
        /// </summary>
        public bool isRestBussiness { get; set; }
    }
}
