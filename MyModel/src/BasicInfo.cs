using System;

namespace MyModel
{
    /// <summary>
    /// 当前门店、机器及登录用户信息
    /// </summary>
    [Serializable]
    public class BasicInfo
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
        /// 门店编码
        /// </summary>
        public string restCode { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string restName { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        public string loginUserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string userPwd { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 最大账单号
        /// </summary>
        public string maxBillNo { get; set; }
        /// <summary>
        /// 是否完整显示电话
        /// </summary>
        public string isAllDisplayTel { get; set; }
    }
}
