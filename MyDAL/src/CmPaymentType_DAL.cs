/*
 * Loads cashier payment types and recharge payment types from MySQL into CmPaymentType lists
 * ordered by show_seq. GetPaymentTypeList also fills a caller-supplied Hashtable with the id and
 * name of every payment type row, active or not. The returned list keeps only the active ones.
 */
using System;
using System.Data;
using System.Collections;
using Tormetec;
using MyCommon;
using MyModel;
using System.Collections.Generic;
using MyDBUtility;
using MySql.Data.MySqlClient;

namespace MyDAL
{
    public class CmPaymentType_DAL
    {
        public static CmPaymentType_DAL myCmPaymentType_DAL = null;
        /// <summary>
	    /// 单例
	    /// </summary>
	    public static CmPaymentType_DAL Instance()
	    {
		    if (myCmPaymentType_DAL == null)
		    {
			    myCmPaymentType_DAL = new CmPaymentType_DAL();
		    }
		    return myCmPaymentType_DAL;
	    }

        /// <summary>
        /// 获得收款方式
        /// </summary>
        /// <returns></returns>
        public List<CmPaymentType> GetPaymentTypeList(ref Hashtable hsAllPaymentType)
        {
            List<CmPaymentType> paymentTypeList = new List<CmPaymentType>();
            CmPaymentType paymentType = new CmPaymentType();
            // The model's GetSelectSql supplies the base query, and the show_seq ordering is
            // appended to it.
            System.Data.DataTable dt=DbHelperMySQL.Query(paymentType.GetSelectSql(paymentType) + " order by show_seq").Tables[0];
            foreach (DataRow drow in dt.Rows)
            {
                // A row counts as usable only when, after trimming, delete_flag is "0",
                // enable_status is "1" and is_used is "1".
                if (drow["delete_flag"].ToString().Trim().Equals("0") && drow["enable_status"].ToString().Trim().Equals("1") && drow["is_used"].ToString().Trim().Equals("1"))
                {
                    paymentType = new CmPaymentType();
                    paymentType.paymentName = drow["payment_name"] + "";
                    paymentType.cptId = drow["cpt_id"] + "";
                    paymentType.showSeq = drow["show_seq"] + "";
                    paymentType.paymentType = drow["payment_type"] + "";
                    paymentTypeList.Add(paymentType);
                }
                // Runs for every row, usable or not, so lookups by id still find disabled or
                // deleted types. Hashtable.Add throws ArgumentException on a key already present.
                // That happens if the same table is passed twice, or if two rows share a trimmed
                // cpt_id.
                hsAllPaymentType.Add(drow["cpt_id"].ToString().Trim(), drow["payment_name"].ToString().Trim());
                
            }
            return paymentTypeList;
        }






        /// <summary>
        /// 获取充值收款方式
        /// </summary>
        /// <returns></returns>
        public List<CmPaymentType> GetPaymentTypeRechargeList()
        {
            List<CmPaymentType> paymentTypeList = new List<CmPaymentType>();
            CmPaymentType paymentType = new CmPaymentType();
            // The same three filters are applied here in SQL instead of in the loop.
            System.Data.DataTable dt = DbHelperMySQL.Query(@"select * from cm_payment_type_recharge where enable_status='1' and delete_flag='0' and is_used='1' order by show_seq").Tables[0];
            foreach (DataRow drow in dt.Rows)
            {
                paymentType = new CmPaymentType();
                paymentType.paymentName = drow["payment_name"] + "";
                paymentType.cptId = drow["cpt_id"] + "";
                paymentType.showSeq = drow["show_seq"] + "";
                paymentType.paymentType = drow["payment_type"] + "";
                paymentTypeList.Add(paymentType);
            }
            return paymentTypeList;
        }
    }
}
