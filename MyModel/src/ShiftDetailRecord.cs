using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 班次收银/充值明细：合计及按支付方式的明细
    /// </summary>
    public class ShiftDetailRecord
    {
        /// <summary>
        /// 合计金额
        /// </summary>
        public decimal totalMoney { get; set; }

        /// <summary>
        /// 按支付方式的明细
        /// </summary>
        public List<ShiftDetail> shiftDetail { get; set; }
    }
}
