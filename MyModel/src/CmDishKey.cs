using System;

namespace MyModel
{
    /// <summary>
    /// Binary serialization walks every field, so each property type, including CmDishAssist, must
    /// also be serializable or serializing this entry throws.
    /// </summary>
    [System.SerializableAttribute()]
    public class CmDishKey
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        public string rdcId
        {
            // Unlike the print template, this class has no table attribute, and most of its
            // properties carry no column mapping.
            get;
            set;
        }
        /// <summary>
        /// 菜品ID
        /// </summary>
        public string dishId
        {
            get;
            set;
        }
        /// <summary>
        /// 菜品代码
        /// </summary>
        public string dishCode
        {
            get;
            set;
        }
        /// <summary>
        /// 菜名与前端展示的顺序
        /// </summary>
        public string dishOrder
        {
            // The display order is a string, so sorting by it directly compares text rather than
            // numbers.
            get;
            set;
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public string backgroundColor
        {
            get;
            set;
        }

        /// <summary>
        /// 前景颜色
        /// </summary>
        public string foregroundColor
        {
            get;
            set;
        }
        /// <summary>
        /// 菜名
        /// </summary>
        public string dishName
        {
            get;
            set;
        }
        /// <summary>
        /// 是否有辅助单位
        /// </summary>
        public bool isHaveAssistUnit
        {
            get;
            set;
        }
        /// <summary>
        /// 是否新菜
        /// </summary>
        public bool isNewDish
        {
            get;
            set;
        }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public bool isPushDish
        {
            get;
            set;
        }
        /// <summary>
        /// 类别ID
        /// </summary>
        public string categoryId
        {
            get;
            set;
        }
        /// <summary>
        /// 英文名
        /// </summary>
        public string foreignName
        {
            get;
            set;
        }
        /// <summary>
        /// 类别编号
        /// </summary>
        public string categoryCode
        {
            get;
            set;
        }
        /// <summary>
        /// 是否时价菜
        /// </summary>
        public bool isWeigh
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可以选择外卖
        /// </summary>
        public bool isDelivery
        {
            get;
            set;
        }

        /// <summary>
        /// 菜品是否打折
        /// </summary>
        public bool isDiscount
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是酒水 true是 酒水;false不是
        /// </summary>
        public bool isWine
        {
            get;
            set;
        }

        /// <summary>
        /// 字典辅助类 型 ID 
        /// </summary>
        public string daId
        {
            get;
            set;
        }

        /// <summary>
        /// 字典辅助类型名称 
        /// </summary>
        public string daName
        {
            get;
            set;
        }

        /// <summary>
        /// 单位 ID
        /// </summary>
        public string unitId
        {
            get;
            set;
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName
        {
            get;
            set;
        }

        /// <summary>
        /// 菜品单价
        /// </summary>
        public string baseUnitPrice
        {
            // Base, current and member prices are strings, while rebateMoney, consumeNum and
            // giveNum are decimals, so price arithmetic needs a parse step.
            get;
            set;
        }
        /// <summary>
        /// 当前单价
        /// </summary>
        public string currentUnitPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 是否参与加减钱
        /// </summary>
        public string isHasRebateMoney
        {
            // Although the name reads like a flag, this is a string rather than a bool, so its
            // accepted values depend on whoever sets it.
            get;
            set;
        }
        /// <summary>
        /// 加减钱的金额
        /// </summary>
        public decimal rebateMoney
        {
            get;
            set;
        }
        /// <summary>
        /// 会员单价
        /// </summary>
        public string memberUnitPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是买赠菜品
        /// </summary>
        public bool isGiveDish
        {
            get;
            set;
        }
        /// <summary>
        /// 买菜辅助规格内容ID
        /// </summary>
        public string giveDuaId
        {
            get;
            set;
        }
        /// <summary>
        /// 买菜辅助规格类型
        /// </summary>
        public string giveCategoryId
        {
            get;
            set;
        }
        /// <summary>
        /// 赠菜 辅助规格内容ID
        /// </summary>
        public string duaId
        {
            get;
            set;
        }
        /// <summary>
        /// 需要购买的数量
        /// </summary>
        public decimal consumeNum
        {
            // The buy-and-gift rule pairs this quantity with giveNum. For example, consumeNum 2
            // and giveNum 1 means buying 2 of this item gives 1 of giveDishId.
            get;
            set;
        }
        /// <summary>
        /// 赠菜的菜品内容
        /// </summary>
        public string giveDishId
        {
            get;
            set;
        }
        /// <summary>
        /// 赠菜的辅助规格类型
        /// </summary>
        public string giveDishDaId
        {
            get;
            set;
        }
        /// <summary>
        /// 赠送的数量
        /// </summary>
        public decimal giveNum
        {
            get;
            set;
        }
        /// <summary>
        /// 是否是预估数量菜品
        /// </summary>
        public bool isEstimate
        {
            get;
            set;
        }
        /// <summary>
        /// 预估ID
        /// </summary>
        public string estimateId
        {
            get;
            set;
        }
        /// <summary>
        /// 份数
        /// </summary>
        public int estimateAmount
        {
            // An int count, so it holds whole portions only, unlike the decimal quantities used
            // for gifts.
            get;
            set;
        }

        /// <summary>
        /// 菜品折扣计算方式0不打折;10打折;20自动抹零
        /// </summary>
        public int dishDiscountType
        {
            // Documented codes are 0 for no discount, 10 for discount and 20 for automatic
            // rounding off. Other ints are accepted without checks.
            get;
            set;
        }

        /// <summary>
        /// 是否启用辅助单位
        /// </summary>
        public bool isAssistUnit
        {
            get;
            set;
        }
        /// <summary>
        /// 折扣率
        /// </summary>
        public int discountRate
        {
            // Kept as a whole number with no stated scale; nothing here limits its range.
            get;
            set;
        }
        /// <summary>
        /// 是否参与平台餐厅日特价
        /// </summary>
        public bool isMarketingActivityDaySpecial
        {
            get;
            set;
        }
        /// <summary>
        /// 是否参与平台特惠活动菜
        /// </summary>
        public bool isMarketingActivityDiscount
        {
            get;
            set;
        }
        /// <summary>
        /// 套餐中菜品建立的时间
        /// </summary>
        public string marketingActivityCreateTime
        {
            get;
            set;
        }
        /// <summary>
        /// 父厅专用基础菜品ID
        /// </summary>
        [TableProperty("parent_bd_id", MySqlDbType.Varchar)]
        public string parentBdId
        {
            // Only this property and the two that follow carry column attributes in this class.
            get;
            set;
        }

        /// <summary>
        /// 套餐里包含的菜品数量
        /// </summary>
        [TableProperty("children_dish_count", MySqlDbType.Varchar)]
        public int childrenDishCount
        {
            // Declared as int, but its column attribute names Varchar, so the stored text must
            // parse as an integer when it is read back.
            get;
            set;
        }
        /// <summary>
        /// 是否是套餐
        /// </summary>
        [TableProperty("dish_set_div", MySqlDbType.Varchar)]
        public int dishSetDiv
        {
            // Typed as int despite its yes/no description, so the meaning of each value is set
            // outside this class.
            get;
            set;
        }

        /// <summary>
        /// 菜品辅助对象
        /// </summary>
        public CmDishAssist cmDishAssist
        {
            // A reference that defaults to null; readers must check it before using it.
            get;
            set;
        }
    }
}
