/*
 * Caches dish portion rows in a DataTable and builds CmDishAssist models from the rows that match.
 * Init must run first, because GetCmDishAssist(dishId) and GetTheDishAssist filter the cached
 * table with DataTable.Select and never load it themselves. Every matched row goes through
 * GetModel, which reads each column as text. Some columns are parsed leniently and others
 * strictly.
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
    public class CmDishAssist_BLL
    {
        public static CmDishAssist_BLL myCmDishAssist_BLL = null;
        public static CmDishAssist_BLL Instance()
        {
            if (myCmDishAssist_BLL == null)
            {
                myCmDishAssist_BLL = new CmDishAssist_BLL();
            }
            return CmDishAssist_BLL.myCmDishAssist_BLL;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Replaces the whole cache, so models built from the earlier table are not refreshed.
            dtCmDishAssist = GetCmDishAssist();
        }
        /// <summary>
        /// The table is public and shared through the singleton. It has no columns until Init fills
        /// it.
        /// </summary>
        public DataTable dtCmDishAssist = new DataTable();
        /// <summary>
        /// 菜品助记链表
        /// </summary>
        private DataTable GetCmDishAssist()
        {
            return MyDAL.CmDishAssist_DAL.Instance().GetCmDishAssist();
        }
        /// <summary>
        /// 读取菜品的非默认份数列表
        /// </summary>
        public List<MyModel.CmDishAssist> GetCmDishAssist(string dishId)
        {
            List<MyModel.CmDishAssist> lglist = new List<MyModel.CmDishAssist>();
            // Keeps only this dish's rows whose is_default is the text '0', which leaves the
            // default portion out of the list.
            DataRow[] drCmDishAssist = dtCmDishAssist.Select("dish_id='" + dishId + "' and is_default='0'");
            // Select returns an empty array rather than null when nothing matches, so an unknown
            // dish gives an empty list.
            if (drCmDishAssist != null)//如果不为空
            {
                foreach (DataRow item in drCmDishAssist)
                {
                    lglist.Add(GetModel(item));
                }
            }
            return lglist;
        }

        private MyModel.CmDishAssist GetModel(DataRow drItem)
        {
            MyModel.CmDishAssist model = new MyModel.CmDishAssist();
            // Prefixing "" turns a DBNull cell into an empty string instead of throwing.
            model.dishId = "" + drItem["dish_id"];
            model.daId = "" + drItem["da_id"];
            model.unitId = "" + drItem["unit_id"];
            model.unitName = "" + drItem["unit_name"];
            model.daName = "" + drItem["da_name"];
            model.currentUnitPrice="" + drItem["current_unit_price"];
            //会员单价
            model.memberUnitPrice = "" + drItem["member_unit_price"];
            //基础单价
            model.baseUnitPrice = "" + drItem["base_unit_price"];
            //菜品现金折扣
            model.isHasRebateMoney = "" + drItem["is_has_rebate_money"];
            // If rebate_money fails to parse, the value stays 0; for example, an empty cell gives
            // 0m.
            decimal rebate_money = 0m;
            decimal.TryParse("" + drItem["rebate_money"], out rebate_money);
            model.rebateMoney = rebate_money;
            // Only the exact text "1" counts as true; "0", empty text or any other value gives
            // false.
            model.isDefault = ("" + drItem["is_default"]) == "1" ? true : false;
            //特别关联菜品
            model.isGiveDish = ("" + drItem["is_give_dish"]) == "1" ? true : false;
            //消费数量
            model.consumeNum = decimal.Parse("" + drItem["consume_num"]);
            //赠菜品id
            model.giveDishId = "" + drItem["give_dish_id"];
            //赠菜品份数id
            model.giveDishDaId = "" + drItem["give_dish_da_id"];
            //赠菜品份数
            model.giveNum = decimal.Parse("" + drItem["give_num"]);
            // consume_num and give_num are read with decimal.Parse, and dish_discount_type and
            // discount_rate with Int32.Parse. An empty or non-numeric cell in any of these throws,
            // unlike rebate_money, which falls back to 0.
            model.giveDuaId = "" + drItem["give_dua_id"];
            //赠菜大类
            model.giveCategoryId = "" + drItem["give_category_id"];
            //折扣后价格id
            model.duaId = "" + drItem["dua_id"];
            //折扣类别
            model.dishDiscountType = Int32.Parse("" + drItem["dish_discount_type"]);
            //折扣
            model.discountRate = Int32.Parse("" + drItem["discount_rate"]);
            return model;
        }
        /// <summary>
        /// 获取打折菜品
        /// </summary>
        public MyModel.CmDishAssist GetTheDishAssist(string dishId, string daId)
        {
            // When no row matches, the caller gets a new model with default field values, not
            // null.
            MyModel.CmDishAssist cmDishAssist = new MyModel.CmDishAssist();
            DataRow[] drCmDishAssist = dtCmDishAssist.Select(string.Format("dish_id='{0}' and da_id='{1}'", dishId, daId));
            if (drCmDishAssist != null)
            {
                if (drCmDishAssist.Length > 0)
                {
                    // If several rows share the dish id and portion id, only the first is used.
                    DataRow drItem = drCmDishAssist[0];
                    cmDishAssist = GetModel(drItem);
                }
            }
            return cmDishAssist;
        }
    }
}
