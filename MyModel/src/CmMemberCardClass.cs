using System;

namespace MyModel
{
    /// <summary>
    /// cm_member_card_class:会员卡类型
    /// </summary>
    [Serializable]
    [TableProperty("cm_member_card_class")]
    public class CmMemberCardClass : CmChain
    {
        /// <summary>
        /// 卡类型ID
        /// </summary>
        [TableProperty("mcclass_id", MySqlDbType.Varchar, true)]
        public string mcclassId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string name { get; set; }
        /// <summary>
        /// 能否积分
        /// </summary>
        [TableProperty("is_can_integral", MySqlDbType.Varchar)]
        public string isCanIntegral { get; set; }
        /// <summary>
        /// 能否会员价
        /// </summary>
        [TableProperty("is_can_member_price", MySqlDbType.Varchar)]
        public string isCanMemberPrice { get; set; }
        /// <summary>
        /// 能否折扣
        /// </summary>
        [TableProperty("is_can_discount", MySqlDbType.Varchar)]
        public string isCanDiscount { get; set; }
        /// <summary>
        /// 能否储值支付
        /// </summary>
        [TableProperty("is_can_paid", MySqlDbType.Varchar)]
        public string isCanPaid { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [TableProperty("discount", MySqlDbType.Int)]
        public int discount { get; set; }
        /// <summary>
        /// 能否密码支付
        /// </summary>
        [TableProperty("is_can_cryp_pay", MySqlDbType.Varchar)]
        public string isCanCrypPay { get; set; }
        /// <summary>
        /// 能否免密支付
        /// </summary>
        [TableProperty("is_can_no_cryp_pay", MySqlDbType.Varchar)]
        public string isCanNoCrypPay { get; set; }
        /// <summary>
        /// 能否手机支付
        /// </summary>
        [TableProperty("is_can_mobile_pay", MySqlDbType.Varchar)]
        public string isCanMobilePay { get; set; }
    }
}
