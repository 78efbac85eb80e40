/*
 * Maps the delivery information table to NorralinBillDelivery objects and back. Writes run the SQL
 * produced by the model's own GetInsertSql and GetUpdateSql. Reads either return raw DataSets
 * built from a caller-supplied where clause, or, through GetModel, look up one bill's row and pass
 * it to DataRowToModel. Callers create instances with the constructor rather than through a shared
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using MyDBUtility;
using MyModel;

namespace MyDAL
{
    /// <summary>
    /// 数据访问类:外送信息表
    /// </summary>
    public class NorralinBillDelivery_DAL
    {
        public NorralinBillDelivery_DAL() { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinBillDelivery model)
        {
            int rows = DbHelperMySQL.ExecuteSql(model.GetInsertSql(model));
            return rows > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinBillDelivery model)
        {
            int rows = DbHelperMySQL.ExecuteSql(model.GetUpdateSql(model));
            // False means the statement affected no rows, for example when it matched no record.
            return rows > 0;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM norralin_bill_delivery ");
            // strWhere must not be null, because Trim is called on it. It is appended verbatim
            // after WHERE, so it must be a complete condition. A blank or whitespace-only string
            // returns the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM norralin_bill_delivery ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is treated as a count of 0.
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with the alias T, so it must name a column of this table,
            // optionally followed by a direction. When it is blank, rows are ordered by
            // delivery_id descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.delivery_id desc");
            }
            strSql.Append(")AS Row, T.*  from norralin_bill_delivery T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and both bounds are inclusive, so page 2 with 20 rows per
            // page is startIndex 21 and endIndex 40.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据账单ID得到外送信息（没有时返回null）
        /// </summary>
        public MyModel.NorralinBillDelivery GetModel(string billId)
        {
            // If several rows share the bill_id, only the first row returned is used.
            DataSet ds = DbHelperMySQL.Query("select * from norralin_bill_delivery where bill_id=@billId", new MySqlParameter("@billId", billId));
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinBillDelivery DataRowToModel(DataRow row)
        {
            MyModel.NorralinBillDelivery model = new MyModel.NorralinBillDelivery();
            // A null row yields an empty model rather than null.
            if (row != null)
            {
                model.deliveryId = row["delivery_id"].ToString();
                model.billId = row["bill_id"].ToString();
                model.billNo = row["bill_no"].ToString();
                model.contactPerson = row["contact_person"].ToString();
                model.contactTel = row["contact_tel"].ToString();
                int mealWay = 0;
                // Integer columns fall back to 0 when they are null or not a valid integer. Text
                // columns become empty strings when null.
                int.TryParse(row["meal_way"].ToString(), out mealWay);
                model.mealWay = mealWay;
                model.deliveryAddress = row["delivery_address"].ToString();
                model.deliveryRemark = row["delivery_remark"].ToString();
                model.deliveryTime = row["delivery_time"].ToString();
                model.cptName = row["cpt_name"].ToString();
                model.chainId = row["chain_id"].ToString();
                model.restId = row["rest_id"].ToString();
                model.deviceNo = row["device_no"].ToString();
                model.createTime = row["create_time"].ToString();
                model.createBy = row["create_by"].ToString();
                model.updateTime = row["update_time"].ToString();
                model.updateBy = row["update_by"].ToString();
                int version = 0;
                // version and delete_flag are parsed the same way, so a missing delete flag reads
                // as 0.
                int.TryParse(row["version"].ToString(), out version);
                model.version = version;
                int deleteFlag = 0;
                int.TryParse(row["delete_flag"].ToString(), out deleteFlag);
                model.deleteFlag = deleteFlag;
            }
            return model;
        }
    }
}
