using System;

namespace MyModel
{
    /// <summary>
    /// norralin_call_log:来电记录
    /// </summary>
    [Serializable]
    [TableProperty("norralin_call_log")]
    public class NorralinCallLog : NorralinChain
    {
        /// <summary>
        /// 来电ID
        /// </summary>
        [TableProperty("ccl_id", MySqlDbType.Varchar, true)]
        public string cclId { get; set; }
        /// <summary>
        /// 来电时间
        /// </summary>
        [TableProperty("call_time", MySqlDbType.DateTime)]
        public string callTime { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [TableProperty("contact_person", MySqlDbType.Varchar)]
        public string contactPerson { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [TableProperty("contact_tel", MySqlDbType.Varchar)]
        public string contactTel { get; set; }
        /// <summary>
        /// 上次地址
        /// </summary>
        [TableProperty("last_address", MySqlDbType.Varchar)]
        public string lastAddress { get; set; }
    }
}
