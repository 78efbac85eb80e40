/*
 * Hands a bill-cancel model to the data-layer singleton for saving and returns its success flag
 * unchanged.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyModel;
using MyDAL;

namespace MyBLL
{
    public class NorralinBillCancel_BLL
    {
        public static NorralinBillCancel_BLL myNorralinBillCancel_BLL = null;
        /// <summary>
        /// Creates the shared instance on the first call and returns it on every later call.
        /// </summary>
        public static NorralinBillCancel_BLL Instance()
        {
            if (myNorralinBillCancel_BLL == null)
            {
                myNorralinBillCancel_BLL = new NorralinBillCancel_BLL();
            }
            return NorralinBillCancel_BLL.myNorralinBillCancel_BLL;
        }

        #region  ExtensionMethod
        /// <summary>
        /// 保存账单数据：保存较大账单数据时使用
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SaveData(MyModel.NorralinBillCancel model)
        {
            // The model is not validated here; it reaches the data layer exactly as received.
            return NorralinBillCancel_DAL.Instance().SaveData(model);
        }
        #endregion
    }
}
