/*
 * Stores and queries cash float records in norralin_spare_cash, where is_close_shop 0 marks a
 * record whose shop session has not been closed. IsOpenOnline checks a time window for such open
 * records, and IscloseshopUpdate closes all of them at once. Add, Update, GetModel and the list
 * methods read and write single rows. Single-row lookups bind spare_id as a parameter, but the
 * list and count methods put the caller's WHERE text straight into the SQL, so that text must
 * already be valid and escaped.
 */
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System;
using Tormetec;
using MyDBUtility;
using MySql.Data.MySqlClient;
using MySqlDbType = MySql.Data.MySqlClient.MySqlDbType;
using MyModel;
using MyCommon;
namespace MyDAL
{
    /// 现金备用金表数据访问类 	
    public class NorralinSpareCash_DAL
    {
        public NorralinSpareCash_DAL()
        { }

        #region  BasicMethod
        /*开启闭店时是否已经存在开启店的信息*/
        public bool IsOpenOnline(string startDateTime, string endDateTime)
        {
            // Counts records not yet closed whose create_time is at or after startDateTime and
            // before endDateTime. If DbHelperMySQL.Exists reports any, the method returns false;
            // if none, it returns true. So true means no open record lies in the window.
            string sql = string.Format("select count(spare_id) from norralin_spare_cash where is_close_shop=0 and  create_time>='{0}' and create_time<'{1}' ", MySql.Data.MySqlClient.MySqlHelper.EscapeString(startDateTime ?? ""), MySql.Data.MySqlClient.MySqlHelper.EscapeString(endDateTime ?? ""));// 2015-11-08 14:44:44
            //判断开启是否存在
            if (DbHelperMySQL.Exists(sql))
            {
                return false;
            }
            return true;
        }

        /// 是否存在该记录
        public bool Exists(string spare_id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from norralin_spare_cash");
            strSql.Append(" where spare_id=@spare_id ");
            // spare_id is bound as a VarChar parameter of size 36 instead of being put into the
            // SQL text.
            MySqlParameter[] parameters = {
					new MySqlParameter("@spare_id",  MySqlDbType.VarChar,36)			};
            parameters[0].Value = spare_id;
            return DbHelperMySQL.Exists(strSql.ToString(), parameters);
        }
        /// 增加一条数据
        public bool Add(MyModel.NorralinSpareCash model)
        {
            // The model builds its own insert SQL. Returns true only when at least one row was
            // inserted; exceptions from the helper are not caught here.
            String sql = model.GetInsertSql(model);
            int rows = DbHelperMySQL.ExecuteSql(sql);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// 更新一条数据
        public bool Update(MyModel.NorralinSpareCash model)
        {
            // Same pattern with the model's update SQL. Returns false when no row was affected,
            // for example when the key matches nothing.
            String sql = model.GetUpdateSql(model);
            int rows = DbHelperMySQL.ExecuteSql(sql);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Marks every open record as closed and sets update_by to the escaped updateby. The
        /// affected count is ignored, so closing with no open records still returns true; only an
        /// exception gives false, after it is logged.
        /// </summary>
        public bool IscloseshopUpdate(string updateby)
        {
            try
            {
                /*插入的时候 把其他所有的is_close_shop的值都变为1*/
                string sql = string.Format(" update norralin_spare_cash set is_close_shop='1' , update_by='{0}'  where  is_close_shop='0' ", MySql.Data.MySqlClient.MySqlHelper.EscapeString(updateby ?? ""));
                DbHelperMySQL.ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                Log.BugInfo("闭店操作更新数据库失败!", ex.ToString(), "");
                return false;
            }
            return true;
        }

        /// 得到一个对象实体
        public MyModel.NorralinSpareCash GetModel(string spare_id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select spare_id,rest_id,chain_id,device_no,spare_price,user_id,login_username,name,is_close_shop,create_time,create_by,update_time,update_by,version,delete_flag from norralin_spare_cash ");
            strSql.Append(" where spare_id=@spare_id ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@spare_id", MySqlDbType.VarChar,36)			};
            parameters[0].Value = spare_id;

            MyModel.NorralinSpareCash model = new MyModel.NorralinSpareCash();
            // Returns the first matching row mapped through DataRowToModel, or null when spare_id
            // is not found.
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// 得到一个对象实体
        public MyModel.NorralinSpareCash DataRowToModel(DataRow row)
        {
            // Each field is copied only when the column value is not null, and numeric and time
            // fields also skip empty strings. A DBNull column is not null in C#, and its ToString
            // gives an empty string. Text fields then become empty, while the empty-string check
            // keeps decimal.Parse and int.Parse away from it. deleteFlag is always set to 0 rather
            // than read from the row.
            MyModel.NorralinSpareCash model = new MyModel.NorralinSpareCash();
            if (row != null)
            {
                if (row["spare_id"] != null)
                {
                    model.spareId = row["spare_id"].ToString();
                }
                if (row["rest_id"] != null && row["rest_id"].ToString() != "")
                {
                    model.restId = row["rest_id"].ToString();
                }
                if (row["chain_id"] != null && row["chain_id"].ToString() != "")
                {
                    model.chainId = row["chain_id"].ToString();
                }
                if (row["device_no"] != null)
                {
                    model.deviceNo = row["device_no"].ToString();
                }
                if (row["spare_price"] != null && row["spare_price"].ToString() != "")
                {
                    model.sparePrice = decimal.Parse(row["spare_price"].ToString());
                }
                if (row["user_id"] != null)
                {
                    model.userId = row["user_id"].ToString();
                }
                if (row["login_username"] != null)
                {
                    model.loginUserName = row["login_username"].ToString();
                }
                if (row["name"] != null)
                {
                    model.name = row["name"].ToString();
                }
                if (row["is_close_shop"] != null && row["is_close_shop"].ToString() != "")
                {
                    model.isCloseShop = int.Parse(row["is_close_shop"].ToString());
                }
                if (row["create_time"] != null && row["create_time"].ToString() != "")
                {
                    model.createTime = row["create_time"].ToString();
                }
                if (row["create_by"] != null)
                {
                    model.createBy = row["create_by"].ToString();
                }
                if (row["update_time"] != null && row["update_time"].ToString() != "")
                {
                    model.updateTime = row["update_time"].ToString();
                }
                if (row["update_by"] != null)
                {
                    model.updateBy = row["update_by"].ToString();
                }
                if (row["version"] != null && row["version"].ToString() != "")
                {
                    model.version = int.Parse(row["version"].ToString());
                }
                model.deleteFlag = 0;
            }
            return model;
        }

        /// 获得数据列表
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select spare_id,rest_id,chain_id,device_no,spare_price,user_id,login_username,name,is_close_shop,create_time,create_by,update_time,update_by,version,delete_flag ");
            strSql.Append(" FROM norralin_spare_cash ");
            // An empty or whitespace-only strWhere returns every row. Otherwise the text is
            // appended after WHERE unchanged.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }

        public DataSet GetcashList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  spare_price ");
            strSql.Append(" FROM norralin_spare_cash ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Newest create_time first and only one row, so the result holds the most recent
            // matching spare_price.
            strSql.Append(" ORDER BY create_time DESC   LIMIT 1  ");
            return DbHelperMySQL.Query(strSql.ToString());
        }
        /// 获取记录总数
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM norralin_spare_cash ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar gives 0, and any other value goes through Convert.ToInt32.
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

        /// 分页获取数据列表
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            // Numbers the rows with ROW_NUMBER over the given order, or spare_id descending when
            // orderby is blank. It keeps rows whose number lies between startIndex and endIndex
            // inclusive, so 11 and 20 return the second page of ten. orderby gets the prefix T.,
            // so it must start with a column of the table.
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.spare_id desc");
            }
            strSql.Append(")AS Row, T.*  from norralin_spare_cash T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
