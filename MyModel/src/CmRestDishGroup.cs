/*
 * Holds one row of cm_rest_dish_group, a named group of dish-return reasons, as plain get/set
 * properties bound by TableProperty attributes to four columns, none flagged true. Unlike the
 * other table entities here, it has no [Serializable] attribute.
 */
namespace MyModel
{
	/// <summary>
	/// cm_rest_dish_group:智慧餐厅-菜品资料-菜品合理化-菜品退菜原因组
	/// </summary>
	[TableProperty(MyModel.CmRestDishGroup.table_name)]
	public class CmRestDishGroup:CmChain
	{
	    /// <summary>
	    /// cm_rest_dish_group
	    /// </summary>
		public CmRestDishGroup():base(){}
		#region Model
        /// <summary>
	    /// 实体类CmRestDishGroup对应的数据库表名
	    /// </summary>
	    private const string table_name = "cm_rest_dish_group";

		private string _rdcId;

		private string _groupName;

		private string _showSeq;

		private string _effectDay;

		/// <summary>
		/// 系统默认退菜原因组.cm_dish_cancel_groupId
		/// </summary>
		[TableProperty("rdc_id", MySqlDbType.Varchar, false)]
		public string rdcId
		{
			set{ _rdcId=value;}
			get{return _rdcId;}
		}
		/// <summary>
		/// 分类组名称
		/// </summary>
		[TableProperty("group_name", MySqlDbType.Varchar, false)]
		public string groupName
		{
			set{ _groupName=value;}
			get{return _groupName;}
		}
		/// <summary>
		/// 显示顺序
		/// </summary>
		[TableProperty("show_seq", MySqlDbType.Varchar, false)]
		public string showSeq
		{
			// showSeq is text, so sorting on it compares characters: "10" sorts before "9" unless
			// it is parsed to a number first.
			set{ _showSeq=value;}
			get{return _showSeq;}
		}
		/// <summary>
        /// 生效日期
		/// </summary>
		[TableProperty("effect_day", MySqlDbType.Date, false)]
		public string effectDay
		{
			set{ _effectDay=value;}
			get{return _effectDay;}
		}
		#endregion Model
	}
}
