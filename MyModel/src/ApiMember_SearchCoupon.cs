using System;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：查询会员优惠券请求
    /// </summary>
    public class ApiMember_SearchCoupon
    {
        /// <summary>
        /// 连锁ID
        /// </summary>
        public string chainId { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public string mbId { get; set; }
        /// <summary>
        /// 优惠券状态
        /// </summary>
        public string memberCouponStatus { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int pageNumber { get; set; }
        /// <summary>
        /// 每页条数
        /// </summary>
        public int pageSize { get; set; }
    }
}
