/*
 * Holds one row of the cm_dish_assist table, an add-on option attached to a dish. It is a set of
 * plain get/set properties over private fields, with no validation or logic. The class is bound to
 * its table through the private table_name constant. Each mapped property has a TableProperty
 * attribute giving its column, a MySqlDbType and a flag, and only daId passes true. Several values
 * are strings even where the declared column type is Decimal or Date, so callers parse them before
 * arithmetic or comparison. The last five properties have no TableProperty attribute and name no
 * column.
 */
using System;
namespace MyModel
{
	/// <summary>
	/// cm_dish_assist:加料表
	/// </summary>
    [Serializable]
	[TableProperty(MyModel.CmDishAssist.table_name)]
	public class CmDishAssist:CmChain
	{
	    /// <summary>
	    /// cm_dish_assist
	    /// </summary>
		public CmDishAssist():base(){}
        /// <summary>
        /// 实体类CmDishAssist对应的数据库表名
        /// </summary>
        private const string table_name = "cm_dish_assist";
		#region Model
		/// <summary>
		/// Backing fields start at their type defaults: null for strings, 0 for the numbers and
		/// false for the flags, so an entity that was never filled reads as null ids and zero
		/// quantities.
		/// </summary>
		private string _daId;
		private string _unitId;
		private string _unitName;
		private string _effectDay;
		private string _daName;
		private string _dishId;
		/// <summary>
		/// Prices are kept as text: a null or empty price passes through unchanged, and any numeric
		/// use needs an explicit parse, e.g. "12.50" to 12.50m.
		/// </summary>
		private string _baseUnitPrice;
		private string _currentUnitPrice;
        /// <summary>
        /// The rebate switch is text while its amount in _rebateMoney is a decimal, so the amount
        /// reads 0 whenever it was never set, whatever the switch holds.
        /// </summary>
        private string _isHasRebateMoney;
        private decimal _rebateMoney;
		private string _memberUnitPrice;
		/// <summary>
		/// These two flags are bools although their columns are declared Varchar, so converting
		/// between the column text and true/false happens outside this class.
		/// </summary>
		private bool _isDefault;
		private bool _isGiveDish;
		private string _giveDuaId;
		private string _giveCategoryId;
		private string _duaId;
		private decimal _consumeNum;
		private string _giveDishId;
		private string _giveDishDaId;
		private decimal _giveNum;
        /// <summary>
        /// None of the fields from here down has a TableProperty-marked property, so they live only
        /// on the object.
        /// </summary>
        private int _dishDiscountType;
        private int _discountRate;
        private bool _isMarketingActivityDaySpecial;
        private bool _isMarketingActivityDiscount;
        private string _marketingActivityCreateTime;

        /// <summary>
        /// 加料id
        /// </summary>
        [TableProperty("da_id", MySqlDbType.Varchar, true)]
        public string daId
        {
            // daId is the only property in this class whose attribute flag is true; every other
            // mapped property passes false.
            set { _daId = value; }
            get { return _daId; }
        }
        /// <summary>
        /// 单位ID
        /// </summary>
		[TableProperty("unit_id", MySqlDbType.Varchar, false)]
		public string unitId
		{
			set{ _unitId=value;}
			get{return _unitId;}
		}
        /// <summary>
        /// 单位名称
        /// </summary>
		[TableProperty("unit_name", MySqlDbType.Varchar, false)]
		public string unitName
		{
			set{ _unitName=value;}
			get{return _unitName;}
		}
        /// <summary>
        /// 生效日期
        /// </summary>
		[TableProperty("effect_day", MySqlDbType.Date, false)]
		public string effectDay
		{
			// effectDay is a string over a Date column, so its format is whatever the writer
			// supplied; nothing here parses or checks it.
			set{ _effectDay=value;}
			get{return _effectDay;}
		}
        /// <summary>
        /// 加料名称
        /// </summary>
		[TableProperty("da_name", MySqlDbType.Varchar, false)]
		public string daName
		{
			set{ _daName=value;}
			get{return _daName;}
		}
        /// <summary>
        /// 菜品id
        /// </summary>
		[TableProperty("dish_id", MySqlDbType.Varchar, false)]
		public string dishId
		{
			set{ _dishId=value;}
			get{return _dishId;}
		}
        /// <summary>
        /// 基准单价(加料换算为整份的价格)
        /// </summary>
		[TableProperty("base_unit_price", MySqlDbType.Decimal, false)]
		public string baseUnitPrice
		{
			set{ _baseUnitPrice=value;}
			get{return _baseUnitPrice;}
		}
        /// <summary>
        /// 当前单价
        /// </summary>
		[TableProperty("current_unit_price", MySqlDbType.Decimal, false)]
		public string currentUnitPrice
		{
			set{ _currentUnitPrice=value;}
			get{return _currentUnitPrice;}
		}

        /// <summary>
        /// 是否使用返点数额
        /// </summary>
        [TableProperty("is_has_rebate_money", MySqlDbType.Varchar, false)]
        public string isHasRebateMoney
        {
            set { _isHasRebateMoney = value; }
            get { return _isHasRebateMoney; }
        }
        /// <summary>
        /// 返点数额
        /// </summary>
        [TableProperty("rebate_money", MySqlDbType.Decimal, false)]
        public decimal rebateMoney
        {
            set { _rebateMoney = value; }
            get { return _rebateMoney; }
        }
        /// <summary>
        /// 会员价
        /// </summary>
        [TableProperty("member_unit_price", MySqlDbType.Decimal, false)]
        public string memberUnitPrice
		{
			set{ _memberUnitPrice=value;}
			get{return _memberUnitPrice;}
		}
        /// <summary>
        /// 是否默认选中加料
        /// </summary>
		[TableProperty("is_default", MySqlDbType.Varchar, false)]
		public bool isDefault
		{
			set{ _isDefault=value;}
			get{return _isDefault;}
		}
        /// <summary>
        /// 是否赠菜
        /// </summary>
		[TableProperty("is_give_dish", MySqlDbType.Varchar, false)]
		public bool isGiveDish
		{
			set{ _isGiveDish=value;}
			get{return _isGiveDish;}
		}
        /// <summary>
        /// 赠菜加料唯id
        /// </summary>
		[TableProperty("give_dua_id", MySqlDbType.Varchar, false)]
		public string giveDuaId
		{
			// The give* values describe a dish handed out with this add-on; they are set
			// independently of isGiveDish, and nothing here clears them when that flag is false.
			set{ _giveDuaId=value;}
			get{return _giveDuaId;}
		}
        /// <summary>
        /// 赠菜品类id
        /// </summary>
		[TableProperty("give_category_id", MySqlDbType.Varchar, false)]
		public string giveCategoryId
		{
			set{ _giveCategoryId=value;}
			get{return _giveCategoryId;}
		}
        /// <summary>
        /// 菜品类型唯一id
        /// </summary>
		[TableProperty("dua_id", MySqlDbType.Varchar, false)]
		public string duaId
		{
			set{ _duaId=value;}
			get{return _duaId;}
		}
        /// <summary>
        /// 消耗数量
        /// </summary>
		[TableProperty("consume_num", MySqlDbType.Float, false)]
		public decimal consumeNum
		{
			// consumeNum and giveNum are decimal while their columns are declared Float, so each
			// value is converted between the two types outside this class.
			set{ _consumeNum=value;}
			get{return _consumeNum;}
		}
        /// <summary>
        /// 赠菜菜品ID
        /// </summary>
		[TableProperty("give_dish_id", MySqlDbType.Varchar, false)]
		public string giveDishId
		{
			set{ _giveDishId=value;}
			get{return _giveDishId;}
		}
        /// <summary>
        /// 赠菜的菜品加料ID
        /// </summary>
		[TableProperty("give_dish_da_id", MySqlDbType.Varchar, false)]
		public string giveDishDaId
		{
			set{ _giveDishDaId=value;}
			get{return _giveDishDaId;}
		}
        /// <summary>
        /// 赠菜数量
        /// </summary>
		[TableProperty("give_num", MySqlDbType.Float, false)]
		public decimal giveNum
		{
			set{ _giveNum=value;}
			get{return _giveNum;}
        }

        /// <summary>
        /// No summary or attribute says what the values mean; the setter stores any int, and 0 is
        /// also what an unset instance reports.
        /// </summary>
        public int dishDiscountType
        {
            get { return _dishDiscountType; }
            set { _dishDiscountType = value; }
        }


        /// <summary>
        /// Held as an int, so a rate cannot carry a fractional part; the setter performs no range
        /// check.
        /// </summary>
        public int discountRate
        {
            get { return _discountRate; }
            set { _discountRate = value; }
        }

        /// <summary>
        /// 正在进行时段特价活动
        /// </summary>
        public bool isMarketingActivityDaySpecial
        {
            // Both activity flags default to false, so an instance built without them reports that
            // no activity is running.
            get { return _isMarketingActivityDaySpecial; }
            set { _isMarketingActivityDaySpecial = value; }
        }

        /// <summary>
        /// 正在进行折扣活动
        /// </summary>
        public bool isMarketingActivityDiscount
        {
            get { return _isMarketingActivityDiscount; }
            set { _isMarketingActivityDiscount = value; }
        }

        /// <summary>
        /// 当前菜品营销活动的版本创建时间
        /// </summary>
        public string marketingActivityCreateTime {
            // Stored as a string; nothing here ties it to a date format or compares it with
            // effectDay.
            get { return _marketingActivityCreateTime; }
            set { _marketingActivityCreateTime = value; }
        }

		#endregion Model
    }
}
