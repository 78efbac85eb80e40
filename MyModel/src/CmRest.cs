using System;

namespace MyModel
{
    /// <summary>
    /// cm_rest:门店信息
    /// </summary>
    [Serializable]
    [TableProperty("cm_rest")]
    public class CmRest : CmChain
    {
        /// <summary>
        /// 连锁ID
        /// </summary>
        [TableProperty("chain_id", MySqlDbType.Varchar)]
        public string chainId { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        [TableProperty("rest_code", MySqlDbType.Varchar)]
        public string restCode { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        [TableProperty("rest_name", MySqlDbType.Varchar)]
        public string restName { get; set; }
        /// <summary>
        /// 机器号
        /// </summary>
        [TableProperty("device_no", MySqlDbType.Varchar)]
        public string deviceNo { get; set; }
        /// <summary>
        /// MAC地址
        /// </summary>
        [TableProperty("mac_address", MySqlDbType.Varchar)]
        public string macAddress { get; set; }
        /// <summary>
        /// 授权码
        /// </summary>
        [TableProperty("auth_code", MySqlDbType.Varchar)]
        public string authCode { get; set; }
        /// <summary>
        /// 是否跨天营业
        /// </summary>
        [TableProperty("is_cross_day", MySqlDbType.Varchar)]
        public bool isCrossDay { get; set; }
        /// <summary>
        /// 结算时间
        /// </summary>
        [TableProperty("settlement_time", MySqlDbType.Varchar)]
        public string settlementTime { get; set; }
        /// <summary>
        /// 维护账号
        /// </summary>
        [TableProperty("maintain_account", MySqlDbType.Varchar)]
        public string maintainAccount { get; set; }
        /// <summary>
        /// 抹零方式
        /// </summary>
        [TableProperty("moling_mode", MySqlDbType.Int)]
        public int molingMode { get; set; }
        /// <summary>
        /// 上传间隔（分钟）
        /// </summary>
        [TableProperty("upload_data_interval", MySqlDbType.Int)]
        public int uploadDataInterval { get; set; }
        /// <summary>
        /// 是否按结算时间交班
        /// </summary>
        [TableProperty("is_shift_by_settlement_time", MySqlDbType.Varchar)]
        public string isShiftBySettlementTime { get; set; }
        /// <summary>
        /// 断网登录方式
        /// </summary>
        [TableProperty("loss_connection_rest_login_way", MySqlDbType.Varchar)]
        public string lossConnectionRestLoginWay { get; set; }
        /// <summary>
        /// 计算方式
        /// </summary>
        [TableProperty("cal_type", MySqlDbType.Varchar)]
        public string calType { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        [TableProperty("login_username", MySqlDbType.Varchar)]
        public string loginUserName { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [TableProperty("user_id", MySqlDbType.Varchar)]
        public string userId { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string name { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [TableProperty("create_time", MySqlDbType.DateTime)]
        public string createTime { get; set; }
        /// <summary>
        /// 数据版本
        /// </summary>
        [TableProperty("data_version", MySqlDbType.Varchar)]
        public string dataversion { get; set; }
        /// <summary>
        /// 数据库版本
        /// </summary>
        [TableProperty("sql_version", MySqlDbType.Varchar)]
        public string sqlVersion { get; set; }
    }
}
