using System;

namespace MyModel
{
    /// <summary>
    /// 上传数据包中的一条传输记录（cm_transaction）
    /// </summary>
    [Serializable]
    public class Transaction
    {
        /// <summary>
        /// 传输ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 连锁ID
        /// </summary>
        public string chainId { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string restId { get; set; }
        /// <summary>
        /// 机器号
        /// </summary>
        public string deviceNo { get; set; }
        /// <summary>
        /// 操作 insert/update/delete
        /// </summary>
        public string nop { get; set; }
        /// <summary>
        /// 表名
        /// </summary>
        public string ntable { get; set; }
        /// <summary>
        /// 主键字段
        /// </summary>
        public string nidKey { get; set; }
        /// <summary>
        /// 主键值
        /// </summary>
        public string nidValue { get; set; }
        /// <summary>
        /// 数据内容（XML）
        /// </summary>
        public string ncontent { get; set; }
        /// <summary>
        /// 状态 0未上传 1已上传
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime { get; set; }
    }
}
