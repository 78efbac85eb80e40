/*
 * Loads a bill's dish rows and can nest remark dishes under the dish they belong to.
 * GetBillDishesList queries by bill id and converts the first table with DataTableToList. When
 * remarks are hidden, DataTableToList sets remark rows aside and returns only top-level dishes.
 * Each flagged parent then gets its matching remarks in remarkDishList and their summed cost in
 * remarkDishTotalPrice.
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
    public class NorralinBillDishes_BLL
    {
        public static NorralinBillDishes_BLL myNorralinBillDishes_BLL = null;
        public static NorralinBillDishes_BLL Instance()
        {
            if (myNorralinBillDishes_BLL == null)
            {
                myNorralinBillDishes_BLL = new NorralinBillDishes_BLL();
            }
            return NorralinBillDishes_BLL.myNorralinBillDishes_BLL;
        }
        private readonly MyDAL.NorralinBillDishes_DAL dal = new MyDAL.NorralinBillDishes_DAL();


        /// <summary>
        /// 获取账单菜品列表
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="isDisplayPriceRemark">是否显示备注菜品</param>
        /// <returns></returns>
        public List<MyModel.NorralinBillDishes> GetBillDishesList(string billId, bool isDisplayPriceRemark)
        {
            DataSet ds = dal.GetList(billId);
            return DataTableToList(ds.Tables[0], isDisplayPriceRemark);
        }
        /// <summary>
        ///  将Table转换成List
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="isDisplayPriceRemark">是否显示价格备注菜品</param>
        /// <returns></returns>
        private List<MyModel.NorralinBillDishes> DataTableToList(DataTable dt, bool isDisplayPriceRemark)
        {
            List<MyModel.NorralinBillDishes> billDishesList = new List<MyModel.NorralinBillDishes>();
            List<MyModel.NorralinBillDishes> remarkDishesList = new List<MyModel.NorralinBillDishes>();//备注菜品列表
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MyModel.NorralinBillDishes dishes;
                for (int n = 0; n < rowsCount; n++)
                {
                    dishes = dal.DataRowToModel(dt.Rows[n]);
                    if (dishes != null)
                    {
                        // A row is set aside only when isRemarkDish is "1" and
                        // isDisplayPriceRemark is false. When display is true, every dish stays in
                        // the main list and the attaching step below does nothing.
                        if ((dishes.isRemarkDish ?? "") == "1" && isDisplayPriceRemark == false)
                        {
                            remarkDishesList.Add(dishes);
                        }
                        else
                        {
                            billDishesList.Add(dishes);
                        }
                    }
                }
            }

            #region 添加菜品备注
            // Skipped when either list is empty, and in that case remarkDishList is not assigned
            // on any dish.
            if (remarkDishesList.Count > 0 && billDishesList.Count > 0)
            {
                foreach (MyModel.NorralinBillDishes billDishesItem in billDishesList)
                {
                    // Only parents whose isHasRemarkDish is "1" get their remarks. A remark whose
                    // parent lacks the flag, or whose remarkDishId matches no bdId, does not
                    // appear in the result at all.
                    if ((billDishesItem.isHasRemarkDish ?? "") == "1")
                    {
                        billDishesItem.remarkDishList = new List<MyModel.NorralinBillDishes>();
                        string bdId = billDishesItem.bdId;
                        decimal remarkDishTotalPrice = 0M;
                        foreach (MyModel.NorralinBillDishes remarkDishesItem in remarkDishesList)
                        {
                            // Remarks are linked by remarkDishId equal to the parent's bdId. For
                            // example, two remarks costing 2 and 3 under one dish give a
                            // remarkDishTotalPrice of 5.
                            if (bdId == remarkDishesItem.remarkDishId)
                            {
                                remarkDishTotalPrice += remarkDishesItem.currentTotalCost;
                                billDishesItem.remarkDishList.Add(remarkDishesItem);
                            }
                        }
                        billDishesItem.remarkDishTotalPrice = remarkDishTotalPrice;
                    }
                }
            }
            #endregion
            return billDishesList;
        }
    }
}
