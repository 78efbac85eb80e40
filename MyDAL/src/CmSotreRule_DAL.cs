/*
 * Fetches a restaurant's recharge rules and its chain's coupon relations in one round trip,
 * sending two semicolon-separated queries in a single Query call.
 */
using System.Text;
using System.Data; using MyModel; using MyDBUtility; using System.Data.SqlClient;
using MySql.Data.MySqlClient;
namespace MyDAL
{
    /// <summary>
    /// 数据访问类:CmSotreRule_DAL
    /// </summary>
    public partial class CmSotreRule_DAL
    {
        public static CmSotreRule_DAL myCmSotreRule_DAL = null;
        public static CmSotreRule_DAL Instance()
        {

            if (myCmSotreRule_DAL == null)
            {
                myCmSotreRule_DAL = new CmSotreRule_DAL();
            }
            return myCmSotreRule_DAL;
        }
        /// <summary>
        /// 充值配置
        /// </summary>
        /// <param name="restId"></param>
        /// <param name="chainId"></param>
        /// <returns></returns>
        public DataSet GetSotreRule(string restId,string chainId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from cm_store_rule where rest_id='" + MySqlHelper.EscapeString(restId + "") + "'order by recharge_money; ");
            strSql.Append("select * from cm_sr_coupon_relation where chain_id='" + MySqlHelper.EscapeString(chainId + "") + "' order by srule_id ;");
            // Each statement fills its own table. Table 0 holds cm_store_rule rows for restId,
            // sorted by recharge_money ascending. Table 1 holds cm_sr_coupon_relation rows for
            // chainId, sorted by srule_id.
            return DbHelperMySQL.Query(strSql.ToString());
        }
    }
}
