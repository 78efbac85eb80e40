using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 扫码支付请求对象（wx/scanPay、wx/scanPayResult）
    /// </summary>
    [Serializable]
    public class WX_ScanPay
    {
        /** 连锁ID */
        public String chainId { get; set; }

        /** 门店ID */
        public String restId { get; set; }

        /** 设备号 */
        public String deviceNo { get; set; }

        /** 顾客付款码 */
        public String authCode { get; set; }

        /** 账单ID */
        public String billId { get; set; }

        /** 操作员ID */
        public String userId { get; set; }

        /** 操作员名称 */
        public String userName { get; set; }

        /** 会员ID */
        public String mbId { get; set; }

        /** 支付金额，单位为元 */
        public String totalFee { get; set; }

        /** 交易单号 */
        public String outTradeNo { get; set; }

        /** 支付类型 */
        public String paymentType { get; set; }

        /** 商品明细 */
        public List<GoodsDetail> goods_detail { get; set; }
    }
}
