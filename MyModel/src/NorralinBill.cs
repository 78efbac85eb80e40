using System;

namespace MyModel
{
    /// <summary>
    /// norralin_bill:账单表
    /// </summary>
    [Serializable]
    [TableProperty("norralin_bill")]
    public class NorralinBill : NorralinChain
    {
        /// <summary>
        /// 账单ID
        /// </summary>
        [TableProperty("bill_id", MySqlDbType.Varchar, true)]
        public string billId { get; set; }
        /// <summary>
        /// 账单号
        /// </summary>
        [TableProperty("bill_no", MySqlDbType.Varchar)]
        public string billNo { get; set; }
        /// <summary>
        /// 账单状态
        /// </summary>
        [TableProperty("bill_status", MySqlDbType.Int)]
        public int billStatus { get; set; }
        /// <summary>
        /// 实际总金额
        /// </summary>
        [TableProperty("real_total_cost", MySqlDbType.Decimal)]
        public decimal realTotalCost { get; set; }
        /// <summary>
        /// 原始总金额
        /// </summary>
        [TableProperty("ori_total_cost", MySqlDbType.Decimal)]
        public decimal oriTotalCost { get; set; }
        /// <summary>
        /// 折扣金额
        /// </summary>
        [TableProperty("discount_cost", MySqlDbType.Decimal)]
        public decimal discountCost { get; set; }
        /// <summary>
        /// 抹零金额
        /// </summary>
        [TableProperty("moling_mode_cost", MySqlDbType.Decimal)]
        public decimal molingModeCost { get; set; }
        /// <summary>
        /// 应付金额
        /// </summary>
        [TableProperty("payable_cost", MySqlDbType.Decimal)]
        public decimal payableCost { get; set; }
        /// <summary>
        /// 实收金额
        /// </summary>
        [TableProperty("real_cost", MySqlDbType.Decimal)]
        public decimal realCost { get; set; }
        /// <summary>
        /// 找零
        /// </summary>
        [TableProperty("odd_change", MySqlDbType.Decimal)]
        public decimal oddChange { get; set; }
        /// <summary>
        /// 是否开发票
        /// </summary>
        [TableProperty("is_invoice", MySqlDbType.Int)]
        public int isInvoice { get; set; }
        /// <summary>
        /// 退单类型
        /// </summary>
        [TableProperty("return_type", MySqlDbType.Int)]
        public int returnType { get; set; }
        /// <summary>
        /// 整单备注ID
        /// </summary>
        [TableProperty("remark_id_array", MySqlDbType.Varchar)]
        public string remarkIdArray { get; set; }
        /// <summary>
        /// 整单备注
        /// </summary>
        [TableProperty("remark_name_array", MySqlDbType.Varchar)]
        public string remarkNameArray { get; set; }
        /// <summary>
        /// 整单折扣ID
        /// </summary>
        [TableProperty("ccd_id", MySqlDbType.Varchar)]
        public string ccdId { get; set; }
        /// <summary>
        /// 折扣名称
        /// </summary>
        [TableProperty("discount_name", MySqlDbType.Varchar)]
        public string discountName { get; set; }
        /// <summary>
        /// 抹零方式
        /// </summary>
        [TableProperty("moling_mode", MySqlDbType.Int)]
        public int molingMode { get; set; }
        /// <summary>
        /// 是否交班
        /// </summary>
        [TableProperty("is_shift", MySqlDbType.Varchar)]
        public bool isShift { get; set; }
        /// <summary>
        /// 交班ID
        /// </summary>
        [TableProperty("shift_id", MySqlDbType.Varchar)]
        public string shiftId { get; set; }
        /// <summary>
        /// 收银员ID
        /// </summary>
        [TableProperty("user_id", MySqlDbType.Varchar)]
        public string userId { get; set; }
        /// <summary>
        /// 收银员账号
        /// </summary>
        [TableProperty("login_username", MySqlDbType.Varchar)]
        public string loginUserName { get; set; }
        /// <summary>
        /// 收银员姓名
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string name { get; set; }
        /// <summary>
        /// 结账时间
        /// </summary>
        [TableProperty("pay_time", MySqlDbType.DateTime)]
        public string payTime { get; set; }
        /// <summary>
        /// 原因ID
        /// </summary>
        [TableProperty("rea_id", MySqlDbType.Varchar)]
        public string reaId { get; set; }
        /// <summary>
        /// 原因
        /// </summary>
        [TableProperty("rea_name", MySqlDbType.Varchar)]
        public string reaName { get; set; }
        /// <summary>
        /// 人数/牌号
        /// </summary>
        [TableProperty("number", MySqlDbType.Varchar)]
        public string number { get; set; }
        /// <summary>
        /// 是否免单
        /// </summary>
        [TableProperty("is_free_bill", MySqlDbType.Varchar)]
        public bool isFreeBill { get; set; }
        /// <summary>
        /// 账单类型
        /// </summary>
        [TableProperty("bill_type", MySqlDbType.Int)]
        public int billType { get; set; }
        /// <summary>
        /// 计时
        /// </summary>
        [TableProperty("timing", MySqlDbType.Varchar)]
        public string timing { get; set; }
        /// <summary>
        /// 修改人姓名
        /// </summary>
        [TableProperty("update_name", MySqlDbType.Varchar)]
        public string updateName { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [TableProperty("discount", MySqlDbType.Int)]
        public int discount { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        [TableProperty("mb_id", MySqlDbType.Varchar)]
        public string mbId { get; set; }
        /// <summary>
        /// 会员卡ID
        /// </summary>
        [TableProperty("mc_id", MySqlDbType.Varchar)]
        public string mcId { get; set; }
        /// <summary>
        /// 会员手机
        /// </summary>
        [TableProperty("mb_mobile", MySqlDbType.Varchar)]
        public string mbMobile { get; set; }
        /// <summary>
        /// 会员姓名
        /// </summary>
        [TableProperty("mb_member_name", MySqlDbType.Varchar)]
        public string mbMemberName { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        [TableProperty("mb_card_no", MySqlDbType.Varchar)]
        public string mbCardNo { get; set; }
        /// <summary>
        /// 当前积分
        /// </summary>
        [TableProperty("current_integral", MySqlDbType.Int)]
        public int currentIntegral { get; set; }
        /// <summary>
        /// 当前余额
        /// </summary>
        [TableProperty("current_balance", MySqlDbType.Decimal)]
        public decimal currentBalance { get; set; }
        /// <summary>
        /// 储值卡ID
        /// </summary>
        [TableProperty("cc_id", MySqlDbType.Varchar)]
        public string ccId { get; set; }
        /// <summary>
        /// 储值卡号
        /// </summary>
        [TableProperty("cc_no", MySqlDbType.Varchar)]
        public string ccNo { get; set; }
        /// <summary>
        /// 储值卡余额
        /// </summary>
        [TableProperty("cc_current_balance", MySqlDbType.Decimal)]
        public decimal ccCurrentBalance { get; set; }
        /// <summary>
        /// 储值卡变动金额
        /// </summary>
        [TableProperty("cc_change_money", MySqlDbType.Decimal)]
        public decimal ccChangeMoney { get; set; }
        /// <summary>
        /// 会员卡变动积分
        /// </summary>
        [TableProperty("mc_change_integral", MySqlDbType.Int)]
        public int mcChangeIntegral { get; set; }
        /// <summary>
        /// 会员卡变动金额
        /// </summary>
        [TableProperty("mc_change_money", MySqlDbType.Decimal)]
        public decimal mcChangeMoney { get; set; }
        /// <summary>
        /// 优卡余额
        /// </summary>
        [TableProperty("yocard_balance", MySqlDbType.Decimal)]
        public decimal yocardBalance { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        [TableProperty("trade_no", MySqlDbType.Varchar)]
        public string tradeNo { get; set; }
        /// <summary>
        /// 会员交易号
        /// </summary>
        [TableProperty("member_trade_no", MySqlDbType.Varchar)]
        public string memberTradeNo { get; set; }
        /// <summary>
        /// 账单异常状态
        /// </summary>
        [TableProperty("bill_abnormal_status", MySqlDbType.Varchar)]
        public string billAbnormalStatus { get; set; }
        /// <summary>
        /// 叫号
        /// </summary>
        [TableProperty("call_no", MySqlDbType.Varchar)]
        public string callNo { get; set; }
        /// <summary>
        /// 优惠券ID
        /// </summary>
        [TableProperty("mco_id", MySqlDbType.Varchar)]
        public string mcoId { get; set; }
        /// <summary>
        /// 优惠券金额
        /// </summary>
        [TableProperty("real_coupon_money", MySqlDbType.Decimal)]
        public decimal realCouponMoney { get; set; }
        /// <summary>
        /// 优惠券张数
        /// </summary>
        [TableProperty("coupon_count", MySqlDbType.Int)]
        public int couponCount { get; set; }
        /// <summary>
        /// 退菜金额
        /// </summary>
        [TableProperty("return_dish_total_cost", MySqlDbType.Decimal)]
        public decimal returnDishTotalCost { get; set; }
        /// <summary>
        /// 未退菜金额
        /// </summary>
        [TableProperty("change_dish_total_cost", MySqlDbType.Decimal)]
        public decimal changeDishTotalCost { get; set; }
        /// <summary>
        /// 代金券金额
        /// </summary>
        [TableProperty("real_voucher_money", MySqlDbType.Decimal)]
        public decimal realVoucherMoney { get; set; }
        /// <summary>
        /// 代金券张数
        /// </summary>
        [TableProperty("voucher_count", MySqlDbType.Int)]
        public int voucherCount { get; set; }
        /// <summary>
        /// 挂账金额
        /// </summary>
        [TableProperty("real_credits_money", MySqlDbType.Decimal)]
        public decimal realCreditsMoney { get; set; }
        /// <summary>
        /// 挂账数量
        /// </summary>
        [TableProperty("real_credits_count", MySqlDbType.Int)]
        public int realCreditsCount { get; set; }
        /// <summary>
        /// 赠菜金额
        /// </summary>
        [TableProperty("real_gift_money", MySqlDbType.Decimal)]
        public decimal realGiftMoney { get; set; }
        /// <summary>
        /// 赠菜数量
        /// </summary>
        [TableProperty("real_gift_count", MySqlDbType.Int)]
        public int realGiftCount { get; set; }
        /// <summary>
        /// 会员价优惠
        /// </summary>
        [TableProperty("member_price_discount_money", MySqlDbType.Decimal)]
        public decimal memberPriceDiscountMoney { get; set; }
        /// <summary>
        /// 会员折扣优惠
        /// </summary>
        [TableProperty("member_discount_money", MySqlDbType.Decimal)]
        public decimal memberDiscountMoney { get; set; }
        /// <summary>
        /// 手工优惠
        /// </summary>
        [TableProperty("manual_discount", MySqlDbType.Decimal)]
        public decimal manualDiscount { get; set; }
        /// <summary>
        /// 单品折扣金额
        /// </summary>
        [TableProperty("single_discount_moeny", MySqlDbType.Decimal)]
        public decimal singleDiscountMoeny { get; set; }
        /// <summary>
        /// 营业所属日
        /// </summary>
        [TableProperty("business_belong_day", MySqlDbType.Varchar)]
        public string businessBelongDay { get; set; }
        /// <summary>
        /// 账单所属日
        /// </summary>
        [TableProperty("bill_belong_day", MySqlDbType.Varchar)]
        public string billBelongDay { get; set; }
        /// <summary>
        /// 积分是否已退
        /// </summary>
        [TableProperty("is_integral_returned", MySqlDbType.Int)]
        public int isIntegralReturned { get; set; }
        /// <summary>
        /// 优惠券是否已退
        /// </summary>
        [TableProperty("is_coupon_returned", MySqlDbType.Int)]
        public int isCouponReturned { get; set; }
        /// <summary>
        /// 数据来源 1端上生单
        /// </summary>
        [TableProperty("data_from", MySqlDbType.Varchar)]
        public string dataFrom { get; set; }
        /// <summary>
        /// 配送费
        /// </summary>
        [TableProperty("deliver_cost", MySqlDbType.Decimal)]
        public decimal deliverCost { get; set; }
        /// <summary>
        /// 打包费
        /// </summary>
        [TableProperty("package_cost", MySqlDbType.Decimal)]
        public decimal packageCost { get; set; }
        /// <summary>
        /// 积分抵用金额
        /// </summary>
        [TableProperty("real_integral_money", MySqlDbType.Decimal)]
        public decimal realIntegralMoney { get; set; }
        /// <summary>
        /// 是否自助点餐单
        /// </summary>
        [TableProperty("is_diy_bill", MySqlDbType.Varchar)]
        public string isDiyBill { get; set; }
        /// <summary>
        /// 美团单号
        /// </summary>
        [TableProperty("mei_tuan_no", MySqlDbType.Varchar)]
        public string meiTuanNo { get; set; }
        /// <summary>
        /// 桌号
        /// </summary>
        [TableProperty("table_no", MySqlDbType.Varchar)]
        public string tableNo { get; set; }
        /// <summary>
        /// 取餐号
        /// </summary>
        [TableProperty("take_ticket_no", MySqlDbType.Varchar)]
        public string takeTicketNo { get; set; }
    }
}
