using System;

namespace MyModel
{
    /// <summary>
    /// norralin_scale_setting:电子秤/客显设置
    /// </summary>
    [Serializable]
    [TableProperty("norralin_scale_setting")]
    public class NorralinScaleSetting : NorralinChain
    {
        /// <summary>
        /// 电子秤ID
        /// </summary>
        [TableProperty("scale_id", MySqlDbType.Varchar, true)]
        public string scaleId { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        [TableProperty("port_name", MySqlDbType.Varchar)]
        public string portName { get; set; }
        /// <summary>
        /// 波特率
        /// </summary>
        [TableProperty("baud_rate", MySqlDbType.Varchar)]
        public string baudRate { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [TableProperty("status", MySqlDbType.Varchar)]
        public string status { get; set; }
        /// <summary>
        /// 类型 -1客显
        /// </summary>
        [TableProperty("scale_type", MySqlDbType.Varchar)]
        public string scaleType { get; set; }
        /// <summary>
        /// 重量单位换算
        /// </summary>
        [TableProperty("convert_weight_unit", MySqlDbType.Varchar)]
        public string ConvertWeightUnit { get; set; }
        /// <summary>
        /// 称重方式
        /// </summary>
        [TableProperty("weighing_mode", MySqlDbType.Varchar)]
        public string weighingMode { get; set; }
    }
}
