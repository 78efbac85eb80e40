using System;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：获取手机验证码返回
    /// </summary>
    public class ApiMember_ReciveMobileCode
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
        /// 验证码
        /// </summary>
        public string verificationCode { get; set; }
    }
}
