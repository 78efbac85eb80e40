using System;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：交易（结账/充值）返回
    /// </summary>
    public class ApiMember_ReciveTradeOrder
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
        /// 会员ID
        /// </summary>
        public string mbId { get; set; }
        /// <summary>
        /// 会员卡ID
        /// </summary>
        public string mcId { get; set; }
        /// <summary>
        /// 当前余额
        /// </summary>
        public string currentBalance { get; set; }
        /// <summary>
        /// 当前积分
        /// </summary>
        public string currentIntegral { get; set; }
        /// <summary>
        /// 增加积分
        /// </summary>
        public string addIntegral { get; set; }
        /// <summary>
        /// 会员卡变动金额
        /// </summary>
        public string mcChangeMoney { get; set; }
        /// <summary>
        /// 储值卡变动金额
        /// </summary>
        public string ccChangeMoney { get; set; }
        /// <summary>
        /// 储值卡余额
        /// </summary>
        public string ccCurrentBalance { get; set; }
        /// <summary>
        /// 赠送余额支付
        /// </summary>
        public string giveBalanceMoney { get; set; }
        /// <summary>
        /// 实际余额支付
        /// </summary>
        public string realBalanceMoney { get; set; }
        /// <summary>
        /// 优卡余额
        /// </summary>
        public string yocardBalance { get; set; }
        /// <summary>
        /// 是否使用优卡消费
        /// </summary>
        public string isUsedYocardConsume { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public string rechargeMoney { get; set; }
        /// <summary>
        /// 赠送金额
        /// </summary>
        public string giveMoney { get; set; }
        /// <summary>
        /// 实际充值金额
        /// </summary>
        public string realRechargeMoney { get; set; }
        /// <summary>
        /// 会员手机号
        /// </summary>
        public string userMobile { get; set; }
    }
}
