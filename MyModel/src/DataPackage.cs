using System;
using System.Collections.Generic;
namespace MyModel
{
    /// <summary>
    /// 客户端传递数据包格式
    /// </summary>
    [Serializable]
public class DataPackage
{

        /// <summary>
        /// 同步队列ID
        /// </summary>
        public string synQueueId { get; set; }

        /// <summary>
        /// 集团ID
        /// </summary>
        public string chainId { get; set; }

        /// <summary>
        /// 商户ID
        /// </summary>
        public string restId { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string deviceNo { get; set; }

        /// <summary>
        /// 系统版本ID
        /// </summary>
        public string synVersionId { get; set; }

        /// <summary>
        /// 消息队列总长度
        /// </summary>
        public int synQueueSize { get; set; }

        /// <summary>
        /// 消息队列开始位置
        /// </summary>
        public int synQueueIndexStart { get; set; }

        /// <summary>
        /// 消息队列结束位置
        /// </summary>
        public int synQueueIndexEnd { get; set; }

        /// <summary>
        /// 传递数据主体
        /// </summary>
        public object data { get; set; }

        /// <summary>
        /// 交易数据包
        /// </summary>
        public List<Transaction> transactions { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }

        /// <summary>
        /// 是否为起始数据包
        /// </summary>
        public string isStartData { get; set; }

        /// <summary>
        /// 是否为最后一个数据包
        /// </summary>
        public string isLastData { get; set; }
    }

    /// <summary>
    /// 交易号
    /// </summary>
public class ApiMember_ReciveGetTradeNo
{

        /** 返回码 */
        public string resultCode { get; set; }

        /** 返回描述 */
        public string resultDesc { get; set; }

        /** 交易流水号 */
        public string tradeNo { get; set; }

        /** 会员卡 */
        public string mcId { get; set; }
}
}
