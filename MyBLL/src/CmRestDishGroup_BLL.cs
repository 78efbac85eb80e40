/*
 * Gives the business layer access to store dish groups. A lazily created shared instance forwards
 * to the data layer's shared instance and returns its group list unchanged. No exceptions are
 * caught here, so data-layer errors reach the caller.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 门店菜品分组业务层。
    /// </summary>
    public class CmRestDishGroup_BLL
    {
        public static CmRestDishGroup_BLL myCmRestDishGroup_BLL = null;
        public static CmRestDishGroup_BLL Instance()
        {
            if (myCmRestDishGroup_BLL == null)
            {
                myCmRestDishGroup_BLL = new CmRestDishGroup_BLL();
            }
            return myCmRestDishGroup_BLL;
        }


        /// <summary>
        /// 获取菜品分组列表
        /// </summary>
        /// <returns></returns>
        public List<CmRestDishGroup> GetDishGroupList()
        {
            return CmRestDishGroup_DAL.Instance().GetDishGroupList();            
        }
    }
}
