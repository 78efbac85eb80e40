using System;

namespace MyModel
{
    /// <summary>
    /// 撤销交易请求对象（wx/cancel）
    /// </summary>
    [Serializable]
    public class WX_Refund
    {
        /** 门店ID */
        public String restId { get; set; }

        /** 连锁ID */
        public String chainId { get; set; }

        /** 设备号 */
        public String deviceNo { get; set; }

        /** 操作员ID */
        public String userId { get; set; }

        /** 操作员名称 */
        public String userName { get; set; }

        /** 交易单号 */
        public String tradeNo { get; set; }

        /** 账单ID */
        public String billId { get; set; }
    }
}
