/*
 * Handles bill payment records and payment statistics through a private data-layer object. Most
 * methods forward directly to that object. GetBillPaymentList and GetModelList build models from
 * the first result table through DataTableToList. DataTablePayToList maps a three-column summary
 * table by column position. GetBillPaymentList is the only method here that escapes its input
 * before building a condition; every strWhere argument goes through exactly as received.
 */
using System;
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
    public class NorralinBillPayMent_BLL
    {
        public static NorralinBillPayMent_BLL myNorralinBillPayMent_BLL = null;
        public static NorralinBillPayMent_BLL Instance()
        {
            if (myNorralinBillPayMent_BLL == null)
            {
                myNorralinBillPayMent_BLL = new NorralinBillPayMent_BLL();
            }
            return NorralinBillPayMent_BLL.myNorralinBillPayMent_BLL;
        }
        /// <summary>
        /// Owned by this BLL object and created along with it, not shared with other instances.
        /// </summary>
        private readonly MyDAL.NorralinBillPayment_DAL dal = new MyDAL.NorralinBillPayment_DAL();
        public NorralinBillPayMent_BLL()
        { }

        /// <summary>
        /// 获取账单支付方式列表
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        public List<NorralinBillPayment> GetBillPaymentList(string billId)
        {
            // Backslashes are doubled and then single quotes are doubled, so the id can sit inside
            // the quoted literal where a backslash would otherwise act as an escape. For example,
            // A'1 becomes A''1. A null id becomes empty text and matches bill_id=''.
            string safeBillId = (billId ?? "").Replace("\\", "\\\\").Replace("'", "''");
            DataSet ds = dal.GetList(" bill_id='" + safeBillId + "'");
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinBillPayment model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinBillPayment model)
        {

            return dal.Update(model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetPayList(string strWhere)
        {
            return dal.GetPayList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetJJBPayList(string strwhere)
        {
            return dal.GetJJBPayList(strwhere);
        }
        /// <summary>
        /// 获取支付方式统计表 重载带支付方式
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetPaypaymenttypeList(string strWhere)
        {
            return dal.GetPaypaymenttypeList(strWhere);
        }

        /// <summary>
        /// 根据开始时间查询当班账单
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <param name="deviceNo"></param>
        /// <param name="isShiftBySettlementTime">是否按照结算时间交班：1按照账单结算时间交班，0按照班次开始时间交班</param>
        /// <returns></returns>
        public DataSet GetShiftList(int billStatus_CheckOut, int billStatus_RetrunOrder,
            int paymentType_COUPON, string startTime,
            string chainId, string restId, string deviceNo, string isShiftBySettlementTime)
        {
            // All arguments pass through unchanged, so the caller must supply the bill status
            // codes, the coupon payment type code and the shift mode flag that the query needs.
            return dal.GetShiftList(billStatus_CheckOut, billStatus_RetrunOrder, paymentType_COUPON,
                startTime,chainId,restId,deviceNo,isShiftBySettlementTime);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<NorralinBillPayment> GetModelList(string strWhere)
        {
            // strWhere goes to the data layer as received, and only the first result table is
            // mapped.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将Table转换成List
        /// </summary>
        public List<NorralinBillPayment> DataTableToList(DataTable dt)
        {
            List<NorralinBillPayment> paymentList = new List<NorralinBillPayment>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NorralinBillPayment payment;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows that map to null are skipped, so the list can be shorter than the
                    // table.
                    payment = dal.DataRowToModel(dt.Rows[n]);
                    if (payment != null)
                    {
                        paymentList.Add(payment);
                    }
                }
            }
            return paymentList;
        }
        /// <summary>
        /// 将Table转换成List
        /// </summary>
        public List<NorralinBillPayment> DataTablePayToList(DataTable dt)
        {
            List<NorralinBillPayment> paymentList = new List<NorralinBillPayment>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NorralinBillPayment payment = new NorralinBillPayment();
                for (int n = 0; n < rowsCount; n++)
                {
                    payment = new NorralinBillPayment();
                    // Columns are read by position: 0 is the name, 1 the amount and 2 the id. The
                    // query behind the table must return them in that order. For example, a row
                    // ("Card", "12.50", "03") gives cptName Card, money 12.50 and cptId 03.
                    payment.cptId = dt.Rows[n][2].ToString();
                    payment.cptName = dt.Rows[n][0].ToString();
                    // A DBNull amount becomes empty text, and Convert.ToDecimal then throws. That
                    // ends the whole conversion.
                    payment.money = Convert.ToDecimal(dt.Rows[n][1].ToString());             
                    paymentList.Add(payment);
                }
            }
            return paymentList;
        }

        /// <summary>
        /// 获得全部列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty condition asks the data layer for every row.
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
            // The page bounds and ordering text are passed unchanged to the data layer.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        /// <summary>
        /// 支付分类统计
        /// </summary>
        public DataSet GetPayDetailed(string strWhere)
        {
            // strWhere goes through as received; the shape of the result tables is set by the data
            // layer.
            return dal.GetPayDetailed(strWhere);
        }
    }
}
