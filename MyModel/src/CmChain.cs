/*
 * Builds MySQL insert, update and select statements for entity classes through reflection. A
 * subclass names its table with a class-level TableProperty and maps each column with a
 * property-level TableProperty that gives the column name, database type and primary-key flag.
 * GetColumns picks the mapped properties, GetSqlValue turns each value into a SQL literal, and the
 * public builders join these with the table name from GetTableName. The builders read the model
 * argument, not this, so any instance can build SQL for any model. restId is mapped here and
 * inherited by every subclass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace MyModel
{
    /// <summary>
    /// 实体基类：按 TableProperty 特性生成增、改、查 SQL
    /// </summary>
    [Serializable]
    public class CmChain
    {
        public CmChain() { }

        private string _restId;
        /// <summary>
        /// 门店ID
        /// </summary>
        [TableProperty("rest_id", MySqlDbType.Varchar)]
        public string restId
        {
            set { _restId = value; }
            get { return _restId; }
        }

        /// <summary>
        /// 取实体对应的表名
        /// </summary>
        protected static string GetTableName(object model)
        {
            // The model's class or one of its bases must carry TableProperty; the inherit flag
            // lets a subclass use a parent's attribute.
            TableProperty table = (TableProperty)Attribute.GetCustomAttribute(model.GetType(), typeof(TableProperty), true);
            return table.tableName;
        }

        /// <summary>
        /// 取实体（含父类）中带字段特性的属性，同名字段只取一次
        /// </summary>
        protected static List<KeyValuePair<TableProperty, PropertyInfo>> GetColumns(object model)
        {
            List<KeyValuePair<TableProperty, PropertyInfo>> columns = new List<KeyValuePair<TableProperty, PropertyInfo>>();
            // Tracks column names already taken, so when two properties map the same column only
            // the first one enumerated is kept.
            List<string> names = new List<string>();
            foreach (PropertyInfo property in model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                TableProperty column = (TableProperty)Attribute.GetCustomAttribute(property, typeof(TableProperty), true);
                // Skips properties with no attribute, an empty column name or no getter.
                if (column == null || string.IsNullOrEmpty(column.columnName) || !property.CanRead || names.Contains(column.columnName))
                {
                    continue;
                }
                names.Add(column.columnName);
                columns.Add(new KeyValuePair<TableProperty, PropertyInfo>(column, property));
            }
            return columns;
        }

        /// <summary>
        /// 字段值转成 SQL 文本：null 为 NULL，bool 为 '1'/'0'，数值不随区域格式，
        /// 日期和数值字段的空字符串为 NULL
        /// </summary>
        protected static string GetSqlValue(TableProperty column, object value)
        {
            if (value == null)
            {
                return "NULL";
            }
            // DateTime is tested before IFormattable so that it keeps this fixed layout instead of
            // the default invariant format.
            if (value is bool)
            {
                return (bool)value ? "'1'" : "'0'";
            }
            if (value is DateTime)
            {
                return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            if (value is IFormattable)
            {
                // Numbers are quoted and culture-independent, e.g. 12.5m becomes '12.5' even where
                // the local decimal separator is a comma.
                return "'" + ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture) + "'";
            }
            string text = value.ToString();
            // An empty string in a non-Varchar column, such as createTime "" on a DateTime column
            // or showSeq "" on an Int column, becomes NULL; in a Varchar column it stays ''.
            if (text == "" && column.columnDbType != MySqlDbType.Varchar)
            {
                return "NULL";
            }
            // Quotes are doubled, so O'Brien becomes 'O''Brien'.
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// 生成插入语句
        /// </summary>
        public string GetInsertSql(object model)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (KeyValuePair<TableProperty, PropertyInfo> column in GetColumns(model))
            {
                if (names.Length > 0)
                {
                    names.Append(",");
                    values.Append(",");
                }
                names.Append("`" + column.Key.columnName + "`");
                values.Append(GetSqlValue(column.Key, column.Value.GetValue(model, null)));
            }
            return "insert into " + GetTableName(model) + "(" + names + ") values(" + values + ")";
        }

        /// <summary>
        /// 生成按主键更新的语句
        /// </summary>
        public string GetUpdateSql(object model)
        {
            StringBuilder sets = new StringBuilder();
            StringBuilder where = new StringBuilder();
            foreach (KeyValuePair<TableProperty, PropertyInfo> column in GetColumns(model))
            {
                // Primary-key columns form the where clause joined by "and"; all others form the
                // set list. For CmChainUser this gives where `user_id`=..., with `rest_id` in the
                // set list.
                string item = "`" + column.Key.columnName + "`=" + GetSqlValue(column.Key, column.Value.GetValue(model, null));
                if (column.Key.isPrimaryKey)
                {
                    where.Append(where.Length > 0 ? " and " : "").Append(item);
                }
                else
                {
                    sets.Append(sets.Length > 0 ? "," : "").Append(item);
                }
            }
            return "update " + GetTableName(model) + " set " + sets + " where " + where;
        }

        /// <summary>
        /// 生成查询语句（调用方再拼接条件）
        /// </summary>
        public string GetSelectSql(object model)
        {
            // Uses only the table name; property values are not read.
            return "select * from " + GetTableName(model);
        }
    }
}
