namespace MyModel
{
    /// <summary>
    /// 营业汇总班次班次支付详情
    /// </summary>
    public class ShiftDetail
    {
        /// <summary>
        /// P_Name
        /// </summary>
        public string PayName { get; set; }

        /// <summary>
        /// Amount taken through this payment method during the shift.
        /// </summary>
        public decimal PayMoney { get; set; }

        /// <summary>
        /// Bill count is held as text, unlike the integer counts in the discount figures.
        /// </summary>
        public string billCount { get; set; }
    }
}
