/*
 * Holds one row of norralin_print_template_setting: how one field of a print template, linked by
 * ptId, is shown. It covers visibility, an ordering or alignment value, two font sizes, a
 * horizontal position and a character limit. Properties are plain get/set pairs, each bound to a
 * column by TableProperty, and ptsId is the only one flagged true. The class derives from
 * NorralinChain, not CmChain.
 */
using System;
namespace MyModel
{
	/// <summary>
	/// norralin_print_template_setting
	/// </summary>
    [Serializable]
	[TableProperty(MyModel.NorralinPrintTemplateSetting.table_name)]
	public class NorralinPrintTemplateSetting:NorralinChain
	{
        /// <summary>
        /// norralin_print_template_setting
        /// </summary>
		public NorralinPrintTemplateSetting():base(){}
        /// <summary>
        /// 实体类CmlPrintTemplateSetting对应的数据库表名
        /// </summary>
        private const string table_name = "norralin_print_template_setting";
		#region Model
        private string _ptsId;
		private string _ptId;
		private string _fieldName;
		private string _parameterName;
		/// <summary>
		/// isDisplay is text, not a bool, so the shown/hidden test depends on string values chosen
		/// by callers.
		/// </summary>
		private string _isDisplay;
        private int _showSeq;
		private int _driveFontSize;
        private int _location_x;
        private int _noDriveFontSize;
        private int _mostChar;
		
        /// <summary>
        /// 打印模块业务数据设置ID
		/// </summary>
		[TableProperty("pts_id", MySqlDbType.Varchar, true)]
        public string ptsId
		{
			set{ _ptsId=value;}
			get{return _ptsId;}
		}
		/// <summary>
		/// 打印模板ID
		/// </summary>
		[TableProperty("pt_id", MySqlDbType.Varchar, false)]
		public string ptId
		{
			set{ _ptId=value;}
			get{return _ptId;}
		}
		/// <summary>
		/// 字段名称
		/// </summary>
		[TableProperty("field_name", MySqlDbType.Varchar, false)]
		public string fieldName
		{
			set{ _fieldName=value;}
			get{return _fieldName;}
		}
		/// <summary>
		/// 描述说明.
		/// </summary>
		[TableProperty("parameter_name", MySqlDbType.Varchar, false)]
		public string parameterName
		{
			set{ _parameterName=value;}
			get{return _parameterName;}
		}
        /// <summary>
        /// 是否显示．
        /// </summary>
        [TableProperty("is_display", MySqlDbType.Varchar, false)]
		public string isDisplay
		{
			set{ _isDisplay=value;}
			get{return _isDisplay;}
		}
		/// <summary>
		/// 对齐方式．1 – 左对齐 2 – 居中对齐 3 – 右对齐
		/// </summary>
		[TableProperty("show_seq", MySqlDbType.Varchar, false)]
		public int showSeq
		{
			// showSeq is an int while its column is declared Varchar, so the number is converted
			// to and from text outside this class.
			set{ _showSeq=value;}
			get{return _showSeq;}
        }
        [TableProperty("drive_font_size", MySqlDbType.Int, false)]
        public int driveFontSize
        {
            // Two font sizes are kept, driveFontSize and noDriveFontSize; which one applies is
            // decided by callers, not here.
            get { return _driveFontSize; }
            set { _driveFontSize = value; }
        }
        [TableProperty("location_x", MySqlDbType.Int, false)]
        public int location_x
        {
            get { return _location_x; }
            set { _location_x = value; }
        }
        [TableProperty("no_drive_font_size", MySqlDbType.Int, false)]
        public int noDriveFontSize
        {
            get { return _noDriveFontSize; }
            set { _noDriveFontSize = value; }
        }
        [TableProperty("most_char", MySqlDbType.Int, false)]
        public int mostChar
        {
            // mostChar defaults to 0; nothing here cuts text to this length.
            get { return _mostChar; }
            set { _mostChar = value; }
        }
        #endregion Model
    }
}
