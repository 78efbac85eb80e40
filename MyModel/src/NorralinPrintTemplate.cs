/*
 * Maps one row of the norralin_print_template table onto an object, with the class and each
 * property tied to a table or column name through TableProperty, and extends NorralinChain. The
 * Serializable attribute lets instances go through .NET runtime serialization. ptId is the only
 * property given a third TableProperty argument, true.
 */
using System;

namespace MyModel
{
    /// <summary>
    /// 打印模板
    /// </summary>
    [System.SerializableAttribute()]
    [TableProperty("norralin_print_template")]
    public class NorralinPrintTemplate : NorralinChain
    {
        /// <summary>
        /// 模板ID
        /// </summary>
        [TableProperty("pt_id", MySqlDbType.Varchar, true)]
        public string ptId
        {
            get;
            set;
        }
        /// <summary>
        /// 模板名称
        /// </summary>
        [TableProperty("template_name", MySqlDbType.Varchar)]
        public string templateName
        {
            get;
            set;
        }
        /// <summary>
        /// 模板类型(StandardA4Print,StandardA4PrintRF1,StandardA4PrintRF2,StandardA4PrintQc,StandardPrintTc-80,Kitchen80A)
        /// </summary>
        [TableProperty("template_type", MySqlDbType.Varchar)]
        public string templateType
        {
            // The setter accepts any string, so nothing here limits the value to the listed
            // template types.
            get;
            set;
        }
        /// <summary>
        /// 模板打印样式内容(DevExpressReeportJson)
        /// </summary>
        [TableProperty("spec", MySqlDbType.Varchar)]
        public string spec
        {
            // Holds the whole layout as text and, like every column here, is declared Varchar.
            get;
            set;
        }
        /// <summary>
        /// user_name
        /// </summary>
        [TableProperty("user_name", MySqlDbType.Varchar)]
        public string userName
        {
            get;
            set;
        }
    }
}
