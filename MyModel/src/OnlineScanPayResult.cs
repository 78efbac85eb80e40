using System;

namespace MyModel
{
    /// <summary>
    /// 扫码支付返回
    /// </summary>
    public class OnlineScanPayResult
    {
        /// <summary>
        /// 返回码 200成功
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回说明
        /// </summary>
        public string resultDesc { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        public string tradeNo { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public string mbId { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public string totalAmount { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public string discountMoney { get; set; }
        /// <summary>
        /// 优惠支付方式ID
        /// </summary>
        public string discountCptId { get; set; }
        /// <summary>
        /// 优惠支付方式名称
        /// </summary>
        public string discountCptName { get; set; }
        /// <summary>
        /// 优惠支付类型
        /// </summary>
        public string discountPaymentType { get; set; }
    }
}
