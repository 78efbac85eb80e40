using System;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：副卡信息
    /// </summary>
    public class ApiMember_SuppCard
    {
        /// <summary>
        /// 会员卡ID
        /// </summary>
        public string mcId { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        public decimal currentBalance { get; set; }
        /// <summary>
        /// 是否主卡
        /// </summary>
        public bool isMasterCard { get; set; }
    }
}
