/*
 * Names the database column types that TableProperty attributes assign to entity properties.
 */
namespace MyModel
{
    /// <summary>
    /// 实体类字段的数据库类型（TableProperty 使用）
    /// </summary>
    public enum MySqlDbType
    {
        Varchar,
        Int,
        Float,
        Decimal,
        Date,
        DateTime
    }
}
