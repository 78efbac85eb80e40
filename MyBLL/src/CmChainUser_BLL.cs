/*
 * Looks up, adds and deletes a chain's users by handing each call to the data-layer singleton. The
 * login lookup returns its result unchanged, and add and delete turn the integer result into a
 * bool.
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
	public class CmChainUser_BLL
	{
        /// <summary>
        /// Stays null until the first call to Instance and is reused from then on. Because the
        /// field is public, assigning to it replaces the shared instance.
        /// </summary>
        public static CmChainUser_BLL myCmChainUser_BLL = null;

        public static CmChainUser_BLL Instance()
        {
            if (myCmChainUser_BLL == null)
            {
                myCmChainUser_BLL = new CmChainUser_BLL();
            }
            return CmChainUser_BLL.myCmChainUser_BLL;
        }

		/// <summary>
        ///  获取登录用户信息
		/// </summary>
        public MyModel.CmChainUser GetChainUser(string loginUsername, string loginPassword)
		{
            return MyDAL.CmChainUser_DAL.Instance().GetChainUser(loginUsername, loginPassword);
		}
        /// <summary>
        /// 新增某个企业下用户
        /// </summary>
        public bool IsAddCmRest(MyModel.CmChainUser cmChainUser)
        {
            // Only a result of exactly -1 becomes false; any other value, including 0, becomes
            // true.
            return MyDAL.CmChainUser_DAL.Instance().AddCmChainUser(cmChainUser) == -1 ? false : true;
        }
        /// <summary>
        /// 删除某个企业下用户
        /// </summary>
        public bool DeleteChainUser(string loginUsername, string chainId)
        {
            return MyDAL.CmChainUser_DAL.Instance().DeleteChainUser(loginUsername, chainId) == -1 ? false : true;
        }
	}
}
