using System;

namespace MyModel
{
    /// <summary>
    /// norralin_spare_cash:备用金（开店）表
    /// </summary>
    [Serializable]
    [TableProperty("norralin_spare_cash")]
    public class NorralinSpareCash : NorralinChain
    {
        /// <summary>
        /// 备用金ID
        /// </summary>
        [TableProperty("spare_id", MySqlDbType.Varchar, true)]
        public string spareId { get; set; }
        /// <summary>
        /// 备用金
        /// </summary>
        [TableProperty("spare_price", MySqlDbType.Decimal)]
        public decimal sparePrice { get; set; }
        /// <summary>
        /// 收银员ID
        /// </summary>
        [TableProperty("user_id", MySqlDbType.Varchar)]
        public string userId { get; set; }
        /// <summary>
        /// 收银员账号
        /// </summary>
        [TableProperty("login_username", MySqlDbType.Varchar)]
        public string loginUserName { get; set; }
        /// <summary>
        /// 收银员姓名
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string name { get; set; }
        /// <summary>
        /// 是否关店
        /// </summary>
        [TableProperty("is_close_shop", MySqlDbType.Int)]
        public int isCloseShop { get; set; }
    }
}
