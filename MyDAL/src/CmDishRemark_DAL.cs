/*
 * Reads dish remarks from MySQL and maps them to CmDishRemark objects. Per-dish remarks are loaded
 * once into a cached DataTable by GetIndividualDishRemark and then filtered in memory by
 * GetIndividualDishRemarkList. The load must run first, or the filter has no table to read.
 * GetDishRemarkList queries plain remarks on each call, and both paths share the GetDishRemark
 * mapper.
 */
using System;
using System.Data;
using Tormetec;
using MyCommon;
using MyModel;
using System.Collections.Generic;
using MyDBUtility;
using MySql.Data.MySqlClient;

namespace MyDAL
{
    public class CmDishRemark_DAL
    {
        public static CmDishRemark_DAL myCmDishRemark_DAL = null;
        /// <summary>
	    /// 单例
	    /// </summary>
	    public static CmDishRemark_DAL Instance()
	    {
		    if (myCmDishRemark_DAL == null)
		    {
			    myCmDishRemark_DAL = new CmDishRemark_DAL();
		    }
		    return myCmDishRemark_DAL;
	    }

        /// <summary>
        /// 获取单品备注
        /// </summary>
        /// <returns></returns>
        private DataTable dtIndividualDishRemark = null;
        /// <summary>
        /// Replaces the cache with a fresh copy of the whole table. Call it again to see later
        /// changes.
        /// </summary>
        public void GetIndividualDishRemark()
        {
            dtIndividualDishRemark = DbHelperMySQL.Query("select * from cm_individual_dish_remark ").Tables[0];
        }

        public List<CmDishRemark> GetIndividualDishRemarkList(string dishId)
        {
            List<CmDishRemark> listDishRemark = new List<CmDishRemark>();
            // Single quotes in dishId are doubled for DataTable filter syntax, and a null id
            // becomes empty through the concatenation. Matches are sorted by show_seq.
            DataRow[] drows = dtIndividualDishRemark.Select("nomarl_dish_id='" + (dishId + "").Replace("'", "''") + "'", "show_seq");
            if (drows != null)
            {
                foreach (DataRow drow in drows)
                {
                    listDishRemark.Add(GetDishRemark(drow,true));
                }
            }
            return listDishRemark;
        }
        /// <summary>
        /// 解析菜品备注
        /// </summary>
        /// <param name="drow"></param>
        /// <returns></returns>
        private CmDishRemark GetDishRemark(DataRow drow,bool isIndividualDishRemark)
        {
            CmDishRemark dishRemark = new CmDishRemark();
            dishRemark.showSeq = drow["show_seq"] + "";
            dishRemark.name = drow["name"] + "";
            dishRemark.cdrId = drow["cdr_id"] + "";
            dishRemark.isPrice = drow["is_price"] + "";
            decimal price = 0;
            decimal.TryParse(drow["price"] + "", out price);
            dishRemark.price = price;
            dishRemark.daId = drow["da_id"] + "";
            dishRemark.unitId = drow["unit_id"] + "";
            dishRemark.unitName = drow["unit_name"] + "";
            dishRemark.daName = drow["da_name"] + "";
            dishRemark.duaId = drow["dua_id"] + "";
            dishRemark.categoryId = drow["category_id"] + "";
            if (drow["is_discount"] + "" == "1")//是否參與折扣
            {
                dishRemark.isDiscount = true;
            }
            else
            {
                dishRemark.isDiscount = false;
            }
            if (drow["is_delivery"] + "" == "1")//是否外送
            {
                dishRemark.isDelivery = true;
            }
            else
            {
                dishRemark.isDelivery = false;
            }
            dishRemark.cdrcId = drow["cdrc_id"] + "";
            dishRemark.dishId = drow["dish_id"] + "";
            dishRemark.code = drow["code"] + "";
            if (isIndividualDishRemark)
            {
                dishRemark.nomarlDishId = drow["nomarl_dish_id"] + "";
            }
            return dishRemark;
        }
        /// <summary>
        /// 获取普通备注
        /// </summary>
        /// <returns></returns>
        public List<CmDishRemark> GetDishRemarkList()
        {
            List<CmDishRemark> listDishRemark = new List<CmDishRemark>();
            // Unlike the per-dish remarks, this path has no caching and no delete_flag filter.
            System.Data.DataTable dt=DbHelperMySQL.Query("select *  from cm_dish_remark order by show_seq").Tables[0];
            foreach(DataRow drow in dt.Rows)
            {
                listDishRemark.Add(GetDishRemark(drow,false));
            }
            return listDishRemark;
        }
    }
}
