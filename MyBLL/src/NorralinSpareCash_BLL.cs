/*
 * Handles NorralinSpareCash records: add, update, list, count and paging calls go to a private
 * NorralinSpareCash_DAL with their arguments unchanged, and the results come back as the DAL
 * returns them. GetModelList converts the first table of a GetList result into models through
 * DataTableToList. Callers share one object through Instance(), which creates it on first use.
 */
using System.Data;
using System.Collections.Generic;
using MyModel;
using MyDAL;
namespace MyBLL
{
    /// <summary>
    /// NorralinSpareCash_BLL
    /// </summary>
    public class NorralinSpareCash_BLL
    {

        public static NorralinSpareCash_BLL myNorralinSpareCash_BLL = null;
        public static NorralinSpareCash_BLL Instance()
        {
            // The object is created only while the static field is null; every later call returns
            // that same object.
            if (myNorralinSpareCash_BLL == null)
            {
                myNorralinSpareCash_BLL = new NorralinSpareCash_BLL();
            }
            return myNorralinSpareCash_BLL;
        }
        /// <summary>
        /// The DAL is created along with each instance, so all calls made through the shared
        /// instance use one DAL object.
        /// </summary>
        private readonly NorralinSpareCash_DAL dal = new NorralinSpareCash_DAL();

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinSpareCash model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinSpareCash model)
        {

            return dal.Update(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool IscloseshopUpdate(string updateby)
        {
            // updateby is the only argument; which rows change is decided in the DAL.
            return dal.IscloseshopUpdate(updateby);
        }

        /// <summary>
        /// 判断是否开启在线支付
        /// </summary>
        /// <returns></returns>
        public bool IsOpenOnline(string startDateTime, string endDateTime)
        {
            return dal.IsOpenOnline(startDateTime, endDateTime);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere goes to the DAL as is; GetAllList calls this method with an empty string.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数余额列表
        /// </summary>
        public DataSet GetcashList(string strWhere)
        {
            return dal.GetcashList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MyModel.NorralinSpareCash> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] of the returned DataSet is converted; any other tables are ignored.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MyModel.NorralinSpareCash> DataTableToList(DataTable dt)
        {
            List<MyModel.NorralinSpareCash> modelList = new List<MyModel.NorralinSpareCash>();
            // An empty table returns an empty list, and rows for which DataRowToModel gives null
            // are left out.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MyModel.NorralinSpareCash model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The DAL receives a start index and an end index, unlike the offset-and-count paging
            // used in NorralinBill_BLL.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
    }
}
