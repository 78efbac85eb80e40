/*
 * Builds a store's list of voucher types from a DataTable loaded through the data layer.
 * GetCmVoucherType calls Init itself, so each call reloads the full table before filtering by
 * rest_id. It then maps each matching row to a model with its name, store id, amount and id.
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
    public class CmVoucherType_BLL
    {
        public static CmVoucherType_BLL myCmVoucherType_BLL = null;
        public static CmVoucherType_BLL Instance()
        {
            if (myCmVoucherType_BLL == null)
            {
                myCmVoucherType_BLL = new CmVoucherType_BLL();
            }
            return CmVoucherType_BLL.myCmVoucherType_BLL;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Replaces the private cache with a fresh load.
            dtCmVoucherType = GetSpeOpReason();
        }
        private DataTable dtCmVoucherType = new DataTable();
        /// <summary>
        /// 特殊操作代金券缓存链表（仅启用的代金券列表）
        /// </summary>
        private DataTable GetSpeOpReason()
        {
            return MyDAL.CmVoucherType_DAL.Instance().GetSpeOpReason();
        }
       
        /// <summary>
        /// 获取门店下代金券信息
        /// </summary>
        /// <param name="restid"></param>
        /// <returns></returns>
        public List<MyModel.CmVoucherType> GetCmVoucherType(string restid)
        {
            Init();
            List<MyModel.CmVoucherType> lstCmVoucherType = new List<MyModel.CmVoucherType>();
            // A store with no matching rows gets an empty list.
            DataRow[] rows = dtCmVoucherType.Select("rest_id='" + restid + "' ");
            foreach (DataRow row in rows)
            {
                MyModel.CmVoucherType cmVoucherType = new MyModel.CmVoucherType();
                cmVoucherType.name = "" + row["name"];
                ((MyModel.CmChain)cmVoucherType).restId = "" + row["rest_id"];
                // row["money"].ToString() gives empty text for DBNull. Decimal.Parse then throws,
                // and that ends the whole call.
                cmVoucherType.money =Decimal.Parse(row["money"].ToString());
                cmVoucherType.vtId = "" + row["vt_id"];
                lstCmVoucherType.Add(cmVoucherType);
            }
            return lstCmVoucherType;
        }
    }
}
