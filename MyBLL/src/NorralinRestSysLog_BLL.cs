/*
 * Forwards restaurant system log models to a DAL object, and Add and Update return its boolean
 * result unchanged. Instance() lazily creates one shared object, but the public constructor also
 * lets callers build others.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyModel;

namespace MyBLL
{
    /// <summary>
    /// Business wrapper for restaurant system log entries, with one shared instance from
    /// Instance().
    /// </summary>
    public class NorralinRestSysLog_BLL
    {
        public static NorralinRestSysLog_BLL myNorralinRestSysLog_BLL = null;
        public static NorralinRestSysLog_BLL Instance()
        {
            if (myNorralinRestSysLog_BLL == null)
            {
                myNorralinRestSysLog_BLL = new NorralinRestSysLog_BLL();
            }
            return NorralinRestSysLog_BLL.myNorralinRestSysLog_BLL;
        }
        /// <summary>
        /// Each BLL object builds its own DAL object once, when it is constructed, and uses it for
        /// every Add and Update call.
        /// </summary>
        private readonly MyDAL.NorralinRestSysLog_DAL dal=new MyDAL.NorralinRestSysLog_DAL();
        public NorralinRestSysLog_BLL()
        {}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinRestSysLog model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinRestSysLog model)
        {

            return dal.Update(model);
        }
        #endregion  BasicMethod

    }
}
