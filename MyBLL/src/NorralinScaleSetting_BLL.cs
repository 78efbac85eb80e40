/*
 * Reads and writes scale and customer display settings. Reads go through the data layer's Instance
 * singleton using chain, store and device ids. Add and Update instead use a private data-layer
 * object created with this BLL object. Reads and writes therefore go through different data-layer
 * objects.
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
	public class NorralinScaleSetting_BLL
	{
        public static NorralinScaleSetting_BLL myNorralinScaleSetting_BLL = null;
        public static NorralinScaleSetting_BLL Instance()
        {
            if (myNorralinScaleSetting_BLL == null)
            {
                myNorralinScaleSetting_BLL = new NorralinScaleSetting_BLL();
            }
            return NorralinScaleSetting_BLL.myNorralinScaleSetting_BLL;
        }
		private readonly MyDAL.NorralinScaleSetting_DAL dal=new MyDAL.NorralinScaleSetting_DAL();
		public NorralinScaleSetting_BLL()
		{}
        /// <summary>
        /// 获取电子秤数据模型
        /// </summary>
        public MyModel.NorralinScaleSetting GetModel(string chain_id, string rest_id, string device_no)
        {
            
            // The scale lookup here and the customer display lookup below return the same setting
            // type; the data layer decides which record each one fetches.
            return MyDAL.NorralinScaleSetting_DAL.Instance().GetModel(chain_id, rest_id, device_no);
        }
        /// <summary>
        /// 获取客显数据模型
        /// </summary>
        public MyModel.NorralinScaleSetting GetCustomerDisplayModel(string chain_id, string rest_id, string device_no)
        {
            return MyDAL.NorralinScaleSetting_DAL.Instance().GetCustomerDisplayModel(chain_id, rest_id, device_no);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MyModel.NorralinScaleSetting model)
		{
			// The model is passed on unchanged, without the backslash escaping that the printer
			// settings get.
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MyModel.NorralinScaleSetting model)
		{
			return dal.Update(model);
		}
	}
}
