namespace PelroRen
{
    /// <summary>
    /// 总部下发的接口地址（InterfaceConfig.dll 中保存的 JSON 也是这个格式）
    /// </summary>
    public class InterfaceUrl
    {
        /// <summary>
        /// 上传连锁总部接口地址
        /// </summary>
        public string cloudTransactionUrl { get; set; }
        /// <summary>
        /// 连锁总部接口前缀地址，带端口号
        /// </summary>
        public string cloudUrlPrefix { get; set; }
        /// <summary>
        /// 报表URL地址
        /// </summary>
        public string restReportUrl { get; set; }
        /// <summary>
        /// 会员地址
        /// </summary>
        public string memberApiUrl { get; set; }
        /// <summary>
        /// 外卖地址
        /// </summary>
        public string waimaiApiUrl { get; set; }
    }
}
