using System;

namespace MyModel
{
    /// <summary>
    /// 现有会员卡支付方式对象
    /// </summary>
    [Serializable]
public class ApiMember_Paymet
{

        /** 金额 */
        /** 金额单位为元 */
        public String money { get; set; }

        /** 现有会员卡ID */
        public String cptId { get; set; }

        /** 支付类型 */
        public String paymentType { get; set; }

        /** 支付类型名称 */
        public String payName { get; set; }
}
}
