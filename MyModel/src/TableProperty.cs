/*
 * Custom attribute used two ways: on a class with the one-argument constructor to name a table, or
 * on a property with a column name and MySqlDbType, optionally marking the primary key.
 */
using System;
using MySql.Data.MySqlClient;

namespace MyModel
{
public class TableProperty : Attribute
{
        //自定义属性
        //表字段名称属性
        public string columnName { get; set; }
        public MySqlDbType columnDbType { get; set; }

        public string tableName { get; set; }

        /// <summary>
        /// This stays false unless the three-argument constructor sets it.
        /// </summary>
        public bool isPrimaryKey{get;set;}

        public TableProperty(string columnName, MySqlDbType columnDbType)
        {
            this.columnName = columnName;
            this.columnDbType = columnDbType;
        }

        public TableProperty(string  columnName, MySqlDbType  columnDbType, bool isPrimaryKey)
        {
            this.columnName = columnName;
            this.columnDbType = columnDbType;
            this.isPrimaryKey=isPrimaryKey;
        }

        public TableProperty(string tableName)
        {
            this.tableName = tableName;
        }
}
}
