using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：会员结账请求
    /// </summary>
    public class ApiMember_CheckOut
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public string restId { get; set; }
        /// <summary>
        /// 连锁ID
        /// </summary>
        public string chainId { get; set; }
        /// <summary>
        /// 机器号
        /// </summary>
        public string deviceNo { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string userName { get; set; }
        /// <summary>
        /// 账单ID
        /// </summary>
        public string billId { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        public string tradeNo { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public string mbId { get; set; }
        /// <summary>
        /// 会员卡ID
        /// </summary>
        public string mcId { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 会员付款码
        /// </summary>
        public string memberPayCode { get; set; }
        /// <summary>
        /// 会员卡支付金额
        /// </summary>
        public string money { get; set; }
        /// <summary>
        /// 储值卡ID
        /// </summary>
        public string ccId { get; set; }
        /// <summary>
        /// 储值卡号
        /// </summary>
        public string ccNo { get; set; }
        /// <summary>
        /// 储值卡支付金额
        /// </summary>
        public string ccMoney { get; set; }
        /// <summary>
        /// 是否开发票
        /// </summary>
        public string isInvoice { get; set; }
        /// <summary>
        /// 是否退单
        /// </summary>
        public string isReturnBill { get; set; }
        /// <summary>
        /// 是否可用优卡消费
        /// </summary>
        public string isCanUseYocardConsume { get; set; }
        /// <summary>
        /// 优惠券ID
        /// </summary>
        public string mcoId { get; set; }
        /// <summary>
        /// 优惠券金额
        /// </summary>
        public string realCouponMoney { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public List<ApiMember_Paymet> memberPayment { get; set; }
    }
}
