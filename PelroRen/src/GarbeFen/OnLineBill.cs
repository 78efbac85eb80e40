/*
 * Property bag for an online order, with no logic of its own. It holds the order number, source
 * and type, money totals, pickup and delivery details, and the dish and payment lines as lists of
 * the shared model types.
 */
using System.Collections.Generic;
using MyModel;

namespace GarbeFen
{
    /// <summary>
    /// 云端订单（外卖/小程序等线上订单推送过来的 JSON）
    /// </summary>
    public class OnLineBill
    {
        public string billNo { get; set; }
        public string isDiyBill { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public string dataFrom { get; set; }
        /// <summary>
        /// 账单类型
        /// </summary>
        public string billType { get; set; }
        public string reaName { get; set; }
        public string remarkNameArray { get; set; }
        public string userName { get; set; }
        /// <summary>
        /// Only these two discounts and realTotalCost are decimal. The other money fields below are
        /// strings, so arithmetic on them needs a parse first.
        /// </summary>
        public decimal memberPriceDiscountMoney { get; set; }
        public decimal memberDiscountMoney { get; set; }
        public string operationTime { get; set; }
        public string payTime { get; set; }
        /// <summary>
        /// 实际使用积分抵消金额
        /// </summary>
        public string realIntegralMoney { get; set; }
        /// <summary>
        /// 餐盒费
        /// </summary>
        public string packageCost { get; set; }
        /// <summary>
        /// 配送费
        /// </summary>
        public string deliverCost { get; set; }
        /// <summary>
        /// 实际卡抵消金额
        /// </summary>
        public string couponMoney { get; set; }
        /// <summary>
        /// 订单实付价
        /// </summary>
        public decimal realTotalCost { get; set; }
        public string callNo { get; set; }
        public string number { get; set; }
        public string tableNo { get; set; }
        public string takeTicketNo { get; set; }
        public string meiTuanNo { get; set; }
        /// <summary>
        /// Like every reference-typed property here, these lists stay null until something assigns
        /// them, so code that reads them should allow for null as well as empty.
        /// </summary>
        public List<NorralinBillDishes> billDishesList { get; set; }
        public List<NorralinBillPayment> billPaymentList { get; set; }
        public string contactPerson { get; set; }
        public string contactTel { get; set; }
        public string cptName { get; set; }
        public string advanceTimeDesc { get; set; }
        public string wxZtAcceptBillTime { get; set; }
        public string deliveryTime { get; set; }
        public string deliveryAddress { get; set; }
        /// <summary>
        /// 就餐方式
        /// </summary>
        public string mealWay { get; set; }
    }
}
