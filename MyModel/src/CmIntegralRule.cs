/*
 * Maps one points-rule row onto the cm_integral_rule table named by the class-level TableProperty,
 * while each property-level TableProperty pairs a property with a column name and MySqlDbType. The
 * attributes are the only link between property names and column names, so changing a column
 * string changes the mapping but not the property. The class holds data only and has no logic of
 * its own.
 */
using System;
using MySql.Data.MySqlClient;

namespace MyModel

{
    /*
 * 积分规则表的实体类
 * */
    [Serializable]
    [TableProperty("cm_integral_rule")]
    public class CmIntegralRule : CmChain
    {

        ///<summary>
        /// 初始化类CmIntegralRule的新实例
        ///</summary>
        public CmIntegralRule()
        {

        }
        #region Model-默认积分规则ID
        /// <summary>
        /// This uses the three-argument constructor, the only one that sets isPrimaryKey; every
        /// other column here leaves it false.
        /// </summary>
        [TableProperty("irule_id", MySqlDbType.Varchar, isPrimaryKey: true)]

        public String iruleId { get; set; }
        #endregion

        #region Model-积分兑换的价格
        /// <summary>
        /// The column name and database type are attribute metadata; the C# property type is
        /// declared separately.
        /// </summary>
        [TableProperty("exchange_integral", MySqlDbType.Varchar)]

        public int exchangeIntegral { get; set; }
        #endregion

        #region Model-充值是否获得积分
        [TableProperty("is_recharge_integral", MySqlDbType.Varchar)]

        public Boolean isRechargeIntegral { get; set; }
        #endregion

        #region Model-会员卡支付是否获得积分
        [TableProperty("is_member_card_pay_integral", MySqlDbType.Varchar)]

        public Boolean isMemberCardPayIntegral { get; set; }
        #endregion

        #region Model-消费是否获得积分
        [TableProperty("is_consume_integral", MySqlDbType.Varchar)]

        public Boolean isConsumeIntegral { get; set; }
        #endregion

        #region Model-记录创建时间
        [TableProperty("create_time", MySqlDbType.DateTime)]

        public String createTime { get; set; }
        #endregion

        #region Model-兑换类型
        [TableProperty("exchange_type", MySqlDbType.DateTime)]

        public String exchangeType { get; set; }
        #endregion

        #region Model-积分兑换

        [TableProperty("exchange_money", MySqlDbType.Varchar)]

        public int exchangeMoney { get; set; }
        #endregion
    }
}
