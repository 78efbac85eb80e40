namespace PelroRen
{
    /// <summary>
    /// 总部下发的软件升级版本信息
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string versionNo { get; set; }
        /// <summary>
        /// 版本顺序号
        /// </summary>
        public int versionSeq { get; set; }
        /// <summary>
        /// 升级包下载地址
        /// </summary>
        public string versionUrl { get; set; }
        /// <summary>
        /// 升级包大小
        /// </summary>
        public long versionSize { get; set; }
    }
}
