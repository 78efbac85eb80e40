using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 会员中心接口：查询会员信息请求
    /// </summary>
    public class ApiMember_FindMemberInfo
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
        /// 会员卡ID
        /// </summary>
        public string mcId { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo { get; set; }
        /// <summary>
        /// 卡类型
        /// </summary>
        public string cardType { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 应付金额
        /// </summary>
        public string payableCost { get; set; }
        /// <summary>
        /// 可抵扣金额
        /// </summary>
        public string prePayableCost { get; set; }
        /// <summary>
        /// 可折扣金额
        /// </summary>
        public string canUseDiscountBillMoney { get; set; }
        /// <summary>
        /// 是否查询优卡余额
        /// </summary>
        public string isSelectYocardBalance { get; set; }
        /// <summary>
        /// 接口版本
        /// </summary>
        public int verSeq { get; set; }
        /// <summary>
        /// 账单菜品
        /// </summary>
        public List<ApiBillDish> billDishList { get; set; }
    }
}
