/*
 * Maps one row of the norralin_call_no_setting table to an object. Each property is tied to a
 * column by a TableProperty attribute that gives the column name and a MySqlDbType. The properties
 * are plain get/set with no checks, and the class itself runs no queries.
 */
namespace MyModel
{
    /// <summary>
    ///  实体类CmlCallNoSetting 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [TableProperty("norralin_call_no_setting")]
    public class NorralinCallNoSetting : NorralinChain
    {
        #region Model
        private string _cnsId;
        private string _prefix;
        private int _callNoBegin;
        private int _callNoEnd;
        private string _setType;
        private string _setInformation;

        /// <summary>
        /// cns_id is the only column given a third attribute argument, and that argument is true.
        /// </summary>
        [TableProperty("cns_id", MySqlDbType.Varchar, true)]
        public string cnsId
        {
            set { _cnsId = value; }
            get { return _cnsId; }
        }

        [TableProperty("prefix", MySqlDbType.Varchar)]
        public string prefix
        {
            set { _prefix = value; }
            get { return _prefix; }
        }

        /// <summary>
        /// callNoBegin and callNoEnd are plain ints; nothing here checks that the begin value is at
        /// most the end value.
        /// </summary>
        [TableProperty("call_no_begin", MySqlDbType.Varchar)]
        public int callNoBegin
        {
            set { _callNoBegin = value; }
            get { return _callNoBegin; }
        }
        [TableProperty("call_no_end", MySqlDbType.Varchar)]
        public int callNoEnd
        {
            set { _callNoEnd = value; }
            get { return _callNoEnd; }
        }


        /// <summary>
        /// 设置类型，1-支付方式，2-震铃设备
        /// </summary>
        [TableProperty("set_type", MySqlDbType.Varchar)]
        public string setType
        {
            set { _setType = value; }
            get { return _setType; }
        }

        /// <summary>
        /// 设置信息，当 set_type＝1 时，设置信息存储支付方式，当 
        ///set_type＝2 时，设置信息存储震铃设备编码 IP 地址
        /// </summary>
        [TableProperty("set_information", MySqlDbType.Varchar)]
        public string setInformation
        {
            set { _setInformation = value; }
            get { return _setInformation; }
        }
        #endregion Model
    }
}
