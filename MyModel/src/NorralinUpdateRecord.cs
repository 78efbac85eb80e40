/*
 * Maps one row of norralin_update_record onto an update id plus current and latest version
 * strings, each bound to its column through TableProperty.
 */
namespace MyModel
{
    /// <summary>
    /// 版本信息
    /// </summary>
    [TableProperty("norralin_update_record")]
    public class NorralinUpdateRecord : NorralinChain
    {
        /// <summary>
        /// The constructor is empty, so every property stays null until it is set.
        /// </summary>
        public NorralinUpdateRecord()
        {

        }
        /// <summary>
        /// 升级id
        /// </summary>
        [TableProperty("update_id", MySqlDbType.Varchar)]
        public string updateId
        {
            get;
            set;
        }

        /// <summary>
        /// 当前版本
        /// </summary>
        [TableProperty("current_version", MySqlDbType.Varchar)]
        public string currentVersion
        {
            get;
            set;
        }

        /// <summary>
        /// 最新版本
        /// </summary>
        [TableProperty("latest_version", MySqlDbType.Varchar)]
        public string latestVersion
        {
            // This is a plain string, and no comparison with currentVersion happens in this class.
            get;
            set;
        }
    }
}
