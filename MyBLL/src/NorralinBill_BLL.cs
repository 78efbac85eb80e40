/*
 * Serves bill queries and updates. Some methods forward to a private NorralinBill_DAL, while the
 * search, count and back-office listing methods build MySQL text themselves and run it through the
 * HelperMySQL_DAL singleton. Quoted string arguments pass through EscapeSql first, and an optional
 * bill-number filter is built as a ready SQL fragment and inserted last into the WHERE clause.
 * Each paged list method has a count method with matching filters, so a caller can compute page
 * totals. Several methods catch exceptions, log them through Log.BugInfo, and return 0, false or
 * an empty table instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyDAL;
using MyModel;
namespace MyBLL
{
	/// <summary>
	/// NorralinBill_BLL 的摘要说明。
	/// </summary>
    public class NorralinBill_BLL
	{
		/// <summary>
		/// Each NorralinBill_BLL creates its own DAL object, so every call made through the shared
		/// instance uses this one.
		/// </summary>
		private readonly NorralinBill_DAL dal=new NorralinBill_DAL();
		public NorralinBill_BLL()
		{}

        #region 基本方法

        /// <summary>
        /// 单实例
        /// </summary>
        public static NorralinBill_BLL myNorralinBill_BLL = null;
        /// <summary>
        /// 单实例
        /// </summary>
        /// <returns>单实例</returns>
        public static NorralinBill_BLL Instance()
        {
            // The object is created on the first call while the static field is null; later calls
            // return it.
            if (myNorralinBill_BLL == null)
            {
                myNorralinBill_BLL = new NorralinBill_BLL();
            }
            return myNorralinBill_BLL;
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null or empty input comes back as is. A null argument then formats into the SQL as
            // an empty string.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Each backslash is doubled and each single quote is doubled, so O'Brien\x becomes
            // O''Brien\\x. Inside a MySQL quoted literal, the quote and the backslash are then
            // read as ordinary characters.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 查询挂单数量
        /// </summary>
        /// <returns></returns>
        public int GetGuanDanCount(string guanDanStatus, string restId, string chainId, string deviceNo)
        {
            // If the DAL call throws, the error is logged and the method reports a count of 0.
            int result = 0;
            try
            {
                result = dal.GetGuanDanCount(guanDanStatus, restId, chainId, deviceNo);
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取挂单数量失败!", ex.ToString(), "");
            }
            return result;
        }
        /// <summary>
        /// 获取当前叫号
        /// </summary>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <param name="callNoBegin"></param>
        /// <param name="callNoEnd"></param>
        /// <returns></returns>
        public int GetCurrentCallNo(string startDateTime,string endDateTime,int callNoBegin, int callNoEnd)
        {
            // There is no exception handling here, so DAL errors reach the caller.
            return dal.GetCurrentCallNo(startDateTime, endDateTime, callNoBegin, callNoEnd);
        }
        /// <summary>
        /// 查询菜单当日最大流水号
        /// </summary>
        /// <returns></returns>
        public string GetMaxBillNo(string startDateTime,string endDateTime,string restId, string chainId,string deviceNo )
        {
            return dal.GetMaxBillNo(startDateTime, endDateTime,restId, chainId, deviceNo);

        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinBill GetBill(string bill_id)
        {
            // Makes the same DAL call as GetModel.
            return dal.GetModel(bill_id);
        }

        /// <summary>
        ///  账单查询搜索
        /// </summary>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <returns></returns>
        public DataTable GetSelBill(string billNo, int billType, int returnType, int billStatus, string chainId, string restId, string startDateTime, string endDateTime, int startIndex, int pageNum)
        {
            // The billNo parameter is reused to hold the filter fragment. An empty value leaves
            // {7} blank. Any other value becomes a clause on the last five characters of bill_no,
            // so "00123" matches every bill whose number ends in 00123.
            if (billNo != "")
            {
                billNo = " and  right(bill_no,5)='" + EscapeSql(billNo) + "' ";
            }
            // Lists bills that are not free and not deleted and were paid between the two times,
            // newest payment first. bill_no is returned as its last five characters, the same form
            // the filter compares. LIMIT offset,count means that startIndex 20 with pageNum 10
            // returns the 21st to 30th rows.
            string strSql = "select bill_id,right(bill_no,5) as bill_no,number,real_total_cost,payable_cost,name,bill_abnormal_status from norralin_bill where bill_type='{0}' and return_type='{1}' and bill_status='{2}' and   is_free_bill='0'  and delete_flag='0'  and pay_time>='{3}' and pay_time<='{4}' and chain_id='{5}' and rest_id='{6}' {7}  order by pay_time desc  limit {8},{9}";

            // Integers go in directly and strings are escaped. The billNo fragment goes in as it
            // is, because its value was already escaped when the fragment was built.
            strSql = String.Format(strSql, billType, returnType, billStatus, EscapeSql(startDateTime), EscapeSql(endDateTime), EscapeSql(chainId), EscapeSql(restId), billNo, startIndex, pageNum);
            DataTable dt = HelperMySQL_DAL.Instance().GetData(strSql);
            return dt;
        }
        /// <summary>
        ///  外卖账单查询搜索
        /// </summary>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <returns></returns>
        public DataTable GetSelDeliveryBill(string billNo, int billType, int returnType, int billStatus, string chainId, string restId, string startDateTime, string endDateTime, int startIndex, int pageNum)
        {
            if (billNo != "")
            {
                // For delivery bills, the search text matches either the last five characters of
                // the bill number or the whole contact_tel.
                billNo = " and  (right(norralin_bill.bill_no,5)='" + EscapeSql(billNo) + "' or contact_tel='" + EscapeSql(billNo) + "') ";
            }
            // This filters and orders by norralin_bill.update_time, not pay_time, because the delivery
            // list covers bills that may not be paid yet. GetSelDeliveryBillCount with dates must
            // keep the same filter so page totals match.
            string strSql = "select norralin_bill.bill_id,right(norralin_bill.bill_no,5) as bill_no,contact_tel,meal_way,norralin_bill_delivery.create_time,bill_status,payable_cost,norralin_bill.update_name as  name,bill_abnormal_status from norralin_bill left join norralin_bill_delivery on norralin_bill.bill_id=norralin_bill_delivery.bill_id where bill_type='{0}' and return_type='{1}' and bill_status='{2}' and   is_free_bill='0'  and norralin_bill.delete_flag='0'  and norralin_bill.update_time>='{3}' and norralin_bill.update_time<='{4}' and norralin_bill.chain_id='{5}' and norralin_bill.rest_id='{6}' {7}  order by norralin_bill.update_time desc  limit {8},{9}";

            // The left join to norralin_bill_delivery keeps bills that have no delivery row; for
            // those bills, the selected create_time comes back null.
            strSql = String.Format(strSql, billType, returnType, billStatus, EscapeSql(startDateTime), EscapeSql(endDateTime), EscapeSql(chainId), EscapeSql(restId), billNo, startIndex, pageNum);
            DataTable dt = HelperMySQL_DAL.Instance().GetData(strSql);
            return dt;
        }


        /// <summary>
        ///  外卖账单查询搜索
        /// </summary>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <returns></returns>
        public DataTable GetSelDeliveryBill(string billNo, int billType, int returnType, int billStatus, string chainId, string restId, int startIndex, int pageNum)
        {
            if (billNo != "")
            {
                billNo = " and  (right(norralin_bill.bill_no,5)='" + EscapeSql(billNo) + "' or contact_tel='" + EscapeSql(billNo) + "') ";
            }
            // Without dates, rows are limited only by type, status, chain and restaurant, and are
            // sorted by the delivery row's create_time. Here name is read unqualified, while the
            // dated overload returns update_name as name.
            string strSql = "select norralin_bill.bill_id,right(norralin_bill.bill_no,5) as bill_no,bill_status,contact_tel,meal_way,norralin_bill_delivery.create_time,payable_cost,name,bill_abnormal_status from norralin_bill left join norralin_bill_delivery on norralin_bill.bill_id=norralin_bill_delivery.bill_id where bill_type='{0}' and return_type='{1}' and bill_status='{2}' and   is_free_bill='0'  and norralin_bill.delete_flag='0'  and norralin_bill.chain_id='{3}' and norralin_bill.rest_id='{4}' {5}  order by norralin_bill_delivery.create_time desc  limit {6},{7}";

            // With no date bounds, the placeholders shift down by two: chain is {3}, restaurant
            // {4}, filter {5} and paging {6},{7}.
            strSql = String.Format(strSql, billType, returnType, billStatus, EscapeSql(chainId), EscapeSql(restId), billNo, startIndex, pageNum);
            DataTable dt = HelperMySQL_DAL.Instance().GetData(strSql);
            return dt;
        }

        /// <summary>
        ///  账单查询总数
        /// </summary>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <returns></returns>
        public int GetSelBillCount(string billNo, int billType, int returnType, int billStatus, string chainId, string restId, string startDateTime, string endDateTime)
        {
            // The filter is built exactly as in GetSelBill, so this count matches that method's
            // pages.
            if (billNo != "")
            {
                billNo = " and  right(bill_no,5)='" + EscapeSql(billNo) + "' ";
            }
            string strSql = "select count(bill_id) from norralin_bill where bill_type='{0}' and return_type='{1}' and bill_status='{2}' and   is_free_bill='0'  and delete_flag='0'  and pay_time>='{3}' and pay_time<='{4}' and chain_id='{5}' and rest_id='{6}' {7} ";

            strSql = String.Format(strSql, billType, returnType, billStatus, EscapeSql(startDateTime), EscapeSql(endDateTime), EscapeSql(chainId), EscapeSql(restId), billNo);
            int maxBillNo = 0;
            // The single value is converted to text and parsed; text that is not an integer leaves
            // the count at 0 instead of throwing.
            int.TryParse(HelperMySQL_DAL.Instance().GetSingle(strSql).ToString(), out maxBillNo);
            return maxBillNo;
        }

        /// <summary>
        ///  外卖账单查询总数
        /// </summary>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <returns></returns>
        public int GetSelDeliveryBillCount(string billNo, int billType, int returnType, int billStatus, string chainId, string restId, string startDateTime, string endDateTime)
        {
            if (billNo != "")
            {
                billNo = " and  (right(norralin_bill.bill_no,5)='" + EscapeSql(billNo) + "' or contact_tel='" + EscapeSql(billNo) + "') ";
            }
            // Uses the same join, filters and update_time bounds as the dated GetSelDeliveryBill,
            // without ordering or paging.
            string strSql = "select count(norralin_bill.bill_id) from norralin_bill left join norralin_bill_delivery on norralin_bill.bill_id=norralin_bill_delivery.bill_id where bill_type='{0}' and return_type='{1}' and bill_status='{2}' and   is_free_bill='0'  and norralin_bill.delete_flag='0'  and norralin_bill.update_time>='{3}' and norralin_bill.update_time<='{4}' and norralin_bill.chain_id='{5}' and norralin_bill.rest_id='{6}' {7}  ";

            strSql = String.Format(strSql, billType, returnType, billStatus, EscapeSql(startDateTime), EscapeSql(endDateTime), EscapeSql(chainId), EscapeSql(restId), billNo);
            int maxBillNo = 0;
            int.TryParse(HelperMySQL_DAL.Instance().GetSingle(strSql).ToString(), out maxBillNo);
            return maxBillNo;
        }

        /// <summary>
        ///  外卖账单查询总数
        /// </summary>
        /// <param name="chainId"></param>
        /// <param name="restId"></param>
        /// <returns></returns>
        public int GetSelDeliveryBillCount(string billNo, int billType, int returnType, int billStatus, string chainId, string restId)
        {
            if (billNo != "")
            {
                billNo = " and  (right(norralin_bill.bill_no,5)='" + EscapeSql(billNo) + "' or contact_tel='" + EscapeSql(billNo) + "') ";
            }
            // Pairs with the undated GetSelDeliveryBill: there are no time bounds.
            string strSql = "select count(norralin_bill.bill_id) from norralin_bill left join norralin_bill_delivery on norralin_bill.bill_id=norralin_bill_delivery.bill_id where bill_type='{0}' and return_type='{1}' and bill_status='{2}' and   is_free_bill='0'  and norralin_bill.delete_flag='0'  and norralin_bill.chain_id='{3}' and norralin_bill.rest_id='{4}' {5} ";

            strSql = String.Format(strSql, billType, returnType, billStatus, EscapeSql(chainId), EscapeSql(restId), billNo);
            int maxBillNo = 0;
            int.TryParse(HelperMySQL_DAL.Instance().GetSingle(strSql).ToString(), out maxBillNo);
            return maxBillNo;
        }

        /// <summary>
        /// 后台管理--查账单条数
        /// 
        /// </summary>
        /// <param name="bill_no"></param>
        /// <returns></returns>
        public int GetBillCount(string bill_no, int bill_status_checkout, int return_type_normal, string chainId, string restId, string startDateTime, string endDateTime)
        {
            int billCount = 0;
            // Unlike the search methods, this treats null like empty, and a given bill_no must
            // equal the whole stored number rather than its last five characters.
            if (!string.IsNullOrEmpty(bill_no))
            {
                bill_no = " and bill_no='" + EscapeSql(bill_no) + "' ";
            }
            try
            {
                string strSql = "select count(bill_id) from norralin_bill where is_free_bill='0' and delete_flag='0'  and bill_status='{0}' and return_type='{1}'  and chain_id='{2}' and rest_id='{3}' and  pay_time>='{4}' and pay_time<='{5}' {6} ";

                strSql = string.Format(strSql,bill_status_checkout,return_type_normal,
                    EscapeSql(chainId), EscapeSql(restId),EscapeSql(startDateTime),EscapeSql(endDateTime),bill_no);
                // int.Parse throws on a non-numeric result; the catch logs the error and the
                // method returns 0.
                billCount = int.Parse(MyDAL.HelperMySQL_DAL.Instance().GetSingle(strSql).ToString());
            }
            catch (Exception ex)
            {
                Log.BugInfo("后台管理--查账单条数失败!", ex.ToString(), "");
            }
            return billCount;
        }

        /// <summary>
        /// 后台管理--查账单
        /// 
        /// </summary>
        /// <param name="bill_no"></param>
        /// <returns></returns>
        public DataTable GetBillData(string bill_no, int bill_status_checkout, int return_type_normal, string chainId, string restId, 
            string startDateTime, string endDateTime, int startIndex, int pageNum)
        {
            // The table starts empty, and that empty table is what the caller gets if building or
            // running the query throws.
            DataTable result = new DataTable();
            if (!string.IsNullOrEmpty(bill_no))
            {
                bill_no = " and bill_no='" + EscapeSql(bill_no) + "' ";
            }
            try
            {
                // Returns every column, newest pay_time first, paged with LIMIT
                // startIndex,pageNum. The filters are the same as in GetBillCount, so the two
                // methods can be paired.
                string strSql = "select * from norralin_bill where is_free_bill='0' and delete_flag='0'  and bill_status='{0}' and return_type='{1}' and chain_id='{2}' and rest_id='{3}' and  pay_time>='{4}' and pay_time<='{5}' {6} order by pay_time desc  limit {7},{8} ";

                strSql = string.Format(strSql,bill_status_checkout,return_type_normal,EscapeSql(chainId),EscapeSql(restId),
                    EscapeSql(startDateTime), EscapeSql(endDateTime), bill_no,startIndex,pageNum);
                result = MyDAL.HelperMySQL_DAL.Instance().GetData(strSql);
            }
            catch (Exception ex)
            {
                Log.BugInfo("后台管理--查账单条数失败!", ex.ToString(), "");
            }
            return result;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MyModel.NorralinBill model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinBill model, MyModel.NorralinBillPayment updatePayment, MyModel.NorralinBillPayment addPayment, ref int execRowsCount)
        {
            bool result = false;
            try
            {
                // The DAL fills execRowsCount through the ref parameter; any exception is logged
                // and becomes a false return.
                result = dal.Update(model, updatePayment, addPayment, ref execRowsCount);
            }
            catch (Exception ex)
            {
                Log.BugInfo("更新账单信息失败!", ex.ToString(), "");
            }
            return result;
        }
        /// <summary>
        /// 菜品估清使用
        /// 更新一条数据
        /// </summary>
        public bool Update(MyModel.NorralinBill model, List<string> dishEstimateSql, ref int execRowsCount)
        {
            bool result = false;
            try
            {
                // The list of SQL strings in dishEstimateSql goes to the DAL together with the
                // bill; any failure is logged and gives false.
                result = dal.Update(model, dishEstimateSql, ref execRowsCount);
            }
            catch (Exception ex)
            {
                Log.BugInfo("更新账单信息失败!", ex.ToString(), "");
            }
            return result;
        }
        /// <summary>
        /// 交接班账单更新
        /// </summary>
        public bool Updatebill(string isshift, string shiftid, string updateName, string updateby, string updatetime)
        {
            // The string arguments are passed unchanged, and with no exception handling, DAL
            // errors reach the caller.
            return dal.Updatebill(isshift, shiftid, updateName, updateby, updatetime);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MyModel.NorralinBill GetModel(string bill_id)
        {
            return dal.GetModel(bill_id);
        }
        /// <summary>
        /// 查询挂单信息
        /// </summary>
        public DataSet GetGuaDan(string billStatus, string chainId, string restId, string deviceNo)
        {
            return dal.GetGuaDan(billStatus, chainId, restId, deviceNo);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MyModel.NorralinBill> DataTableToList(DataTable dt)
        {
            List<MyModel.NorralinBill> modelList = new List<MyModel.NorralinBill>();
            // Rows for which DataRowToModel returns null are skipped, so the list can be shorter
            // than dt.Rows; an empty table gives an empty list.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MyModel.NorralinBill model;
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

        #endregion

        /// <summary>
        /// 统计未交班账单的优惠和单据数（交班小票用）
        /// </summary>
        public DataTable GetShiftStatistics(string startTime, string chainId, string restId, string deviceNo, string isShiftBySettlementTime)
        {
            // isShiftBySettlementTime is forwarded as given; how it shapes the statistics is
            // decided in the DAL.
            return dal.GetShiftStatistics(startTime, chainId, restId, deviceNo, isShiftBySettlementTime);
        }

        /// <summary>
        /// 统计未交班已结账账单的产品销售明细
        /// </summary>
        public DataTable GetShiftProductSales(string startTime, string chainId, string restId, string deviceNo, string isShiftBySettlementTime)
        {
            return dal.GetShiftProductSales(startTime, chainId, restId, deviceNo, isShiftBySettlementTime);
        }
    }
}
