using System;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：挂失/注销卡请求
    /// </summary>
    public class ApiMember_LossCard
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
        /// 会员卡ID
        /// </summary>
        public string mcId { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo { get; set; }
        /// <summary>
        /// 卡状态 2挂失 3注销
        /// </summary>
        public string cardStatus { get; set; }
    }
}
