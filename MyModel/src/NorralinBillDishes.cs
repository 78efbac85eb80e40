using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// norralin_bill_dishes:账单菜品表
    /// </summary>
    [Serializable]
    [TableProperty("norralin_bill_dishes")]
    public class NorralinBillDishes : NorralinChain
    {
        /// <summary>
        /// 账单菜品ID
        /// </summary>
        [TableProperty("bd_id", MySqlDbType.Varchar, true)]
        public string bdId { get; set; }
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
        /// 菜品ID
        /// </summary>
        [TableProperty("dish_id", MySqlDbType.Varchar)]
        public string dishId { get; set; }
        /// <summary>
        /// 菜品编码
        /// </summary>
        [TableProperty("dish_code", MySqlDbType.Varchar)]
        public string dishCode { get; set; }
        /// <summary>
        /// 菜品名称
        /// </summary>
        [TableProperty("dish_name", MySqlDbType.Varchar)]
        public string dishName { get; set; }
        /// <summary>
        /// 菜品原名
        /// </summary>
        [TableProperty("dish_ori_name", MySqlDbType.Varchar)]
        public string dishOriName { get; set; }
        /// <summary>
        /// 分类ID
        /// </summary>
        [TableProperty("category_id", MySqlDbType.Varchar)]
        public string categoryId { get; set; }
        /// <summary>
        /// 规格ID
        /// </summary>
        [TableProperty("da_id", MySqlDbType.Varchar)]
        public string daId { get; set; }
        /// <summary>
        /// 规格名称
        /// </summary>
        [TableProperty("da_name", MySqlDbType.Varchar)]
        public string daName { get; set; }
        /// <summary>
        /// 单位ID
        /// </summary>
        [TableProperty("unit_id", MySqlDbType.Varchar)]
        public string unitId { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        [TableProperty("unit_name", MySqlDbType.Varchar)]
        public string unitName { get; set; }
        /// <summary>
        /// 辅助单位ID
        /// </summary>
        [TableProperty("dua_id", MySqlDbType.Varchar)]
        public string duaId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [TableProperty("unit_num", MySqlDbType.Decimal)]
        public decimal unitNum { get; set; }
        /// <summary>
        /// 原单价
        /// </summary>
        [TableProperty("base_unit_price", MySqlDbType.Decimal)]
        public decimal baseUnitPrice { get; set; }
        /// <summary>
        /// 现单价
        /// </summary>
        [TableProperty("current_unit_price", MySqlDbType.Decimal)]
        public decimal currentUnitPrice { get; set; }
        /// <summary>
        /// 会员价
        /// </summary>
        [TableProperty("member_unit_price", MySqlDbType.Decimal)]
        public string memberUnitPrice { get; set; }
        /// <summary>
        /// 原金额
        /// </summary>
        [TableProperty("base_total_cost", MySqlDbType.Decimal)]
        public decimal baseTotalCost { get; set; }
        /// <summary>
        /// 现金额
        /// </summary>
        [TableProperty("current_total_cost", MySqlDbType.Decimal)]
        public decimal currentTotalCost { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [TableProperty("discount", MySqlDbType.Int)]
        public int discount { get; set; }
        /// <summary>
        /// 折扣类型
        /// </summary>
        [TableProperty("discount_type", MySqlDbType.Int)]
        public int discountType { get; set; }
        /// <summary>
        /// 菜品状态 0正常 1退菜 3赠菜 4抵用
        /// </summary>
        [TableProperty("dish_satus", MySqlDbType.Int)]
        public int dishSatus { get; set; }
        /// <summary>
        /// 套餐区分 1单品 2套餐 3套餐子产品
        /// </summary>
        [TableProperty("dish_set_div", MySqlDbType.Int)]
        public int dishSetDiv { get; set; }
        /// <summary>
        /// 套菜ID
        /// </summary>
        [TableProperty("sd_id", MySqlDbType.Varchar)]
        public string sdId { get; set; }
        /// <summary>
        /// 所属套餐账单菜品ID
        /// </summary>
        [TableProperty("parent_bd_id", MySqlDbType.Varchar)]
        public string parentBdId { get; set; }
        /// <summary>
        /// 套餐子产品数
        /// </summary>
        [TableProperty("children_dish_count", MySqlDbType.Int)]
        public int childrenDishCount { get; set; }
        /// <summary>
        /// 套餐替换差价
        /// </summary>
        [TableProperty("set_dish_change_money", MySqlDbType.Decimal)]
        public decimal setDishChangeMoney { get; set; }
        /// <summary>
        /// 是否估清菜品
        /// </summary>
        [TableProperty("is_estimate", MySqlDbType.Varchar)]
        public bool isEstimate { get; set; }
        /// <summary>
        /// 是否可打折
        /// </summary>
        [TableProperty("is_discount", MySqlDbType.Varchar)]
        public bool isDiscount { get; set; }
        /// <summary>
        /// 是否可外送
        /// </summary>
        [TableProperty("is_delivery", MySqlDbType.Varchar)]
        public bool isDelivery { get; set; }
        /// <summary>
        /// 是否称重
        /// </summary>
        [TableProperty("is_weigh", MySqlDbType.Varchar)]
        public bool isWeigh { get; set; }
        /// <summary>
        /// 是否赠菜
        /// </summary>
        [TableProperty("is_give_dish", MySqlDbType.Varchar)]
        public bool isGiveDish { get; set; }
        /// <summary>
        /// 赠菜ID
        /// </summary>
        [TableProperty("give_dish_id", MySqlDbType.Varchar)]
        public string giveDishId { get; set; }
        /// <summary>
        /// 赠菜规格ID
        /// </summary>
        [TableProperty("give_dish_da_id", MySqlDbType.Varchar)]
        public string giveDishDaId { get; set; }
        /// <summary>
        /// 赠菜辅助单位ID
        /// </summary>
        [TableProperty("give_dua_id", MySqlDbType.Varchar)]
        public string giveDuaId { get; set; }
        /// <summary>
        /// 赠菜分类ID
        /// </summary>
        [TableProperty("give_category_id", MySqlDbType.Varchar)]
        public string giveCategoryId { get; set; }
        /// <summary>
        /// 赠送数量
        /// </summary>
        [TableProperty("give_num", MySqlDbType.Decimal)]
        public decimal giveNum { get; set; }
        /// <summary>
        /// 已赠数量
        /// </summary>
        [TableProperty("gave_num", MySqlDbType.Decimal)]
        public decimal gaveNum { get; set; }
        /// <summary>
        /// 消耗数量
        /// </summary>
        [TableProperty("consume_num", MySqlDbType.Decimal)]
        public decimal consumeNum { get; set; }
        /// <summary>
        /// 是否有返菜金额
        /// </summary>
        [TableProperty("is_has_rebate_money", MySqlDbType.Varchar)]
        public string isHasRebateMoney { get; set; }
        /// <summary>
        /// 返菜金额
        /// </summary>
        [TableProperty("rebate_money", MySqlDbType.Decimal)]
        public decimal rebateMoney { get; set; }
        /// <summary>
        /// 是否有备注菜品
        /// </summary>
        [TableProperty("is_has_remark_dish", MySqlDbType.Varchar)]
        public string isHasRemarkDish { get; set; }
        /// <summary>
        /// 是否备注菜品
        /// </summary>
        [TableProperty("is_remark_dish", MySqlDbType.Varchar)]
        public string isRemarkDish { get; set; }
        /// <summary>
        /// 备注所属账单菜品ID
        /// </summary>
        [TableProperty("remark_dish_id", MySqlDbType.Varchar)]
        public string remarkDishId { get; set; }
        /// <summary>
        /// 备注ID
        /// </summary>
        [TableProperty("rdc_id_array", MySqlDbType.Varchar)]
        public string rdcIdArray { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [TableProperty("rdc_name_array", MySqlDbType.Varchar)]
        public string rdcNameArray { get; set; }
        /// <summary>
        /// 价格备注ID
        /// </summary>
        [TableProperty("rdc_id_array_price", MySqlDbType.Varchar)]
        public string rdcIdArrayPrice { get; set; }
        /// <summary>
        /// 价格备注
        /// </summary>
        [TableProperty("rdc_name_arrays_price", MySqlDbType.Varchar)]
        public string rdcNameArraysPrice { get; set; }
        /// <summary>
        /// 优惠券ID
        /// </summary>
        [TableProperty("mco_id", MySqlDbType.Int)]
        public int mcoId { get; set; }
        /// <summary>
        /// 退菜原因ID
        /// </summary>
        [TableProperty("cancel_reason_id", MySqlDbType.Varchar)]
        public string cancelReasonId { get; set; }
        /// <summary>
        /// 退菜原因
        /// </summary>
        [TableProperty("cancel_reason_name", MySqlDbType.Varchar)]
        public string cancelReasonName { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        [TableProperty("show_seq", MySqlDbType.Int)]
        public int showSeq { get; set; }
        /// <summary>
        /// 点菜时间
        /// </summary>
        [TableProperty("order_time", MySqlDbType.DateTime)]
        public string orderTime { get; set; }
        /// <summary>
        /// 点菜人ID
        /// </summary>
        [TableProperty("user_id", MySqlDbType.Varchar)]
        public string userId { get; set; }
        /// <summary>
        /// 点菜人账号
        /// </summary>
        [TableProperty("login_username", MySqlDbType.Varchar)]
        public string loginUserName { get; set; }
        /// <summary>
        /// 点菜人姓名
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string name { get; set; }
        /// <summary>
        /// 备注显示
        /// </summary>
        public string rdcNameArrayTemp { get; set; }
        /// <summary>
        /// 备注菜品金额合计
        /// </summary>
        public decimal remarkDishTotalPrice { get; set; }
        /// <summary>
        /// 备注菜品
        /// </summary>
        public List<NorralinBillDishes> remarkDishList { get; set; }

        /// <summary>
        /// 套餐区分
        /// </summary>
        public enum DishSetDivType
        {
            套餐菜单 = 2,
            套餐子产品 = 3
        }

        /// <summary>
        /// 菜品状态
        /// </summary>
        public enum DishSetStatusType
        {
            待下单 = 0,
            已退单 = 1,
            呼出赠菜 = 3
        }
    }
}
