namespace MyModel
{
    /// <summary>
    /// 营业汇总优惠统计
    /// </summary>
    public class PreferentialStatistics
    {
        /// <summary>
        /// 取消线上充值现金卷抵扣金额、现金卷优惠
        /// </summary>
        public decimal realVoucherMoney { get; set; }

        /// <summary>
        /// Number of voucher uses behind the voucher amount above.
        /// </summary>
        public int voucherCount { get; set; }

        /// <summary>
        /// 线上积分抵扣金额
        /// </summary>
        public decimal realCreditsMoney { get; set; }

        /// <summary>
        /// Number of online points redemptions behind the amount above.
        /// </summary>
        public int realCreditsCount { get; set; }

        /// <summary>
        /// 使用的优惠卷优惠的金额
        /// </summary>
        public decimal realCouponMoney { get; set; }

        /// <summary>
        /// Number of coupons used.
        /// </summary>
        public int realCouponCount { get; set; }

        /// <summary>
        /// 线下抵扣金额
        /// </summary>
        public decimal realIntegralMoney { get; set; }

        /// <summary>
        /// 使用积分
        /// </summary>
        public int useIntegral { get; set; }

        /// <summary>
        /// 程序赠送菜品金额
        /// </summary>
        public decimal billFreePayableCost { get; set; }

        /// <summary>
        /// Number of free dishes given.
        /// </summary>
        public int billFreeCount { get; set; }

        /// <summary>
        /// 手工折扣金额
        /// </summary>
        public decimal manualDiscount { get; set; }

        /// <summary>
        /// Number of manual discounts applied.
        /// </summary>
        public int manualDiscountCount { get; set; }

        /// <summary>
        /// 会员优惠金额
        /// </summary>
        public decimal memberPriceDiscountMoney { get; set; }

        /// <summary>
        /// Number of member price discounts applied.
        /// </summary>
        public int memberPriceDiscountCount { get; set; }

        /// <summary>
        /// 会员整单折扣金额
        /// </summary>
        public decimal memberDiscountMoney { get; set; }

        /// <summary>
        /// Number of whole-bill member discounts applied.
        /// </summary>
        public int memberDiscountCount { get; set; }

        /// <summary>
        /// 单品折扣金额
        /// </summary>
        public decimal singleDiscountMoeny { get; set; }

        /// <summary>
        /// Number of single-item discounts applied.
        /// </summary>
        public int singleDiscountCount { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal totalPreferentialMoney { get; set; }
    }
}
