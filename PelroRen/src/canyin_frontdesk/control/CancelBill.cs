/*
 * Shows held orders from NorralinBill_BLL.GetGuaDan in a ten-row paged grid and the selected
 * order's dishes in a nine-row paged grid beside it. LoadData sets the pager images and calls
 * GetInfoBill, which fills dtBill and the page count, then calls DisplayBill to draw one page.
 * DisplayBill then acts as if row 0 were clicked. That handler copies the row's bill_id into
 * billId and calls BindBillDishes, which loads billDishesList and draws dish page 1 through
 * DisplayDishes. billId is the state the delete and reopen buttons read, and a successful delete
 * reloads everything through GetInfoBill.
 */
using myBasicClass = PelroRen.BasicClass;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using MyResources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// Screen for held orders: a paged list of held orders on the left and the chosen order's
    /// dishes on the right. Nothing is shown until LoadData is called.
    /// </summary>
    public class CancelBill : UserControl
    {
        private MyPanel myPanel1;

        private MyControl.LabelTx labBill;

        private MyPanel myPanel2;

        private DataGridView GridViewBillInfo;

        private MyPanel myPanel3;

        private MyPanel myPanel4;

        private MyControl.LabelTx labelTx1;

        private MyControl.LabelTx labelTx2;

        private MyPanel myPanel5;

        private MyPanel myPanel6;

        private MyControl.LabelTx labelTx3;

        private DataGridView GridViewBillList;

        private MyControl.LabelTx labelTx5;

        private MyControl.MyButton btnBillCancel;

        private MyControl.MyButton btnIntodish;

        private MyControl.MyPanel myPanel8;

        private MyControl.MyPanel myPanel7;

        private MyControl.MyPanel myPanel9;

        private MyControl.MyPanel myPanel10;

        private MyControl.MyPanel myPanel11;

        public MyControl.MyButton btnBillPageNext;

        public MyControl.MyButton btnBillPagePrev;

        public MyControl.MyButton btnDishPageNext;

        public MyControl.MyButton btnDishPagePrev;

        private System.Windows.Forms.DataGridViewTextBoxColumn bill_id;

        private System.Windows.Forms.DataGridViewTextBoxColumn create_time;

        private System.Windows.Forms.DataGridViewTextBoxColumn bill_type;

        private System.Windows.Forms.DataGridViewTextBoxColumn bill_type_desc;

        private System.Windows.Forms.Label label1;

        /// <summary>
        /// One-based. Page n covers list indices (n - 1) * dishPageSize through n * dishPageSize -
        /// 1.
        /// </summary>
        private int dishPageCurrent = 1;

        private int billPageCurrent = 1;

        /// <summary>
        /// Zero when the order has no dishes, so the Next check fails from page 1.
        /// </summary>
        private int dishSumPage = 1;

        /// <summary>
        /// Set only in GetInfoBill. The starting value 1 is replaced on the first load.
        /// </summary>
        private int billSumPage = 1;

        /// <summary>
        /// Ten rows of 46 px plus a 36 px header come to 496 px, which is the bill grid's height.
        /// Scroll bars are off, so a larger page would hide rows.
        /// </summary>
        private int billPageSize = 10;

        /// <summary>
        /// Nine rows of 46 px plus the 36 px header come to 450 px, the dish grid's height.
        /// </summary>
        private int dishPageSize = 9;

        /// <summary>
        /// Only the first table of the GetGuaDan result is kept. DisplayBill reads its bill_id,
        /// bill_type and create_time columns by name.
        /// </summary>
        private DataTable dtBill = new DataTable();

        /// <summary>
        /// Replaced whenever an order row is clicked. The dish pager indexes into it.
        /// </summary>
        private List<NorralinBillDishes> billDishesList = new List<NorralinBillDishes>();

        private DataGridViewTextBoxColumn dish_name;

        private DataGridViewTextBoxColumn unit_num;

        /// <summary>
        /// An empty string means no order is selected. Delete and reopen refuse to act while it is
        /// empty.
        /// </summary>
        private string billId = "";

        /// <summary>
        /// Owns the LabelTx instances built with it in InitializeComponent, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CancelBill()
        {
            // These settings come after InitializeComponent so they override the designer values.
            // For example, MinimumHeight 46 wins over RowTemplate.Height 23.
            this.InitializeComponent();
            // Only the order grid gets these selection colours. The dish grid keeps its designer
            // style, where the selection colours equal the back colour.
            this.GridViewBillInfo.ForeColor = Color.Black;
            this.GridViewBillInfo.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#FDBC74");
            this.GridViewBillInfo.DefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#333333");
            this.GridViewBillInfo.AllowUserToResizeColumns = false;
            this.GridViewBillInfo.AllowUserToResizeRows = false;
            this.GridViewBillInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridViewBillInfo.EnableHeadersVisualStyles = false;
            this.GridViewBillInfo.RowTemplate.MinimumHeight = 46;
            this.GridViewBillInfo.ColumnHeadersHeight = 36;
            this.GridViewBillInfo.MultiSelect = false;
            this.GridViewBillInfo.RowHeadersVisible = false;
            this.GridViewBillInfo.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#ededed");
            this.GridViewBillInfo.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
            this.GridViewBillList.AllowUserToResizeColumns = false;
            this.GridViewBillList.AllowUserToResizeRows = false;
            this.GridViewBillList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridViewBillList.EnableHeadersVisualStyles = false;
            this.GridViewBillList.RowTemplate.MinimumHeight = 46;
            this.GridViewBillList.ColumnHeadersHeight = 36;
            this.GridViewBillList.MultiSelect = false;
            this.GridViewBillList.RowHeadersVisible = false;
            this.GridViewBillList.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#ededed");
            this.GridViewBillList.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
            // These two Click handlers are wired only here. Wiring them in InitializeComponent as
            // well would run each handler twice per click.
            this.btnBillCancel.Click += new EventHandler(this.btnBillCancel_Click);
            this.btnIntodish.Click += new EventHandler(this.btnIntodish_Click);
        }

        /// <summary>
        /// Public entry point. Calling it again refreshes the list and returns to page 1, because
        /// GetInfoBill always resets the page.
        /// </summary>
        public void LoadData()
        {
            this.btnBillPagePrev.BackgroundImage = ImageResources.Bill_PageLeft;
            this.btnBillPageNext.BackgroundImage = ImageResources.Bill_PageRight;
            this.btnDishPagePrev.BackgroundImage = ImageResources.Bill_PageLeft;
            this.btnDishPageNext.BackgroundImage = ImageResources.Bill_PageRight;
            this.GetInfoBill();
        }

        /// <summary>
        /// Reloads the held orders and goes back to page 1. Any failure, including a bill_type that
        /// Enum.Parse rejects, is logged and leaves the grids as they were.
        /// </summary>
        private void GetInfoBill()
        {
            try
            {
                // The first argument is 0 passed as a string, and the other three come from the
                // shared basicInfo. An exception from this call or from Tables[0] goes to the
                // catch below.
                this.dtBill = NorralinBill_BLL.Instance().GetGuaDan(0.ToString(), myBasicClass.Instance().basicInfo.chainId, myBasicClass.Instance().basicInfo.restId, myBasicClass.Instance().basicInfo.deviceNo).Tables[0];
                // Ceiling division: 23 rows give 23 / 10 = 2 pages, and the remainder 3 adds a
                // third. No rows gives 0 pages, so Next never advances.
                this.billSumPage = this.dtBill.Rows.Count / this.billPageSize;
                if (this.dtBill.Rows.Count % this.billPageSize > 0)
                {
                    this.billSumPage++;
                }
                // The reset is needed because the new row count may give fewer pages than the page
                // being shown. For example, page 3 of a list that now has 12 rows would be out of
                // range.
                this.billPageCurrent = 1;
                this.DisplayBill();
            }
            catch (Exception ex)
            {
                // Only logged, so the user sees no message.
                Log.BugInfo("账单列表，挂单", ex.ToString(), "");
            }
        }

        private void DisplayBill()
        {
            // Always adds a full page of rows, leaving blank rows past the data, so Rows[0] exists
            // even when the list is empty.
            this.GridViewBillInfo.Rows.Clear();
            int num = 0;
            // Runs billPageSize times whatever the data size, so the grid always holds exactly ten
            // rows.
            for (int i = 0; i < this.billPageSize; i++)
            {
                this.GridViewBillInfo.Rows.Add();
                // For example, page 2 with i = 3 gives num = (2 - 1) * 10 + 3 = 13. If dtBill has
                // 12 rows, 13 > 11, so this row stays blank.
                num = (this.billPageCurrent - 1) * this.billPageSize + i;
                if (num <= this.dtBill.Rows.Count - 1)
                {
                    DataRow dataRow = this.dtBill.Rows[num];
                    // The row just added is always the last one, at index Rows.Count - 1.
                    DataGridViewRow dataGridViewRow = this.GridViewBillInfo.Rows[this.GridViewBillInfo.Rows.Count - 1];
                    dataGridViewRow.Cells["bill_id"].Value = dataRow["bill_id"].ToString();
                    dataGridViewRow.Cells["bill_type"].Value = dataRow["bill_type"].ToString();
                    // The year is dropped from the shown time. The stored value is parsed with the
                    // current culture.
                    dataGridViewRow.Cells["create_time"].Value = Convert.ToDateTime(dataRow["create_time"].ToString()).ToString("MM-dd HH:mm");
                    // Enum.Parse ignores case. A bill_type with no matching BillType member throws
                    // and stops the page fill partway through; GetInfoBill's catch logs it when
                    // the call comes from there.
                    dataGridViewRow.Cells["bill_type_desc"].Value = EnumDescriptionClass.GetDescription((EnumClass.BillType)Enum.Parse(typeof(EnumClass.BillType), dataRow["bill_type"].ToString(), true));
                }
            }
            // Acting as if row 0 were clicked keeps billId and the dish list in step with the
            // highlighted row. On an empty page row 0 is blank, so billId becomes "".
            this.GridViewBillInfo_CellClick(this.GridViewBillInfo, new DataGridViewCellEventArgs(0, 0));
            // Selection is set after the simulated click, because the click handler only updates
            // billId and the dishes and does not move the highlight.
            this.GridViewBillInfo.Rows[0].Selected = true;
        }

        private void btnBillPageNext_Click(object sender, EventArgs e)
        {
            // On an empty list billSumPage is 0, so 2 <= 0 fails and the page stays at 1.
            if (this.billPageCurrent + 1 <= this.billSumPage)
            {
                this.billPageCurrent++;
                this.DisplayBill();
            }
        }

        private void btnBillPagePrev_Click(object sender, EventArgs e)
        {
            // Stops at page 1. The list is only redrawn when the page actually changes.
            if (this.billPageCurrent - 1 > 0)
            {
                this.billPageCurrent--;
                this.DisplayBill();
            }
        }

        /// <summary>
        /// Key presses and releases on the order grid are marked as handled.
        /// </summary>
        private void GridViewBillInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void GridViewBillInfo_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs both on real clicks and from DisplayBill with column 0 and row 0.
        /// </summary>
        private void GridViewBillInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 comes from the column header and is ignored.
                if (e.RowIndex >= 0)
                {
                    // A blank row holds a null cell value, and null + "" gives "", so this clears
                    // the selection.
                    this.billId = this.GridViewBillInfo.Rows[e.RowIndex].Cells["bill_id"].Value + "";
                    // Every row click reloads the dishes and resets the dish pager to page 1.
                    this.BindBillDishes();
                }
            }
            catch (Exception e2)
            {
                // billId is assigned before BindBillDishes, so a failed dish load still leaves
                // billId set to the clicked order.
                Log.BugInfo("挂单内容列表选择", e2.ToString(), "");
            }
        }

        /// <summary>
        /// Needs a non-empty billId. It is wired in the constructor, not in InitializeComponent.
        /// </summary>
        private void btnBillCancel_Click(object sender, EventArgs e)
        {
            if (this.billId == "")
            {
                myBasicClass.Instance().ErrorBox("请先选择挂单信息!");
                return;
            }
            // Only on success is the held-order count lowered by one and the list reloaded. A
            // failed delete keeps the current page and selection.
            if (CheckOut_Bll.Instance().DelGuaDan(this.billId))
            {
                // Tells the dish form that one held order is gone. This happens only after
                // DelGuaDan reports success.
                myBasicClass.Instance().myFrmDish.RefreshGuaDanCount(-1);
                myBasicClass.Instance().SuccessBox("删除挂单成功!");
                // Reloads from the data source and returns to page 1. The simulated row-0 click
                // then picks a new billId, or "" if no orders remain.
                this.GetInfoBill();
                return;
            }
            // On failure billId and both grids keep their current contents.
            myBasicClass.Instance().ErrorBox("删除挂单失败!");
        }

        private void btnIntodish_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.billId == "")
                {
                    myBasicClass.Instance().ErrorBox("请先选择挂单信息!");
                }
                else
                {
                    // Hands billId to the dish form. This control does not reload its own list
                    // afterwards.
                    myBasicClass.Instance().myFrmDish.FillJieGuaBillInfo(this.billId);
                }
            }
            catch (Exception e2)
            {
                // Exceptions from FillJieGuaBillInfo are logged here, not shown to the user.
                Log.BugInfo("进入点餐页面", e2.ToString(), "");
            }
        }

        /// <summary>
        /// Loads the chosen order's dishes and always shows dish page 1. The page count uses the
        /// same ceiling division as the order list.
        /// </summary>
        private void BindBillDishes()
        {
            // The whole list is fetched at once, and paging only slices it in memory.
            this.billDishesList = NorralinBillDishes_BLL.Instance().GetBillDishesList(this.billId, false);
            // Same ceiling division as the order list. For example, 20 dishes give 20 / 9 = 2, and
            // the remainder 2 adds a third page.
            this.dishSumPage = this.billDishesList.Count / this.dishPageSize;
            if (this.billDishesList.Count % this.dishPageSize > 0)
            {
                this.dishSumPage++;
            }
            this.dishPageCurrent = 1;
            this.DisplayDishes();
        }

        /// <summary>
        /// Like DisplayBill, always adds dishPageSize rows and leaves the surplus blank. It does
        /// not change the selection.
        /// </summary>
        private void DisplayDishes()
        {
            this.GridViewBillList.Rows.Clear();
            int num = 0;
            for (int i = 0; i < this.dishPageSize; i++)
            {
                this.GridViewBillList.Rows.Add();
                // With 20 dishes, page 3 starts at (3 - 1) * 9 = 18, so only indices 18 and 19 are
                // filled and seven rows stay blank.
                num = (this.dishPageCurrent - 1) * this.dishPageSize + i;
                if (num <= this.billDishesList.Count - 1)
                {
                    NorralinBillDishes norralinBillDishes = this.billDishesList[num];
                    DataGridViewRow dataGridViewRow = this.GridViewBillList.Rows[this.GridViewBillList.Rows.Count - 1];
                    // Rows with dishSetDiv 3 are shown with a leading " - " and a blank quantity.
                    if (norralinBillDishes.dishSetDiv != 3)
                    {
                        // Quantity is written only for rows whose dishSetDiv is not 3.
                        dataGridViewRow.Cells["unit_num"].Value = norralinBillDishes.unitNum;
                        dataGridViewRow.Cells["dish_name"].Value = norralinBillDishes.dishName;
                    }
                    else
                    {
                        dataGridViewRow.Cells["dish_name"].Value = " - " + norralinBillDishes.dishName;
                    }
                }
            }
        }

        private void btnDishPagePrev_Click(object sender, EventArgs e)
        {
            if (this.dishPageCurrent - 1 > 0)
            {
                this.dishPageCurrent--;
                this.DisplayDishes();
            }
        }

        private void btnDishPageNext_Click(object sender, EventArgs e)
        {
            // The Next button does nothing once the last page is reached, or on every click when
            // dishSumPage is 0.
            if (this.dishPageCurrent + 1 <= this.dishSumPage)
            {
                this.dishPageCurrent++;
                this.DisplayDishes();
            }
        }

        /// <summary>
        /// Disposing components releases the LabelTx instances registered with it. base.Dispose
        /// then handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The four pager Click handlers and the order grid's CellClick,
        /// KeyPress and KeyUp handlers are wired here. The dish grid is created with Enabled false,
        /// so it takes no clicks or selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle billListDefaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle billListRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dishNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitNumStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle billInfoRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle createTimeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle billTypeDescStyle = new DataGridViewCellStyle();
            this.btnIntodish = new MyControl.MyButton();
            this.btnBillCancel = new MyControl.MyButton();
            this.myPanel2 = new MyControl.MyPanel();
            this.myPanel5 = new MyControl.MyPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDishPageNext = new MyControl.MyButton();
            this.btnDishPagePrev = new MyControl.MyButton();
            this.myPanel11 = new MyControl.MyPanel();
            this.myPanel9 = new MyControl.MyPanel();
            this.myPanel8 = new MyControl.MyPanel();
            this.myPanel6 = new MyControl.MyPanel();
            this.labelTx5 = new MyControl.LabelTx(this.components);
            this.labelTx3 = new MyControl.LabelTx(this.components);
            this.GridViewBillList = new DataGridView();
            this.dish_name = new DataGridViewTextBoxColumn();
            this.unit_num = new DataGridViewTextBoxColumn();
            this.labBill = new MyControl.LabelTx(this.components);
            this.myPanel1 = new MyControl.MyPanel();
            this.myPanel3 = new MyControl.MyPanel();
            this.btnBillPageNext = new MyControl.MyButton();
            this.btnBillPagePrev = new MyControl.MyButton();
            this.myPanel10 = new MyControl.MyPanel();
            this.myPanel7 = new MyControl.MyPanel();
            this.myPanel4 = new MyControl.MyPanel();
            this.labelTx2 = new MyControl.LabelTx(this.components);
            this.labelTx1 = new MyControl.LabelTx(this.components);
            this.GridViewBillInfo = new DataGridView();
            this.bill_id = new DataGridViewTextBoxColumn();
            this.create_time = new DataGridViewTextBoxColumn();
            this.bill_type = new DataGridViewTextBoxColumn();
            this.bill_type_desc = new DataGridViewTextBoxColumn();
            this.myPanel2.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.myPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.GridViewBillList).BeginInit();
            this.myPanel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.GridViewBillInfo).BeginInit();
            this.SuspendLayout();
            // 
            // btnIntodish
            // 
            this.btnIntodish.Anchor = AnchorStyles.None;
            this.btnIntodish.BackColor = Color.FromArgb(46, 204, 94);
            this.btnIntodish.Cursor = Cursors.Hand;
            this.btnIntodish.FlatAppearance.BorderColor = Color.FromArgb(46, 204, 94);
            this.btnIntodish.FlatAppearance.BorderSize = 0;
            this.btnIntodish.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 204, 94);
            this.btnIntodish.FlatAppearance.MouseOverBackColor = Color.FromArgb(46, 204, 94);
            this.btnIntodish.FlatStyle = FlatStyle.Flat;
            this.btnIntodish.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnIntodish.ForeColor = Color.White;
            this.btnIntodish.Location = new Point(466, 679);
            this.btnIntodish.Name = "btnIntodish";
            this.btnIntodish.Size = new Size(420, 66);
            this.btnIntodish.TabIndex = 3;
            this.btnIntodish.Text = "进入点餐";
            this.btnIntodish.UseVisualStyleBackColor = false;
            // 
            // btnBillCancel
            // 
            this.btnBillCancel.Anchor = AnchorStyles.None;
            this.btnBillCancel.BackColor = Color.FromArgb(74, 74, 74);
            this.btnBillCancel.Cursor = Cursors.Hand;
            this.btnBillCancel.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.btnBillCancel.FlatAppearance.BorderSize = 0;
            this.btnBillCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(74, 74, 74);
            this.btnBillCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            this.btnBillCancel.FlatStyle = FlatStyle.Flat;
            this.btnBillCancel.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBillCancel.ForeColor = Color.White;
            this.btnBillCancel.Location = new Point(36, 679);
            this.btnBillCancel.Name = "btnBillCancel";
            this.btnBillCancel.Size = new Size(420, 66);
            this.btnBillCancel.TabIndex = 2;
            this.btnBillCancel.Text = "删除挂单";
            this.btnBillCancel.UseVisualStyleBackColor = false;
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = AnchorStyles.None;
            this.myPanel2.BackColor = Color.FromArgb(253, 188, 124);
            this.myPanel2.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel2.BorderSize = 1;
            this.myPanel2.BorderVisbile = false;
            this.myPanel2.Controls.Add(this.myPanel5);
            this.myPanel2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myPanel2.Location = new Point(537, 90);
            this.myPanel2.Margin = new Padding(3, 4, 3, 4);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new Size(350, 581);
            this.myPanel2.TabIndex = 1;
            // 
            // myPanel5
            // 
            this.myPanel5.BackColor = Color.White;
            this.myPanel5.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel5.BorderSize = 1;
            this.myPanel5.BorderVisbile = false;
            this.myPanel5.Controls.Add(this.label1);
            this.myPanel5.Controls.Add(this.btnDishPageNext);
            this.myPanel5.Controls.Add(this.btnDishPagePrev);
            this.myPanel5.Controls.Add(this.myPanel11);
            this.myPanel5.Controls.Add(this.myPanel9);
            this.myPanel5.Controls.Add(this.myPanel8);
            this.myPanel5.Controls.Add(this.myPanel6);
            this.myPanel5.Controls.Add(this.GridViewBillList);
            this.myPanel5.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myPanel5.Location = new Point(2, 2);
            this.myPanel5.Margin = new Padding(3, 4, 3, 4);
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Size = new Size(346, 577);
            this.myPanel5.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(4, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(340, 30);
            this.label1.TabIndex = 11;
            this.label1.Text = "已点产品明细列表";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnDishPageNext
            // 
            this.btnDishPageNext.BackColor = Color.FromArgb(74, 74, 74);
            this.btnDishPageNext.Cursor = Cursors.Hand;
            this.btnDishPageNext.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.btnDishPageNext.FlatAppearance.BorderSize = 0;
            this.btnDishPageNext.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
            this.btnDishPageNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            this.btnDishPageNext.FlatStyle = FlatStyle.Flat;
            this.btnDishPageNext.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnDishPageNext.ForeColor = Color.White;
            this.btnDishPageNext.Location = new Point(283, 510);
            this.btnDishPageNext.Margin = new Padding(3, 6, 3, 6);
            this.btnDishPageNext.Name = "btnDishPageNext";
            this.btnDishPageNext.Size = new Size(57, 58);
            this.btnDishPageNext.TabIndex = 10;
            this.btnDishPageNext.UseVisualStyleBackColor = false;
            this.btnDishPageNext.Click += new EventHandler(this.btnDishPageNext_Click);
            // 
            // btnDishPagePrev
            // 
            this.btnDishPagePrev.BackColor = Color.FromArgb(74, 74, 74);
            this.btnDishPagePrev.Cursor = Cursors.Hand;
            this.btnDishPagePrev.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.btnDishPagePrev.FlatAppearance.BorderSize = 0;
            this.btnDishPagePrev.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
            this.btnDishPagePrev.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            this.btnDishPagePrev.FlatStyle = FlatStyle.Flat;
            this.btnDishPagePrev.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnDishPagePrev.ForeColor = Color.White;
            this.btnDishPagePrev.Location = new Point(223, 510);
            this.btnDishPagePrev.Margin = new Padding(3, 6, 3, 6);
            this.btnDishPagePrev.Name = "btnDishPagePrev";
            this.btnDishPagePrev.Size = new Size(57, 58);
            this.btnDishPagePrev.TabIndex = 9;
            this.btnDishPagePrev.UseVisualStyleBackColor = false;
            this.btnDishPagePrev.Click += new EventHandler(this.btnDishPagePrev_Click);
            // 
            // myPanel11
            // 
            this.myPanel11.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel11.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel11.BorderSize = 1;
            this.myPanel11.BorderVisbile = false;
            this.myPanel11.Location = new Point(0, 503);
            this.myPanel11.Name = "myPanel11";
            this.myPanel11.Size = new Size(348, 2);
            this.myPanel11.TabIndex = 5;
            // 
            // myPanel9
            // 
            this.myPanel9.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel9.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel9.BorderSize = 1;
            this.myPanel9.BorderVisbile = false;
            this.myPanel9.Location = new Point(0, 48);
            this.myPanel9.Name = "myPanel9";
            this.myPanel9.Size = new Size(348, 2);
            this.myPanel9.TabIndex = 4;
            // 
            // myPanel8
            // 
            this.myPanel8.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel8.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel8.BorderSize = 1;
            this.myPanel8.BorderVisbile = false;
            this.myPanel8.Location = new Point(223, 51);
            this.myPanel8.Name = "myPanel8";
            this.myPanel8.Size = new Size(2, 451);
            this.myPanel8.TabIndex = 3;
            // 
            // myPanel6
            // 
            this.myPanel6.BackColor = Color.Transparent;
            this.myPanel6.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel6.BorderSize = 1;
            this.myPanel6.BorderVisbile = false;
            this.myPanel6.Controls.Add(this.labelTx5);
            this.myPanel6.Controls.Add(this.labelTx3);
            this.myPanel6.Location = new Point(8, 51);
            this.myPanel6.Margin = new Padding(3, 4, 3, 4);
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Size = new Size(332, 36);
            this.myPanel6.TabIndex = 3;
            // 
            // labelTx5
            // 
            this.labelTx5.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.labelTx5.LineDistance = 5;
            this.labelTx5.Location = new Point(80, 8);
            this.labelTx5.Name = "labelTx5";
            this.labelTx5.Size = new Size(44, 27);
            this.labelTx5.TabIndex = 2;
            this.labelTx5.Text = "品名";
            // 
            // labelTx3
            // 
            this.labelTx3.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.labelTx3.LineDistance = 5;
            this.labelTx3.Location = new Point(253, 8);
            this.labelTx3.Name = "labelTx3";
            this.labelTx3.Size = new Size(44, 27);
            this.labelTx3.TabIndex = 1;
            this.labelTx3.Text = "数量";
            // 
            // GridViewBillList
            // 
            this.GridViewBillList.AllowUserToAddRows = false;
            this.GridViewBillList.AllowUserToDeleteRows = false;
            this.GridViewBillList.BackgroundColor = Color.White;
            this.GridViewBillList.BorderStyle = BorderStyle.None;
            this.GridViewBillList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.GridViewBillList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewBillList.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dish_name,
                this.unit_num
            });
            billListDefaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            billListDefaultStyle.BackColor = Color.FromArgb(237, 237, 237);
            billListDefaultStyle.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            billListDefaultStyle.ForeColor = Color.Black;
            billListDefaultStyle.SelectionBackColor = Color.FromArgb(237, 237, 237);
            billListDefaultStyle.SelectionForeColor = Color.Black;
            billListDefaultStyle.WrapMode = DataGridViewTriState.False;
            this.GridViewBillList.DefaultCellStyle = billListDefaultStyle;
            this.GridViewBillList.Enabled = false;
            this.GridViewBillList.GridColor = Color.FromArgb(51, 51, 51);
            this.GridViewBillList.Location = new Point(8, 51);
            this.GridViewBillList.Margin = new Padding(3, 4, 3, 4);
            this.GridViewBillList.Name = "GridViewBillList";
            this.GridViewBillList.ReadOnly = true;
            this.GridViewBillList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            billListRowsStyle.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.GridViewBillList.RowsDefaultCellStyle = billListRowsStyle;
            this.GridViewBillList.RowTemplate.Height = 23;
            this.GridViewBillList.ScrollBars = ScrollBars.None;
            this.GridViewBillList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridViewBillList.Size = new Size(332, 450);
            this.GridViewBillList.TabIndex = 2;
            // 
            // dish_name
            // 
            dishNameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dishNameStyle.WrapMode = DataGridViewTriState.False;
            this.dish_name.DefaultCellStyle = dishNameStyle;
            this.dish_name.HeaderText = "dish_name";
            this.dish_name.Name = "dish_name";
            this.dish_name.ReadOnly = true;
            this.dish_name.Width = 215;
            // 
            // unit_num
            // 
            unitNumStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.unit_num.DefaultCellStyle = unitNumStyle;
            this.unit_num.HeaderText = "unit_num";
            this.unit_num.Name = "unit_num";
            this.unit_num.ReadOnly = true;
            this.unit_num.Width = 120;
            // 
            // labBill
            // 
            this.labBill.Anchor = AnchorStyles.None;
            this.labBill.Font = new Font("微软雅黑", 24f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labBill.ForeColor = Color.FromArgb(51, 51, 51);
            this.labBill.LineDistance = 5;
            this.labBill.Location = new Point(45, 50);
            this.labBill.Name = "labBill";
            this.labBill.Size = new Size(142, 37);
            this.labBill.TabIndex = 1;
            this.labBill.Text = "挂单信息";
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = AnchorStyles.None;
            this.myPanel1.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel1.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = false;
            this.myPanel1.Controls.Add(this.myPanel3);
            this.myPanel1.Location = new Point(38, 91);
            this.myPanel1.Margin = new Padding(3, 4, 3, 4);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(481, 581);
            this.myPanel1.TabIndex = 0;
            // 
            // myPanel3
            // 
            this.myPanel3.BackColor = Color.White;
            this.myPanel3.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel3.BorderSize = 1;
            this.myPanel3.BorderVisbile = false;
            this.myPanel3.Controls.Add(this.btnBillPageNext);
            this.myPanel3.Controls.Add(this.btnBillPagePrev);
            this.myPanel3.Controls.Add(this.myPanel10);
            this.myPanel3.Controls.Add(this.myPanel7);
            this.myPanel3.Controls.Add(this.myPanel4);
            this.myPanel3.Controls.Add(this.GridViewBillInfo);
            this.myPanel3.Location = new Point(1, 1);
            this.myPanel3.Margin = new Padding(3, 4, 3, 4);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new Size(479, 579);
            this.myPanel3.TabIndex = 0;
            // 
            // btnBillPageNext
            // 
            this.btnBillPageNext.BackColor = Color.FromArgb(74, 74, 74);
            this.btnBillPageNext.Cursor = Cursors.Hand;
            this.btnBillPageNext.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.btnBillPageNext.FlatAppearance.BorderSize = 0;
            this.btnBillPageNext.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
            this.btnBillPageNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            this.btnBillPageNext.FlatStyle = FlatStyle.Flat;
            this.btnBillPageNext.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBillPageNext.ForeColor = Color.White;
            this.btnBillPageNext.Location = new Point(411, 509);
            this.btnBillPageNext.Margin = new Padding(3, 6, 3, 6);
            this.btnBillPageNext.Name = "btnBillPageNext";
            this.btnBillPageNext.Size = new Size(57, 58);
            this.btnBillPageNext.TabIndex = 8;
            this.btnBillPageNext.UseVisualStyleBackColor = false;
            this.btnBillPageNext.Click += new EventHandler(this.btnBillPageNext_Click);
            // 
            // btnBillPagePrev
            // 
            this.btnBillPagePrev.BackColor = Color.FromArgb(74, 74, 74);
            this.btnBillPagePrev.Cursor = Cursors.Hand;
            this.btnBillPagePrev.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.btnBillPagePrev.FlatAppearance.BorderSize = 0;
            this.btnBillPagePrev.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
            this.btnBillPagePrev.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            this.btnBillPagePrev.FlatStyle = FlatStyle.Flat;
            this.btnBillPagePrev.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBillPagePrev.ForeColor = Color.White;
            this.btnBillPagePrev.Location = new Point(351, 509);
            this.btnBillPagePrev.Margin = new Padding(3, 6, 3, 6);
            this.btnBillPagePrev.Name = "btnBillPagePrev";
            this.btnBillPagePrev.Size = new Size(57, 58);
            this.btnBillPagePrev.TabIndex = 7;
            this.btnBillPagePrev.UseVisualStyleBackColor = false;
            this.btnBillPagePrev.Click += new EventHandler(this.btnBillPagePrev_Click);
            // 
            // myPanel10
            // 
            this.myPanel10.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel10.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel10.BorderSize = 1;
            this.myPanel10.BorderVisbile = false;
            this.myPanel10.Location = new Point(0, 503);
            this.myPanel10.Name = "myPanel10";
            this.myPanel10.Size = new Size(481, 2);
            this.myPanel10.TabIndex = 3;
            // 
            // myPanel7
            // 
            this.myPanel7.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel7.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel7.BorderSize = 1;
            this.myPanel7.BorderVisbile = false;
            this.myPanel7.Location = new Point(237, 0);
            this.myPanel7.Name = "myPanel7";
            this.myPanel7.Size = new Size(2, 500);
            this.myPanel7.TabIndex = 2;
            // 
            // myPanel4
            // 
            this.myPanel4.BackColor = Color.Transparent;
            this.myPanel4.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel4.BorderSize = 1;
            this.myPanel4.BorderVisbile = false;
            this.myPanel4.Controls.Add(this.labelTx2);
            this.myPanel4.Controls.Add(this.labelTx1);
            this.myPanel4.Location = new Point(10, 5);
            this.myPanel4.Margin = new Padding(3, 4, 3, 4);
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Size = new Size(458, 36);
            this.myPanel4.TabIndex = 1;
            // 
            // labelTx2
            // 
            this.labelTx2.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.labelTx2.LineDistance = 5;
            this.labelTx2.Location = new Point(316, 7);
            this.labelTx2.Name = "labelTx2";
            this.labelTx2.Size = new Size(50, 27);
            this.labelTx2.TabIndex = 1;
            this.labelTx2.Text = "类型";
            // 
            // labelTx1
            // 
            this.labelTx1.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.labelTx1.LineDistance = 5;
            this.labelTx1.Location = new Point(84, 7);
            this.labelTx1.Name = "labelTx1";
            this.labelTx1.Size = new Size(90, 27);
            this.labelTx1.TabIndex = 0;
            this.labelTx1.Text = "操作时间";
            // 
            // GridViewBillInfo
            // 
            this.GridViewBillInfo.AllowUserToAddRows = false;
            this.GridViewBillInfo.AllowUserToDeleteRows = false;
            this.GridViewBillInfo.AllowUserToResizeColumns = false;
            this.GridViewBillInfo.AllowUserToResizeRows = false;
            this.GridViewBillInfo.BackgroundColor = Color.White;
            this.GridViewBillInfo.BorderStyle = BorderStyle.None;
            this.GridViewBillInfo.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.GridViewBillInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewBillInfo.Columns.AddRange(new DataGridViewColumn[]
            {
                this.bill_id,
                this.create_time,
                this.bill_type,
                this.bill_type_desc
            });
            this.GridViewBillInfo.GridColor = Color.FromArgb(51, 51, 51);
            this.GridViewBillInfo.Location = new Point(10, 5);
            this.GridViewBillInfo.Margin = new Padding(3, 4, 3, 4);
            this.GridViewBillInfo.Name = "GridViewBillInfo";
            this.GridViewBillInfo.ReadOnly = true;
            this.GridViewBillInfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            billInfoRowsStyle.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.GridViewBillInfo.RowsDefaultCellStyle = billInfoRowsStyle;
            this.GridViewBillInfo.RowTemplate.Height = 23;
            this.GridViewBillInfo.ScrollBars = ScrollBars.None;
            this.GridViewBillInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridViewBillInfo.Size = new Size(458, 496);
            this.GridViewBillInfo.TabIndex = 0;
            this.GridViewBillInfo.CellClick += new DataGridViewCellEventHandler(this.GridViewBillInfo_CellClick);
            this.GridViewBillInfo.KeyPress += new KeyPressEventHandler(this.GridViewBillInfo_KeyPress);
            this.GridViewBillInfo.KeyUp += new KeyEventHandler(this.GridViewBillInfo_KeyUp);
            // 
            // bill_id
            // 
            this.bill_id.HeaderText = "bill_id";
            this.bill_id.Name = "bill_id";
            this.bill_id.ReadOnly = true;
            this.bill_id.Visible = false;
            // 
            // create_time
            // 
            createTimeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            createTimeStyle.WrapMode = DataGridViewTriState.False;
            this.create_time.DefaultCellStyle = createTimeStyle;
            this.create_time.HeaderText = "create_time";
            this.create_time.Name = "create_time";
            this.create_time.ReadOnly = true;
            this.create_time.Resizable = DataGridViewTriState.False;
            this.create_time.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.create_time.Width = 228;
            // 
            // bill_type
            // 
            this.bill_type.HeaderText = "bill_type";
            this.bill_type.Name = "bill_type";
            this.bill_type.ReadOnly = true;
            this.bill_type.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.bill_type.Visible = false;
            // 
            // bill_type_desc
            // 
            billTypeDescStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            billTypeDescStyle.WrapMode = DataGridViewTriState.False;
            this.bill_type_desc.DefaultCellStyle = billTypeDescStyle;
            this.bill_type_desc.HeaderText = "bill_type_desc";
            this.bill_type_desc.Name = "bill_type_desc";
            this.bill_type_desc.ReadOnly = true;
            this.bill_type_desc.Resizable = DataGridViewTriState.False;
            this.bill_type_desc.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.bill_type_desc.Width = 228;
            // 
            // CancelBill
            // 
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnIntodish);
            this.Controls.Add(this.btnBillCancel);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.labBill);
            this.Controls.Add(this.myPanel1);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CancelBill";
            this.Size = new Size(922, 768);
            this.myPanel2.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.myPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.GridViewBillList).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.GridViewBillInfo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
