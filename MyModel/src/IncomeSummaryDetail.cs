namespace MyModel
{
    /// <summary>
    /// 营业汇总详情支付详情
    /// </summary>
    public class IncomeSummaryDetail
    {
        /// <summary>
        /// P_Name
        /// </summary>
        public string PayName { get; set; }

        /// <summary>
        /// Amount actually received through this payment method; the other two fields hold the
        /// counted amount and the gap for the same method.
        /// </summary>
        public decimal PayMoney { get; set; }

        /// <summary>
        /// 盘点金额
        /// </summary>
        public decimal StocktakingMoney{ get; set; }

        /// <summary>
        /// 差异金额
        /// </summary>
        public decimal OverflowMoney { get; set; }
    }
}
