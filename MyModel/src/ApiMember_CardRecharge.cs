using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：会员卡充值请求
    /// </summary>
    public class ApiMember_CardRecharge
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
        /// 会员ID
        /// </summary>
        public string mbId { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public string money { get; set; }
        /// <summary>
        /// 是否开发票
        /// </summary>
        public string isInvoice { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        public string tradeNo { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public List<ApiMember_Paymet> memberPayment { get; set; }
    }
}
