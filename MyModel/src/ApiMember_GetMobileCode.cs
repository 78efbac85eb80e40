using System;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：获取手机验证码请求
    /// </summary>
    public class ApiMember_GetMobileCode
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
        /// 会员ID
        /// </summary>
        public string mbId { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string checkMobileCode { get; set; }
    }
}
