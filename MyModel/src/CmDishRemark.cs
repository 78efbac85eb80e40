/*
 * Holds one dish remark entry as plain properties: identifiers tying it to a dish, unit, category
 * and related records, plus price and discount or delivery flags. It derives from CmChain but,
 * unlike the mapped models, carries no TableProperty attributes.
 */
using MySql.Data.MySqlClient;
namespace MyModel
{
public class CmDishRemark : CmChain
{
        public string cdrId { get; set; }
        public string dishId { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string showSeq { get; set; }
        public string isPrice { get; set; }
        /// <summary>
        /// price is the only decimal here; isPrice and showSeq are kept as strings.
        /// </summary>
        public decimal price { get; set; }
        public string daId { get; set; }
        public string unitId { get; set; }
        public string unitName { get; set; }
        public string daName { get; set; }
        public string duaId { get; set; }
        public string categoryId { get; set; }
        public bool isDiscount { get; set; }
        public bool isDelivery { get; set; }
        public string nomarlDishId { get; set; }
        public string cdrcId { get; set; }
}
}
