/*
 * Holds one row of cm_set_dish, linking a main dish (dishId) to a dish included in it (setDishId)
 * with a portion count and a display order. It is plain get/set properties, each bound to a column
 * by TableProperty, and only sdId is flagged true. Portions and order are real ints here, so
 * sorting by showSeq is numeric.
 */
using System;
namespace MyModel
{
	/// <summary>
	/// cm_set_dish:逻辑数据表
	/// </summary>
    [Serializable]
	[TableProperty(MyModel.CmSetDish.table_name)]
	public class CmSetDish:CmChain
	{
        /// <summary>
        /// cm_set_dish
        /// </summary>
		public CmSetDish():base(){ }
        /// <summary>
        /// 实体类CmSetDish对应的数据库表名
        /// </summary>
        private const string table_name = "cm_set_dish";
		#region Model
        private string _sdId;
		private string _dishId;
		private string _setDaId;
		private string _setDishId;
		/// <summary>
		/// portionNum defaults to 0, and the setter accepts any int, including zero or negative
		/// counts.
		/// </summary>
		private int _portionNum;
		private int _showSeq;
		/// <summary>
		/// createTime is a string over a DateTime column; no format is enforced here.
		/// </summary>
		private string _createTime;

        /// <summary>
        /// 套菜菜品唯一标识
		/// </summary>
		[TableProperty("sd_id", MySqlDbType.Varchar, true)]
		public string sdId
		{
			set{ _sdId=value;}
			get{return _sdId;}
		}
		/// <summary>
		/// 主菜菜品ID
		/// </summary>
		[TableProperty("dish_id", MySqlDbType.Varchar, false)]
		public string dishId
		{
			set{ _dishId=value;}
			get{return _dishId;}
		}
		/// <summary>
		/// 套菜加料唯一标识
		/// </summary>
		[TableProperty("set_da_id", MySqlDbType.Varchar, false)]
		public string setDaId
		{
			set{ _setDaId=value;}
			get{return _setDaId;}
		}
        /// <summary>
        /// 套菜菜品ID
        /// </summary>
        [TableProperty("set_dish_id", MySqlDbType.Varchar, false)]
        public string setDishId
		{
			set{ _setDishId=value;}
			get{return _setDishId;}
		}
		/// <summary>
		/// 份数
		/// </summary>
		[TableProperty("portion_num", MySqlDbType.Int, false)]
		public int portionNum
		{
			set{ _portionNum=value;}
			get{return _portionNum;}
		}
		/// <summary>
		/// 显示顺序
		/// </summary>
		[TableProperty("show_seq", MySqlDbType.Int, false)]
		public int showSeq
		{
			set{ _showSeq=value;}
			get{return _showSeq;}
		}
        /// <summary>
        /// 创建时间
        /// </summary>
		[TableProperty("create_time", MySqlDbType.DateTime, false)]
        public string createTime
		{
			set{ _createTime=value;}
			get{return _createTime;}
		}
		#endregion Model

    }
}
