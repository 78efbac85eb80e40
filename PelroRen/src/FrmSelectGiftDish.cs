/*
 * Lets the user pick which bill dish a member coupon is used on, and records the choice in a
 * shared Hashtable that maps each bill dish id (bdId) to an ArrayList of coupon ids (mcoId). The
 * constructor filters the bill's dishes by the coupon's dish or category limit and by how many
 * coupons each dish can still take, then InitData and FillRechargeRecord show them ten rows a page
 * through DisplayRecord. The OK and Cancel handlers edit that table in place, and the caller
 * passes in its own table object, so the caller sees the changes. OK also sets selectedDishName
 * and DialogResult; Cancel sets isCancelCoupon and closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyModel;
using MyCommon;


namespace PelroRen
{
    public partial class FrmSelectGiftDish : MyControl.MyFrmBox
    {
        private MemberCoupon memberCoupon = null;
        public List<NorralinBillDishes> newBillDishesList = null;
        /// <summary>
        /// Replaced by the constructor argument, so every read and write goes to the caller's
        /// table: key is a bdId string, value an ArrayList of mcoId values.
        /// </summary>
        public Hashtable hsSelectDishes = new Hashtable();
        /// <summary>
        /// True when this coupon already sits in some dish's list; OK then moves it rather than
        /// adds it, and Cancel takes it out.
        /// </summary>
        private bool isSelectedTheCoupon = false;

        private int currentPageNum = 1;  //当前页
        private int sumPageNum = 1;      //总页数
        private int recourdCount = 0;    //记录数
        /// <summary>
        /// Set only by the Cancel button, whether or not the coupon had a dish.
        /// </summary>
        public bool isCancelCoupon = false;

        public string selectedDishName = "";


        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmSelectGiftDish(MemberCoupon memberCoupon, List<NorralinBillDishes> billDishesList, bool isSelectedTheCoupon, ref Hashtable hsSelectDishes)
        {
            InitializeComponent();
            this.memberCoupon = memberCoupon;
            this.isSelectedTheCoupon = isSelectedTheCoupon;
            this.hsSelectDishes = hsSelectDishes;

            // The filtered list is built from the result of CloneObject.Clone, cast back to a
            // list.
            List<NorralinBillDishes> newBillDishesListTemp = CloneObject.Clone(billDishesList) as List<NorralinBillDishes>;

            newBillDishesList = new List<NorralinBillDishes>();
            bool isAdd = false;
            foreach (NorralinBillDishes model in newBillDishesListTemp)
            {
                isAdd = false;
                if (model.dishSetDiv == 3 || model.dishSatus == 1 || model.dishSatus == 3 || model.dishSatus == 4)
                {
                    //过滤掉套餐附属的、已退菜的、赠送成功的、正在赠送的
                    continue;
                }
                // Empty dishOrCategory means any dish; "1" matches daId and "2" matches categoryId
                // against the coupon's list; any other value leaves isAdd false, so the dish is
                // dropped.
                if (string.IsNullOrEmpty(memberCoupon.dishOrCategory))
                {
                    isAdd = true;  //不限菜品或品类
                }
                else if (memberCoupon.dishOrCategory == "1")
                {
                    if (memberCoupon.dishOrCategoryList.Contains(model.daId))
                    {
                        isAdd = true;
                    }
                }
                else if (memberCoupon.dishOrCategory == "2")
                {
                    if (memberCoupon.dishOrCategoryList.Contains(model.categoryId))
                    {
                        isAdd = true;
                    }
                }
                if (isAdd)
                {
                    // A weighed dish counts as one unit whatever its weight, so e.g. 0.6 kg gives
                    // unitNum 1 and room for one coupon.
                    decimal unitNum = model.unitNum;
                    if (model.isWeigh)
                    {
                        unitNum = 1;
                    }
                    // Dishes whose units are all taken by other coupons are not listed.
                    if (isHasCanUseGiftDish(model.bdId, unitNum))
                    {
                        newBillDishesList.Add(model);
                    }
                }
            }
            SetTitle("选择用券产品");
            dgView.AllowUserToResizeColumns = false;
            dgView.AllowUserToResizeRows = false;
            dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //设置自定义颜色的时候必须设置EnableHeadersVisualStyles
            this.dgView.EnableHeadersVisualStyles = false;

            //设置行高
            this.dgView.RowTemplate.MinimumHeight = 40;
            dgView.MultiSelect = false;
            //设置标题行的字体、居中显示
            this.dgView.ColumnHeadersHeight = 40;
            this.dgView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(0xE6, 0xE6, 0xE6);
            this.dgView.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            this.dgView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //去除左侧的那一列
            this.dgView.RowHeadersVisible = false;

            dgView.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#FDBC74");
            dgView.DefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#333333");

            dgView.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
            this.dgView.RowsDefaultCellStyle.Font = new Font("微软雅黑", 13, FontStyle.Regular, GraphicsUnit.Pixel);
            dgView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(0xF5, 0xF5, 0xF5);

            this.btnPrev.BackgroundImage = MyResources.ImageResources.Bill_PageLeft;
            this.btnNext.BackgroundImage = MyResources.ImageResources.Bill_PageRight;

            // Must run after newBillDishesList is built, since it fills the grid from it.
            InitData();
        }

        //不超过可选择数
        private bool isHasCanUseGiftDish(string bdId, decimal unitNum)
        {
            // True if no coupon is on the dish yet, or this coupon is already on it while
            // reopening (so its current dish stays listed), or units exceed coupons held. Example:
            // unitNum 2 with one coupon gives 2 - 1 = 1 > 0, true; with two coupons it gives 0,
            // false.
            bool isHas = false;
            if (!hsSelectDishes.ContainsKey(bdId))
            {
                return true;
            }
            ArrayList alMcoIds = hsSelectDishes[bdId] as ArrayList;
            if (isSelectedTheCoupon && alMcoIds.Contains(memberCoupon.mcoId))
            {
                return true;
            }
            if ((unitNum - alMcoIds.Count) > 0)
            {
                return true;
            }
            return isHas;
        }

        public void InitData()
        {
            // Exactly ten rows are made; DisplayRecord reads Rows[0] to Rows[9] on every page, and
            // the grid has no scroll bars.
            dgView.Rows.Clear();
            for (int i = 0; i < 10; i++)
            {
                dgView.Rows.Add();
            }
            currentPageNum = 1;
            // FillRechargeRecord overwrites this count straight away.
            lbRechargeCount.Text = string.Format("共{0}条", "0");
            FillRechargeRecord();
        }

        private void FrmMemberRechargeRecord_Load(object sender, EventArgs e)
        {
            this.textBox1.Focus();
        }

        //填充菜品记录
        private void FillRechargeRecord()
        {
            //获取菜品数量
            recourdCount = newBillDishesList.Count;
            lbRechargeCount.Text = string.Format("共{0}条", recourdCount);
            // Ceiling division: 23 records give 2, remainder 3 adds one, so 3 pages. With 0
            // records sumPageNum stays 0 and every row is blank.
            sumPageNum = recourdCount / 10;

            if ((recourdCount % 10) > 0)
            {
                sumPageNum++;
            }

            DisplayRecord();
        }


        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Page numbers start at 1; going below it only shows a message.
            if ((currentPageNum - 1) >= 1)
            {
                currentPageNum--;
                DisplayRecord();
            }
            else
            {
                BasicClass.Instance().ErrorBox("已是第一页");
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // With no records sumPageNum is 0, so Next always shows the last-page message.
            if (sumPageNum > currentPageNum)
            {
                currentPageNum++;
                DisplayRecord();
            }
            else
            {
                BasicClass.Instance().ErrorBox("已是最后一页");
            }
        }


        /// <summary>
        /// 展示数据
        /// </summary>
        private void DisplayRecord()
        {
            dgView.SuspendLayout();
            for (int i = 0; i < 10; i++)
            {
                DataGridViewRow dr = dgView.Rows[i];
                // Maps a grid row to a list index; page 2, row 3 gives 3 + 10 = 13.
                int recordIndex = i + (currentPageNum - 1) * 10;
                if (recordIndex <= (newBillDishesList.Count - 1))
                {
                    NorralinBillDishes model = newBillDishesList[recordIndex];
                    dr.Cells["bdId"].Value = model.bdId;
                    dr.Cells["dishName"].Value = model.dishName;
                    dr.Cells["currentUnitPrice"].Value = model.currentUnitPrice;
                    // Always shows "1", not the dish's unitNum.
                    dr.Cells["unitNum"].Value = "1";
                    // Joins the remarks and their price text with a full-width semicolon; if the
                    // price text is empty the trailing semicolon is trimmed, so "A" becomes "A；"
                    // then "A".
                    string rdcNameArray = model.rdcNameArray;
                    if (!string.IsNullOrEmpty(rdcNameArray))
                    {
                        rdcNameArray += "；";
                    }
                    rdcNameArray += model.rdcNameArraysPrice;
                    dr.Cells["rdcNameArray"].Value = rdcNameArray.TrimEnd('；');
                }
                else
                {
                    // Clears rows past the end so a short last page keeps no dishes from the page
                    // before; the empty bdId also makes OK reject these rows.
                    dr.Cells["bdId"].Value = "";
                    dr.Cells["dishName"].Value = "";
                    dr.Cells["currentUnitPrice"].Value = "";
                    dr.Cells["unitNum"].Value = "";
                    dr.Cells["rdcNameArray"].Value = "";
                }
            }
            dgView.ResumeLayout();
            dgView.Update();
            // Clears the selection on the first row so OK has a row to read only after the user
            // picks one.
            dgView.Rows[0].Selected = false;
            this.textBox1.Focus();
        }

        /// <summary>
        /// 获取原来选择的菜品ID
        /// </summary>
        private string GetOldBdId()
        {
            // Returns the first bdId whose list holds this coupon's mcoId, or "" if none does.
            string oldBdId = "";
            foreach (DictionaryEntry item in hsSelectDishes)
            {
                if ((item.Value as ArrayList).Contains(memberCoupon.mcoId))
                {
                    oldBdId = item.Key + "";
                    break;
                }
            }
            return oldBdId;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            isCancelCoupon = true;
            if (isSelectedTheCoupon)
            {
                string oldBdId = GetOldBdId();
                ArrayList alMcoIds = hsSelectDishes[oldBdId] as ArrayList;
                // If this coupon is the list's only entry the key is removed, freeing the dish for
                // other coupons; otherwise only this mcoId leaves the list.
                if ((alMcoIds.Count - 1) <= 0)
                {
                    hsSelectDishes.Remove(oldBdId);
                }
                else
                {
                    alMcoIds.Remove(memberCoupon.mcoId);
                    hsSelectDishes[oldBdId] = alMcoIds;
                }
            }
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Two checks: no row selected, or a blank padding row whose bdId is empty.
            if (dgView.SelectedRows.Count == 0)
            {
                BasicClass.Instance().ErrorBox("请选择用券产品！");
                return;
            }
            string bdId = dgView.SelectedRows[0].Cells["bdId"].Value + "";
            if (string.IsNullOrEmpty(bdId))
            {
                BasicClass.Instance().ErrorBox("请选择用券产品！");
                return;
            }
            // First use of this coupon: add its mcoId to the chosen dish's list, making the list
            // if the dish has none, and skipping duplicates.
            if (!isSelectedTheCoupon)
            {
                if (hsSelectDishes.ContainsKey(bdId))
                {
                    ArrayList alMcoIds = hsSelectDishes[bdId] as ArrayList;
                    if (!alMcoIds.Contains(memberCoupon.mcoId))
                    {
                        alMcoIds.Add(memberCoupon.mcoId);
                    }
                    hsSelectDishes[bdId] = alMcoIds;
                }
                else
                {
                    ArrayList alMcoIds = new ArrayList();
                    alMcoIds.Add(memberCoupon.mcoId);
                    hsSelectDishes.Add(bdId, alMcoIds);
                }
            }
            else
            {
                // Coupon already used: if the chosen dish differs, detach it from the old dish as
                // Cancel does, then attach it to the new one; picking the same dish leaves the
                // table as it was.
                string oldBdId = GetOldBdId();
                if (oldBdId != bdId)
                {
                    ArrayList alMcoIds = hsSelectDishes[oldBdId] as ArrayList;
                    if ((alMcoIds.Count - 1) <= 0)
                    {
                        hsSelectDishes.Remove(oldBdId);
                    }
                    else
                    {
                        alMcoIds.Remove(memberCoupon.mcoId);
                        hsSelectDishes[oldBdId] = alMcoIds;
                    }

                    if (hsSelectDishes.ContainsKey(bdId))
                    {
                        ArrayList alMcoIds2 = hsSelectDishes[bdId] as ArrayList;
                        if (!alMcoIds2.Contains(memberCoupon.mcoId))
                        {
                            alMcoIds2.Add(memberCoupon.mcoId);
                        }
                        hsSelectDishes[bdId] = alMcoIds2;
                    }
                    else
                    {
                        ArrayList alMcoIds2 = new ArrayList();
                        alMcoIds2.Add(memberCoupon.mcoId);
                        hsSelectDishes.Add(bdId, alMcoIds2);
                    }
                }
            }
            // The name is read from the selected row before DialogResult is set; when the form is
            // shown with ShowDialog, setting OK closes it.
            selectedDishName = dgView.SelectedRows[0].Cells["dishName"].Value + "";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
