/*
 * Holds one row of norralin_shift_income_detail: for one payment method within a shift, the
 * handed-over amount, the counted amount and the overflow amount. Properties are plain get/set
 * pairs, each bound to a column by TableProperty. Both sidId and shiftId pass true, the only class
 * here with two such flags. Amounts are decimal in memory while their columns are declared Float.
 */
namespace MyModel
{
	/// <summary>
	/// norralin_shift_income_detail:交班统计详细表（记录经营状况_班次报表_交班管理.xlsx- 收入统计）
	/// </summary>
	[TableProperty(MyModel.NorralinShiftIncomeDetail.table_name)]
	public class NorralinShiftIncomeDetail:NorralinChain
	{
    	/// <summary>
	    /// norralin_shift_income_detail
	    /// </summary>
		public NorralinShiftIncomeDetail():base(){}
        /// <summary>
        /// 实体类CmlShiftIncomeDetail对应的数据库表名
        /// </summary>
        private const string table_name = "norralin_shift_income_detail";
		#region Model
		private string _sidId;
		private string _shiftId;
		private string _cptId;
		private string _paymentType;
		private string _cptName;
		/// <summary>
		/// The three amounts default to 0m, so an unfilled row reads as zero rather than missing;
		/// nothing here derives overflowMoney from the other two.
		/// </summary>
		private decimal _carryingMoney;
		private decimal _stocktakingMoney;
		private decimal _overflowMoney;
		/// <summary>
        /// 交班统计详细ID
		/// </summary>
		[TableProperty("sid_id", MySqlDbType.Varchar, true)]
		public string sidId
		{
			set{ _sidId=value;}
			get{return _sidId;}
		}
		/// <summary>
		/// 班次ID
		/// </summary>
		[TableProperty("shift_id", MySqlDbType.Varchar, true)]
		public string shiftId
		{
			// shiftId is flagged true together with sidId, so any code keyed on that flag sees two
			// columns for this entity.
			set{ _shiftId=value;}
			get{return _shiftId;}
		}
		/// <summary>
		/// 收款方式ID
		/// </summary>
		[TableProperty("cpt_id", MySqlDbType.Varchar, false)]
		public string cptId
		{
			set{ _cptId=value;}
			get{return _cptId;}
		}
		/// <summary>
		/// 收银类型.
		/// </summary>
		[TableProperty("payment_type", MySqlDbType.Varchar, false)]
		public string paymentType
		{
			set{ _paymentType=value;}
			get{return _paymentType;}
		}
		/// <summary>
		/// 收银名称.
		/// </summary>
		[TableProperty("cpt_name", MySqlDbType.Varchar, false)]
		public string cptName
		{
			set{ _cptName=value;}
			get{return _cptName;}
		}
		/// <summary>
		/// 交班钱数
		/// </summary>
		[TableProperty("carrying_money", MySqlDbType.Float, false)]
		public decimal carryingMoney
		{
			set{ _carryingMoney=value;}
			get{return _carryingMoney;}
		}
        /// <summary>
        /// 盘点钱数
		/// </summary>
		[TableProperty("stocktaking_money", MySqlDbType.Float, false)]		
		public decimal stocktakingMoney
		{
			set{ _stocktakingMoney=value;}
			get{return _stocktakingMoney;}
		}
		/// <summary>
		/// 溢出金额
		/// </summary>
		[TableProperty("overflow_money", MySqlDbType.Float, false)]
		public decimal overflowMoney
		{
			set{ _overflowMoney=value;}
			get{return _overflowMoney;}
		}
        #endregion Model
    }
}
