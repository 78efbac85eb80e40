using System;

namespace MyModel
{
    /// <summary>
    /// norralin_rest_sys_log:门店操作日志
    /// </summary>
    [Serializable]
    [TableProperty("norralin_rest_sys_log")]
    public class NorralinRestSysLog : NorralinChain
    {
        /// <summary>
        /// 日志ID
        /// </summary>
        [TableProperty("rsl_id", MySqlDbType.Varchar, true)]
        public string rslId { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        [TableProperty("action_type", MySqlDbType.Varchar)]
        public string actionType { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [TableProperty("content", MySqlDbType.Varchar)]
        public string content { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        [TableProperty("user_name", MySqlDbType.Varchar)]
        public string userName { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        [TableProperty("user_id", MySqlDbType.Varchar)]
        public string userId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [TableProperty("notes", MySqlDbType.Varchar)]
        public string notes { get; set; }
    }
}
