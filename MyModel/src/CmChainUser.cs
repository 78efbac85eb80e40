using System;

namespace MyModel
{
    /// <summary>
    /// cm_chain_user:连锁账号
    /// </summary>
    [Serializable]
    [TableProperty("cm_chain_user")]
    public class CmChainUser : CmChain
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [TableProperty("user_id", MySqlDbType.Varchar, true)]
        public string userId { get; set; }
        /// <summary>
        /// 连锁ID
        /// </summary>
        [TableProperty("chain_id", MySqlDbType.Varchar)]
        public string chainId { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        [TableProperty("login_username", MySqlDbType.Varchar)]
        public string loginUserName { get; set; }
        /// <summary>
        /// 密码（MD5）
        /// </summary>
        [TableProperty("login_password", MySqlDbType.Varchar)]
        public string loginPassword { get; set; }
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
        /// 权限
        /// </summary>
        [TableProperty("permission", MySqlDbType.Varchar)]
        public string permission { get; set; }
    }
}
