using System.Collections.Generic;

//营业汇总Model
namespace MyModel
{
    /// <summary>
    /// 营业汇总详情
    /// </summary>
    public class IncomeSummaryRecord
    {
        /// <summary>
        /// 实收合计
        /// </summary>
        public decimal totalMoney { get; set; }

        /// <summary>
        /// 盘点金额（不取整）
        /// </summary>
        public decimal stocktakingMoney { get; set; }

        /// <summary>
        /// 差异金额
        /// </summary>
        public decimal overflowMoney { get; set; }

        /// <summary>
        /// 营业支付详情
        /// </summary>
        public List<IncomeSummaryDetail> shiftDetail { get; set; }
    }
}
