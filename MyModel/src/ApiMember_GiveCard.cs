using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：开卡请求
    /// </summary>
    public class ApiMember_GiveCard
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
        /// 交易号
        /// </summary>
        public string tradeNo { get; set; }
        /// <summary>
        /// 开卡金额
        /// </summary>
        public string money { get; set; }
        /// <summary>
        /// 是否开发票
        /// </summary>
        public string isInvoice { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string pwd { get; set; }
        /// <summary>
        /// 会员卡类型ID
        /// </summary>
        public string mcclassId { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public List<ApiMember_Paymet> memberPayment { get; set; }
    }
}
