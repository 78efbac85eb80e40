/*
 * Fetches the second-screen pictures for a restaurant, device and chain by handing the three
 * identifiers unchanged to CmRestSecondScreenPic_DAL and returning its list. Callers share one
 * object through Instance(), which creates it while the static field is null.
 */
using System.Collections.Generic;
using MyDAL;
using MyModel;
namespace MyBLL
{
	/// <summary>
	/// CmRestSecondScreenPic_BLL 的摘要说明。
	/// </summary>
    public class CmRestSecondScreenPic_BLL
	{
		
     
        public CmRestSecondScreenPic_BLL()
        { }
        #region 基本方法

        /// <summary>
        /// 实例
        /// </summary>
        public static CmRestSecondScreenPic_BLL myCmRestSecondScreenPic_BLL = null;
        /// <summary>
        /// 实例
        /// </summary>
        /// <returns>实例</returns>
        public static CmRestSecondScreenPic_BLL Instance()
        {
            // Created on the first call; later calls return the stored object.
            if (myCmRestSecondScreenPic_BLL == null)
            {
                myCmRestSecondScreenPic_BLL = new CmRestSecondScreenPic_BLL();
            }
            return myCmRestSecondScreenPic_BLL;
        }
        /// <summary>
        /// 获取第二屏图片
        /// </summary>
        /// <param name="rest_Id"></param>
        /// <returns></returns>
        public List<MyModel.CmRestSecondScreenPic> GetSecondScreenPic(string rest_Id, string device_no, string chain_id)
        {
            return CmRestSecondScreenPic_DAL.Instance().GetSecondScreenPic(rest_Id,device_no, chain_id);
        }

        #endregion  
    }
}
