using System;

namespace MyModel
{
    /// <summary>
    /// 扫码支付商品明细
    /// </summary>
    public class GoodsDetail
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string goods_id { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goods_name { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public string price { get; set; }
    }
}
