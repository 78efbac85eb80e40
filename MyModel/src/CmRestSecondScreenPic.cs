using System;

namespace MyModel
{
    /// <summary>
    /// cm_rest_second_screen_pic:副屏图片
    /// </summary>
    [Serializable]
    [TableProperty("cm_rest_second_screen_pic")]
    public class CmRestSecondScreenPic : CmChain
    {
        /// <summary>
        /// 图片ID
        /// </summary>
        [TableProperty("rssp_id", MySqlDbType.Varchar, true)]
        public string rsspId { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        [TableProperty("pic_url", MySqlDbType.Varchar)]
        public string picUrl { get; set; }
        /// <summary>
        /// 图片大小
        /// </summary>
        [TableProperty("pic_size", MySqlDbType.Int)]
        public long picSize { get; set; }
    }
}
