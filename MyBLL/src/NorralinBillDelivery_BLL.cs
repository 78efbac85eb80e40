/*
 * Gives access to delivery bill data through a private data-layer object. Add, Update, GetModel,
 * GetList, GetRecordCount and GetListByPage pass their arguments straight through. GetModelList
 * and DataTableToList add one step: they turn the first table of a query result into models. The
 * data-layer object is made with new for each BLL object, not taken from a shared instance.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyModel;

namespace MyBLL
{
    public class NorralinBillDelivery_BLL
    {
        public static NorralinBillDelivery_BLL myNorralinBillDelivery_BLL = null;
        public static NorralinBillDelivery_BLL Instance()
        {
            if (myNorralinBillDelivery_BLL == null)
            {
                myNorralinBillDelivery_BLL = new NorralinBillDelivery_BLL();
            }
            return NorralinBillDelivery_BLL.myNorralinBillDelivery_BLL;
        }
        /// <summary>
        /// Each BLL object owns its own DAL object. The singleton and any object built with the
        /// public constructor do not share it.
        /// </summary>
        private readonly MyDAL.NorralinBillDelivery_DAL dal = new MyDAL.NorralinBillDelivery_DAL();
        public NorralinBillDelivery_BLL()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinBillDelivery model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinBillDelivery model)
        {

            return dal.Update(model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinBillDelivery GetModel(string billId)
        {
            return dal.GetModel(billId);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere reaches the data layer unchanged as the query condition.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<NorralinBillDelivery> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is converted; any further tables are ignored.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将Table转换成List
        /// </summary>
        public List<NorralinBillDelivery> DataTableToList(DataTable dt)
        {
            List<NorralinBillDelivery> deliveryList = new List<NorralinBillDelivery>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NorralinBillDelivery delivery;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows that DataRowToModel maps to null are skipped, so the list can be
                    // shorter than the row count.
                    delivery = dal.DataRowToModel(dt.Rows[n]);
                    if (delivery != null)
                    {
                        deliveryList.Add(delivery);
                    }
                }
            }
            return deliveryList;
        }

        /// <summary>
        /// 获得全部列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passing an empty condition is how the full list is requested.
            return GetList("");
        }
        /// <summary>
        /// 取得记录数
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
            // startIndex and endIndex are passed unchanged; the data layer decides how they bound
            // the page.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod

    }
}
