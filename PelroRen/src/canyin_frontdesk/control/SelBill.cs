/*
 * Lists bills by type (eat-in, take-away, delivery), narrowed by the text in tbBillNo, and opens a
 * clicked bill in the dish form. FindBill remembers the chosen type, recolours the type buttons
 * and clears the grid. It then appends rows from several NorralinBill_BLL queries through AddRows.
 * Each row keeps its bill id in a hidden column and, in Tag, a bool saying whether it came from a
 * delivery query. dgvBill_CellClick passes both of these to
 * BasicClass.Instance().myFrmDish.FillBillPayInfo.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// 查单：按账单类型（堂食/外带/外送）列出本营业日的账单，按单号后5位（外送也可按电话）查找，
    /// 点一行在左侧账单区域显示该账单（frmDish.FillBillPayInfo）
    /// </summary>
    public class SelBill : UserControl
    {
        /// <summary>
        /// 单号（后5位）或外送电话
        /// </summary>
        public TextBox tbBillNo;
        private MyButton btnFind_Eat;
        private MyButton btnFind_Pack;
        private MyButton btnFind_Delivery;
        private DataGridView dgvBill;
        private Label lbInfo;
        private IContainer components = null;

        /// <summary>
        /// 每次最多列出的账单数
        /// </summary>
        private const int pageNum = 100;
        /// <summary>
        /// Remembered so that Enter in tbBillNo reruns the last type. It starts as Eat to match the
        /// initial button colours.
        /// </summary>
        private EnumClass.BillType selBillType = EnumClass.BillType.Eat;

        public SelBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开查单时初始化：清空单号，列出本营业日的堂食账单
        /// </summary>
        public void InitData()
        {
            tbBillNo.Text = "";
            // The null sender and args are never read by the handler.
            btnFind_Eat_Click(null, null);
        }

        public void btnFind_Eat_Click(object sender, EventArgs e)
        {
            FindBill(EnumClass.BillType.Eat);
        }

        public void btnFind_Pack_Click(object sender, EventArgs e)
        {
            FindBill(EnumClass.BillType.Pack);
        }

        public void btnFind_Delivery_Click(object sender, EventArgs e)
        {
            FindBill(EnumClass.BillType.Delivery);
        }

        private void FindBill(EnumClass.BillType billType)
        {
            // The field is set before SetButtonColor because that method reads it to decide which
            // button to highlight.
            selBillType = billType;
            SetButtonColor();
            string billNo = tbBillNo.Text.Trim();
            string currentDate = "", startTime = "", endTime = "";
            BasicClass.Instance().GetSettlement(ref currentDate, ref startTime, ref endTime);
            string chainId = BasicClass.Instance().basicInfo.chainId;
            string restId = BasicClass.Instance().basicInfo.restId;
            dgvBill.Rows.Clear();
            try
            {
                // Delivery runs one unpaid query, for the normal return type only, followed by one
                // paid query per returnType within the window. All of these rows are tagged as
                // delivery.
                if (billType == EnumClass.BillType.Delivery)
                {
                    //未结账的外送单（不限营业日）
                    DataTable dtOrdered = NorralinBill_BLL.Instance().GetSelDeliveryBill(billNo, (int)billType, (int)EnumClass.returnType.normal, (int)EnumClass.BillStatus.ordered, chainId, restId, 0, pageNum);
                    AddRows(dtOrdered, true);
                    //本营业日已结账的外送单（含有退品的账单）
                    foreach (EnumClass.returnType returnType in Enum.GetValues(typeof(EnumClass.returnType)))
                    {
                        DataTable dtCheckOut = NorralinBill_BLL.Instance().GetSelDeliveryBill(billNo, (int)billType, (int)returnType, (int)EnumClass.BillStatus.checkOut, chainId, restId, startTime, endTime, 0, pageNum);
                        AddRows(dtCheckOut, true);
                    }
                }
                else
                {
                    //各退单类型的已结账账单（正常、退单、退品、退换品）
                    foreach (EnumClass.returnType returnType in Enum.GetValues(typeof(EnumClass.returnType)))
                    {
                        // The query takes a single return type, so results are appended type by
                        // type in enum order.
                        DataTable dt = NorralinBill_BLL.Instance().GetSelBill(billNo, (int)billType, (int)returnType, (int)EnumClass.BillStatus.checkOut, chainId, restId, startTime, endTime, 0, pageNum);
                        AddRows(dt, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the rows added before the exception stay, and the count below still
                // reflects them.
                Log.BugInfo("查询账单失败!", ex.ToString(), "");
            }
            // AllowUserToAddRows is false, so Rows.Count holds only real bills.
            lbInfo.Text = "共 " + dgvBill.Rows.Count + " 单";
        }

        private void AddRows(DataTable dt, bool isDelivery)
        {
            if (dt == null)
            {
                return;
            }
            foreach (DataRow dr in dt.Rows)
            {
                string status = "";
                if (isDelivery)
                {
                    // bill_status is compared as text against the numeric value of ordered.
                    // Non-delivery rows leave the status blank.
                    status = Convert.ToString(dr["bill_status"]) == ((int)EnumClass.BillStatus.ordered).ToString() ? "未结账" : "已结账";
                }
                // Delivery rows show the contact phone and payable_cost. Other rows show number
                // and real_total_cost.
                string numberOrTel = isDelivery ? Convert.ToString(dr["contact_tel"]) : Convert.ToString(dr["number"]);
                decimal money = 0;
                decimal.TryParse(Convert.ToString(isDelivery ? dr["payable_cost"] : dr["real_total_cost"]), out money);
                int index = dgvBill.Rows.Add(Convert.ToString(dr["bill_id"]), Convert.ToString(dr["bill_no"]), numberOrTel, money.ToString("0.##"), Convert.ToString(dr["name"]), status);
                // The Tag is read back by dgvBill_CellClick with a bool cast, so every added row
                // must set it.
                dgvBill.Rows[index].Tag = isDelivery;
            }
        }

        private void dgvBill_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking the header row gives RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgvBill.Rows[e.RowIndex];
            string billId = Convert.ToString(row.Cells["bill_id"].Value);
            if (string.IsNullOrEmpty(billId))
            {
                return;
            }
            // alInfo only satisfies the ref parameter, and its contents are not read here.
            ArrayList alInfo = new ArrayList();
            BasicClass.Instance().myFrmDish.FillBillPayInfo(billId, (bool)row.Tag, ref alInfo);
        }

        private void tbBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter reruns the current type with the new text instead of switching to eat-in.
                FindBill(selBillType);
            }
        }

        private void SetButtonColor()
        {
            // Exactly one button is orange, the one matching selBillType, and the others are gray.
            btnFind_Eat.BackColor = selBillType == EnumClass.BillType.Eat ? PelroRen.UiStyle.Orange : PelroRen.UiStyle.Gray;
            btnFind_Pack.BackColor = selBillType == EnumClass.BillType.Pack ? PelroRen.UiStyle.Orange : PelroRen.UiStyle.Gray;
            btnFind_Delivery.BackColor = selBillType == EnumClass.BillType.Delivery ? PelroRen.UiStyle.Orange : PelroRen.UiStyle.Gray;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are not sortable, so rows stay in the order the queries added them.
        /// </summary>
        private DataGridViewTextBoxColumn NewColumn(string name, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.HeaderText = header;
            column.Width = width;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return column;
        }

        /// <summary>
        /// The hidden bill_id column is the cell that dgvBill_CellClick reads to find the bill.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbBillNo = PelroRen.UiStyle.TextBox("tbBillNo", 10, 12, 200, 20);
            this.btnFind_Eat = PelroRen.UiStyle.Button("btnFind_Eat", "堂食", PelroRen.UiStyle.Orange, 220, 8, 90, 44);
            this.btnFind_Pack = PelroRen.UiStyle.Button("btnFind_Pack", "外带", PelroRen.UiStyle.Gray, 315, 8, 90, 44);
            this.btnFind_Delivery = PelroRen.UiStyle.Button("btnFind_Delivery", "外送", PelroRen.UiStyle.Gray, 410, 8, 90, 44);
            this.lbInfo = PelroRen.UiStyle.Label("lbInfo", "", 510, 12, 150, 36, 16F, PelroRen.UiStyle.Gray);
            this.dgvBill = new DataGridView();
            ((ISupportInitialize)(this.dgvBill)).BeginInit();
            this.SuspendLayout();
            this.tbBillNo.KeyPress += new KeyPressEventHandler(this.tbBillNo_KeyPress);
            this.btnFind_Eat.Click += new EventHandler(this.btnFind_Eat_Click);
            this.btnFind_Pack.Click += new EventHandler(this.btnFind_Pack_Click);
            this.btnFind_Delivery.Click += new EventHandler(this.btnFind_Delivery_Click);
            // 
            // dgvBill
            // 
            this.dgvBill.AllowUserToAddRows = false;
            this.dgvBill.AllowUserToDeleteRows = false;
            this.dgvBill.AllowUserToResizeRows = false;
            this.dgvBill.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvBill.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBill.BackgroundColor = Color.White;
            this.dgvBill.Columns.Add(NewColumn("bill_id", "", 10));
            this.dgvBill.Columns.Add(NewColumn("bill_no", "单号", 100));
            this.dgvBill.Columns.Add(NewColumn("number", "牌号/电话", 120));
            this.dgvBill.Columns.Add(NewColumn("money", "金额", 100));
            this.dgvBill.Columns.Add(NewColumn("name", "收银员", 100));
            this.dgvBill.Columns.Add(NewColumn("status", "状态", 80));
            this.dgvBill.Columns["bill_id"].Visible = false;
            this.dgvBill.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvBill.Location = new Point(10, 60);
            this.dgvBill.MultiSelect = false;
            this.dgvBill.Name = "dgvBill";
            this.dgvBill.ReadOnly = true;
            this.dgvBill.RowHeadersVisible = false;
            this.dgvBill.RowTemplate.Height = 40;
            this.dgvBill.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBill.Size = new Size(640, 600);
            this.dgvBill.CellClick += new DataGridViewCellEventHandler(this.dgvBill_CellClick);
            this.BackColor = Color.White;
            this.Controls.Add(this.tbBillNo);
            this.Controls.Add(this.btnFind_Eat);
            this.Controls.Add(this.btnFind_Pack);
            this.Controls.Add(this.btnFind_Delivery);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.dgvBill);
            this.Name = "SelBill";
            this.Size = new Size(660, 670);
            ((ISupportInitialize)(this.dgvBill)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
