using System;
using System.Collections;

namespace MyModel
{
    /// <summary>
    /// 云端接口的通用返回格式
    /// </summary>
    [Serializable]
    public class ApiJson
    {
        /// <summary>
        /// 返回码，200为成功
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回描述
        /// </summary>
        public string resultDesc { get; set; }
        /// <summary>
        /// 返回信息（如服务器时间）
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public Hashtable dataMap { get; set; }
        /// <summary>
        /// 数据状态（200有新数据，201/202无新数据，410打包中）
        /// </summary>
        public string dataStatus { get; set; }
        /// <summary>
        /// 数据状态描述
        /// </summary>
        public string dataStatusDesc { get; set; }
        /// <summary>
        /// 数据包下载地址
        /// </summary>
        public string dataUrl { get; set; }
        /// <summary>
        /// 数据版本
        /// </summary>
        public string dataVersion { get; set; }
        /// <summary>
        /// 数据包大小
        /// </summary>
        public long length { get; set; }
    }
}
