using System;

namespace MyModel
{
    /// <summary>
    /// norralin_bill_delivery:外送信息表
    /// </summary>
    [Serializable]
    [TableProperty("norralin_bill_delivery")]
    public class NorralinBillDelivery : NorralinChain
    {
        /// <summary>
        /// 外送ID
        /// </summary>
        [TableProperty("delivery_id", MySqlDbType.Varchar, true)]
        public string deliveryId { get; set; }
        /// <summary>
        /// 账单ID
        /// </summary>
        [TableProperty("bill_id", MySqlDbType.Varchar)]
        public string billId { get; set; }
        /// <summary>
        /// 账单号
        /// </summary>
        [TableProperty("bill_no", MySqlDbType.Varchar)]
        public string billNo { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [TableProperty("contact_person", MySqlDbType.Varchar)]
        public string contactPerson { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [TableProperty("contact_tel", MySqlDbType.Varchar)]
        public string contactTel { get; set; }
        /// <summary>
        /// 用餐方式 0外送 1自提
        /// </summary>
        [TableProperty("meal_way", MySqlDbType.Int)]
        public int mealWay { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [TableProperty("delivery_address", MySqlDbType.Varchar)]
        public string deliveryAddress { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [TableProperty("delivery_remark", MySqlDbType.Varchar)]
        public string deliveryRemark { get; set; }
        /// <summary>
        /// 送达时间
        /// </summary>
        [TableProperty("delivery_time", MySqlDbType.Varchar)]
        public string deliveryTime { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        [TableProperty("cpt_name", MySqlDbType.Varchar)]
        public string cptName { get; set; }
    }
}
