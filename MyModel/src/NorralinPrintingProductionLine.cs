using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// norralin_printing_production_line:出品线
    /// </summary>
    [Serializable]
    [TableProperty("norralin_printing_production_line")]
    public class NorralinPrintingProductionLine : NorralinChain
    {
        /// <summary>
        /// 出品线ID
        /// </summary>
        [TableProperty("ppl_id", MySqlDbType.Varchar, true)]
        public string pplId { get; set; }
        /// <summary>
        /// 出品线名称
        /// </summary>
        [TableProperty("ppl_name", MySqlDbType.Varchar)]
        public string pplName { get; set; }
        /// <summary>
        /// 状态 1启用
        /// </summary>
        [TableProperty("ppl_status", MySqlDbType.Varchar)]
        public string pplStatus { get; set; }
        /// <summary>
        /// 后厨打印机
        /// </summary>
        public List<NorralinPrinterSetting> kitchenPrinterList { get; set; }
    }
}
