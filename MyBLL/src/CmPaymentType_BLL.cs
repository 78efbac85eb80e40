/*
 * Forwards payment type queries to the data-layer singleton. One method returns the general
 * payment list and the other the recharge list.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyModel;
using System.Collections;

namespace MyBLL
{
    public class CmPaymentType_BLL
    {
        public static CmPaymentType_BLL myCmPaymentType_BLL = null;
        public static CmPaymentType_BLL Instance()
        {
            if (myCmPaymentType_BLL == null)
            {
                myCmPaymentType_BLL = new CmPaymentType_BLL();
            }
            return CmPaymentType_BLL.myCmPaymentType_BLL;
        }

        /// <summary>
        /// 支付方式列表
        /// </summary>
        public List<MyModel.CmPaymentType> GetPaymentTypeList(ref Hashtable hsAllPaymentType)
        {
            // hsAllPaymentType is passed by reference, so the data layer can fill or replace the
            // caller's hashtable while also returning the list.
            return MyDAL.CmPaymentType_DAL.Instance().GetPaymentTypeList(ref hsAllPaymentType);
        }
        /// <summary>
        ///充值支付方式列表
        /// </summary>
        public List<MyModel.CmPaymentType> GetPaymentTypeRechargeList()
        {
            return MyDAL.CmPaymentType_DAL.Instance().GetPaymentTypeRechargeList();
        }
    }

}
