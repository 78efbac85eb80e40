using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// cm_store_rule:充值规则
    /// </summary>
    [Serializable]
    [TableProperty("cm_store_rule")]
    public class CmStoreRule : CmChain
    {
        /// <summary>
        /// 规则ID
        /// </summary>
        [TableProperty("srule_id", MySqlDbType.Varchar, true)]
        public string sruleId { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        [TableProperty("recharge_money", MySqlDbType.Decimal)]
        public decimal rechargeMoney { get; set; }
        /// <summary>
        /// 赠送金额
        /// </summary>
        [TableProperty("give_money", MySqlDbType.Decimal)]
        public decimal giveMoney { get; set; }
        /// <summary>
        /// 赠送优惠券
        /// </summary>
        public List<CmSrCouponRelation> srCouponRelationList { get; set; }
    }
}
