/*
 * Gives the business layer access to dish remarks through a lazily created shared instance. Both
 * queries forward to the data layer's shared instance. One returns the full remark list after
 * first running the per-dish remark load, and the other returns the remarks for a single dish ID.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 餐牌备注业务层。
    /// </summary>
    public class CmDishRemark_BLL
    {
        public static CmDishRemark_BLL myCmDishRemark_BLL = null;
        public static CmDishRemark_BLL Instance()
        {
            if (myCmDishRemark_BLL == null)
            {
                myCmDishRemark_BLL = new CmDishRemark_BLL();
            }
            return myCmDishRemark_BLL;
        }

        /// <summary>
        /// 获取菜品备注列表
        /// </summary>
        /// <returns></returns>
        public List<CmDishRemark> GetDishRemarkList()
        {
            // Runs before the list query, so the per-dish load happens first in every call.
            CmDishRemark_DAL.Instance().GetIndividualDishRemark();
            List<CmDishRemark> list = CmDishRemark_DAL.Instance().GetDishRemarkList();            
            return list;
        }

        /// <summary>
        /// 根据菜品ID获取单个菜品的备注信息
        /// </summary>
        public List<CmDishRemark> GetIndividualDishRemarkList(string dishId)
        {
            // The dish ID goes to the data layer unchanged, with no validation here.
            return CmDishRemark_DAL.Instance().GetIndividualDishRemarkList(dishId);
        }
    }
}
