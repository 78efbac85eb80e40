/*
 * Returns the dish remark class list exactly as the data-layer singleton produces it. No filtering
 * or caching happens in this layer.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyModel;

namespace MyBLL
{
    public class CmDishRemarkClass_BLL
    {
        public static CmDishRemarkClass_BLL myCmDishRemarkClass_BLL = null;
        /// <summary>
        /// Creates the shared instance on the first call, and every later call returns that same
        /// object.
        /// </summary>
        public static CmDishRemarkClass_BLL Instance()
        {
            if (myCmDishRemarkClass_BLL == null)
            {
                myCmDishRemarkClass_BLL = new CmDishRemarkClass_BLL();
            }
            return CmDishRemarkClass_BLL.myCmDishRemarkClass_BLL;
        }

        #region  BasicMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MyModel.CmDishRemarkClass> GetCmDishRemarkClassList()
        {
            return MyDAL.CmDishRemarkClass_DAL.Instance().GetCmDishRemarkClassList();
        }

        #endregion  BasicMethod
    }
}
