/*
 * Holds one printer's settings as a record that TableProperty attributes map to the
 * norralin_printer_setting table, one attribute per column. printer_id is the only column whose
 * attribute carries a third argument, true. templateSettingList has no attribute, so it maps to no
 * column. Several flags are bool properties although their attributes name Varchar columns. The
 * nested enums give names to codes that are stored in plain int or string properties: Type holds 1
 * to 3, while template and noDrivePortType are strings. Values therefore have to be cast or parsed
 * to reach the enum members.
 */
using System;
using System.Collections;

namespace MyModel
{
    /// <summary>
    /// norralin_printer_setting:打印机设置
    /// </summary>
    [Serializable]
    [TableProperty("norralin_printer_setting")]
    public class NorralinPrinterSetting : NorralinChain
    {
        /// <summary>
        /// 打印机ID
        /// </summary>
        [TableProperty("printer_id", MySqlDbType.Varchar, true)]
        public string printerId { get; set; }
        /// <summary>
        /// 打印机名称
        /// </summary>
        [TableProperty("name", MySqlDbType.Varchar)]
        public string Name { get; set; }
        /// <summary>
        /// 系统打印机名称
        /// </summary>
        [TableProperty("sys_name", MySqlDbType.Varchar)]
        public string sysName { get; set; }
        /// <summary>
        /// 类型 1收银 2后厨 3标签
        /// </summary>
        [TableProperty("type", MySqlDbType.Int)]
        public int Type { get; set; }
        /// <summary>
        /// 状态 1启用
        /// </summary>
        [TableProperty("status", MySqlDbType.Varchar)]
        public string status { get; set; }
        /// <summary>
        /// 模板ID
        /// </summary>
        [TableProperty("pt_id", MySqlDbType.Varchar)]
        public string ptId { get; set; }
        /// <summary>
        /// 出品线ID
        /// </summary>
        [TableProperty("ppl_id", MySqlDbType.Varchar)]
        public string pplId { get; set; }
        /// <summary>
        /// 是否使用钱箱
        /// </summary>
        [TableProperty("is_use_drawer", MySqlDbType.Int)]
        public int isUseDrawer { get; set; }
        /// <summary>
        /// 纸张模板
        /// </summary>
        [TableProperty("template", MySqlDbType.Varchar)]
        public string template { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [TableProperty("title", MySqlDbType.Varchar)]
        public string title { get; set; }
        /// <summary>
        /// 脚注
        /// </summary>
        [TableProperty("footnote", MySqlDbType.Varchar)]
        public string footnote { get; set; }
        /// <summary>
        /// 头部图片
        /// </summary>
        [TableProperty("header_image_url", MySqlDbType.Varchar)]
        public string headerImageUrl { get; set; }
        /// <summary>
        /// 底部图片
        /// </summary>
        [TableProperty("foot_image_url", MySqlDbType.Varchar)]
        public string footImageUrl { get; set; }
        /// <summary>
        /// 是否驱动打印
        /// </summary>
        [TableProperty("is_driver", MySqlDbType.Varchar)]
        public bool isDriver { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        [TableProperty("printer_ip", MySqlDbType.Varchar)]
        public string printerIp { get; set; }
        /// <summary>
        /// 波特率
        /// </summary>
        [TableProperty("baud_rate", MySqlDbType.Varchar)]
        public string baudRate { get; set; }
        /// <summary>
        /// 端口名
        /// </summary>
        [TableProperty("no_drive_port_name", MySqlDbType.Varchar)]
        public string noDrivePortName { get; set; }
        /// <summary>
        /// 端口类型
        /// </summary>
        [TableProperty("no_drive_port_type", MySqlDbType.Varchar)]
        public string noDrivePortType { get; set; }
        /// <summary>
        /// 是否打印客户联
        /// </summary>
        [TableProperty("is_print_customer", MySqlDbType.Varchar)]
        public bool isPrintCustomer { get; set; }
        /// <summary>
        /// 是否打印门店联
        /// </summary>
        [TableProperty("is_print_rest", MySqlDbType.Varchar)]
        public bool isPrintRest { get; set; }
        /// <summary>
        /// 是否打印门店系统单
        /// </summary>
        [TableProperty("is_print_store_system", MySqlDbType.Varchar)]
        public string isPrintStoreSystem { get; set; }
        /// <summary>
        /// 是否打印外卖单
        /// </summary>
        [TableProperty("is_print_takeout_system", MySqlDbType.Varchar)]
        public string isPrintTakeoutSystem { get; set; }
        /// <summary>
        /// 是否打印微信堂食自提单
        /// </summary>
        [TableProperty("is_print_wx_eat_or_since", MySqlDbType.Varchar)]
        public string isPrintWxEatOrSince { get; set; }
        /// <summary>
        /// 是否打印微信外卖单
        /// </summary>
        [TableProperty("is_print_wx_takeout", MySqlDbType.Varchar)]
        public string isPrintWxTakeout { get; set; }
        /// <summary>
        /// 标签堂食
        /// </summary>
        [TableProperty("label_is_print_eat", MySqlDbType.Varchar)]
        public string labelIsPrintEat { get; set; }
        /// <summary>
        /// 标签打包
        /// </summary>
        [TableProperty("label_is_print_pack", MySqlDbType.Varchar)]
        public string labelIsPrintPack { get; set; }
        /// <summary>
        /// 标签外送
        /// </summary>
        [TableProperty("label_is_print_delivery", MySqlDbType.Varchar)]
        public string labelIsPrintDelivery { get; set; }
        /// <summary>
        /// 标签堂食类型
        /// </summary>
        [TableProperty("label_print_eat_type", MySqlDbType.Varchar)]
        public string labelPrintEatType { get; set; }
        /// <summary>
        /// 标签打包类型
        /// </summary>
        [TableProperty("label_print_pack_type", MySqlDbType.Varchar)]
        public string labelPrintPackType { get; set; }
        /// <summary>
        /// 标签外送类型
        /// </summary>
        [TableProperty("label_print_delivery_type", MySqlDbType.Varchar)]
        public string labelPrintDeliveryType { get; set; }
        /// <summary>
        /// 打印方式
        /// </summary>
        [TableProperty("print_mode", MySqlDbType.Varchar)]
        public string printMode { get; set; }
        /// <summary>
        /// 是否一菜一单
        /// </summary>
        [TableProperty("single_dish", MySqlDbType.Varchar)]
        public bool singleDish { get; set; }
        /// <summary>
        /// 出品分类
        /// </summary>
        [TableProperty("dishe_category", MySqlDbType.Varchar)]
        public string disheCategory { get; set; }
        /// <summary>
        /// 模板设置
        /// </summary>
        public Hashtable templateSettingList { get; set; }

        /// <summary>
        /// 纸张模板
        /// </summary>
        public enum PrinterTemplate
        {
            /// <summary>
            /// Numbering starts at 0 here, unlike PrinterType and NoDrivePortType. So
            /// default(PrinterTemplate) is klp80, and an unset value reads as the 80 template.
            /// </summary>
            klp80 = 0,
            /// <summary>
            /// The two names differ in letter case. Enum.Parse without ignoreCase must match each
            /// spelling exactly, so "KLP80" fails while "kLP58" succeeds.
            /// </summary>
            kLP58 = 1
        }

        /// <summary>
        /// 打印机类型
        /// </summary>
        public enum PrinterType
        {
            /// <summary>
            /// The values equal the codes kept in Type: 1 is cashier, 2 is kitchen and 3 is label.
            /// Type defaults to 0 when it is never set, and 0 matches no member.
            /// </summary>
            收银打印 = 1,
            后厨打印 = 2,
            /// <summary>
            /// (PrinterType)Type never throws. A stored 4 casts to an undefined value, and
            /// Enum.IsDefined returns false for it.
            /// </summary>
            标签打印 = 3
        }

        /// <summary>
        /// 非驱动打印端口类型
        /// </summary>
        public enum NoDrivePortType
        {
            /// <summary>
            /// Starts at 1, so default(NoDrivePortType), which is 0, is not a defined member. The
            /// noDrivePortType property is a string, so "1" or "COM" both parse to this member
            /// through Enum.Parse.
            /// </summary>
            COM = 1,
            IP = 2
        }
    }
}
