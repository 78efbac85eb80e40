/*
 * Returns the special-operation reason rows (id, restaurant, name, type, notes) as the first table
 * of an unfiltered query, through a lazily created shared instance.
 */
using System.Data;
using System.Data.SqlClient;
using MyDBUtility;
using MyModel;
namespace MyDAL
{
	/// <summary>
	/// 数据访问类:CmSpeOpReason
	/// </summary>
	public partial class CmSpeOpReason_DAL
	{
        public static CmSpeOpReason_DAL myCmSpeOpReason_DAL = null;
        public static CmSpeOpReason_DAL Instance()
        {

            if (myCmSpeOpReason_DAL == null)
            {
                myCmSpeOpReason_DAL = new CmSpeOpReason_DAL();
            }
            return myCmSpeOpReason_DAL;
        }

        #region 获取赠送菜品等优惠原因列表=========================
        public DataTable GetSpeOpReason()
        {
            // The query has no rest_id condition, so rows for every restaurant come back together.
            string sql = "select rea_id,rest_id,name,rea_type,notes from cm_spe_op_reason";
            DataSet ds = DbHelperMySQL.Query(sql);
            return ds.Tables[0];
        }
        #endregion
    }
}
