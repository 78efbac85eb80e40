/*
 * Queries shift-handover records from the cloud for the current chain, restaurant and device,
 * filtered by a date range and a handover name, one page at a time. LoadData builds a GET URL from
 * the filters and currentPage, reads the JSON into ShiftRecordResult, recomputes pageCount from
 * totalCount and fills the grid. The search button resets to page 1, and the paging buttons move
 * currentPage within 1..pageCount. A row's 查看 link passes that record to frmShiftRecordDetail,
 * which is shown on the main form's panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen.canyin_main
{
    /// <summary>
    /// 交班记录：按日期和交班人查询云端的历史交班记录（每页10条），可查看详情并补打
    /// </summary>
    public class frmReliefInfo : Form
    {
        /// <summary>
        /// 查询交班记录的返回
        /// </summary>
        private class ShiftRecordResult
        {
            public string resultCode { get; set; }
            public string resultDesc { get; set; }
            public int totalCount { get; set; }
            /// <summary>
            /// LoadData treats resultCode "200" as success and a null list as empty.
            /// </summary>
            public List<NorralinShiftRecord> shiftRecordList { get; set; }
        }

        private IContainer components = null;
        private Label labelName;
        private Label label1;
        private DateTimePicker dtpStart;
        private Label label2;
        private DateTimePicker dtpEnd;
        private Label label3;
        private TextBox tbShiftName;
        private MyButton btnSearch;
        private DataGridView dgvShift;
        private MyButton btnPrev;
        private MyButton btnNext;
        private Label lbPage;
        private frmMain MyFrmMain = null;
        private List<NorralinShiftRecord> shiftRecordList = new List<NorralinShiftRecord>();
        private int pageSize = 10;
        private int currentPage = 1;
        /// <summary>
        /// Recomputed after each successful query, and btnNext uses it as the upper bound.
        /// </summary>
        private int pageCount = 1;

        public frmReliefInfo(frmMain MyFrmMain)
        {
            InitializeComponent();
            this.MyFrmMain = MyFrmMain;
            // The default range runs from seven days before today through today.
            dtpStart.Value = DateTime.Today.AddDays(-7);
            dtpEnd.Value = DateTime.Today;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new query starts again on page 1, so an old page number is not applied to a
            // different filter.
            currentPage = 1;
            LoadData();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (currentPage <= 1)
            {
                BasicClass.Instance().ErrorBox("已是第一页");
                return;
            }
            currentPage--;
            LoadData();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (currentPage >= pageCount)
            {
                BasicClass.Instance().ErrorBox("已是最后一页");
                return;
            }
            currentPage++;
            LoadData();
        }

        /// <summary>
        /// 查询当前页的交班记录
        /// </summary>
        private void LoadData()
        {
            dgvShift.Rows.Clear();
            shiftRecordList = new List<NorralinShiftRecord>();
            // The arguments fill the format's placeholders in order: chain, restaurant, device,
            // start and end dates as yyyy-MM-dd, the name, the page number and the page size. The
            // name is escaped so that spaces and non-ASCII characters are percent-encoded.
            string url = string.Format(BasicClass.Instance().cloudUrlPrefix + Lanvetro8Config.searchShiftRecord, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId,
                BasicClass.Instance().basicInfo.deviceNo, dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"), Uri.EscapeDataString(tbShiftName.Text.Trim()), currentPage, pageSize);
            string resultStr = "";
            // On a failed request the page label is cleared, and the grid stays empty because it
            // was cleared above.
            if (!SendDataToCloud.SendGetDataToUrl(url, ref resultStr, true, 30))
            {
                lbPage.Text = "";
                BasicClass.Instance().ErrorBox("您的网络已断开，联网后才能查看！");
                return;
            }
            ShiftRecordResult result = JsonConvert.DeserializeObject<ShiftRecordResult>(resultStr);
            // On a failure response the grid stays empty and pageCount keeps its old value.
            if (result == null || result.resultCode != "200")
            {
                BasicClass.Instance().ErrorBox(result == null ? "查询交班记录失败！" : result.resultDesc);
                return;
            }
            shiftRecordList = result.shiftRecordList ?? new List<NorralinShiftRecord>();
            // This is ceiling division: 25 records at 10 per page give 2 + 1 = 3 pages. Zero
            // records give 0, which is raised to 1 so the label reads 1/1.
            pageCount = result.totalCount / pageSize + (result.totalCount % pageSize > 0 ? 1 : 0);
            if (pageCount == 0)
            {
                pageCount = 1;
            }
            lbPage.Text = string.Format("共{0}条  {1}/{2}页", result.totalCount, currentPage, pageCount);
            foreach (NorralinShiftRecord record in shiftRecordList)
            {
                // A missing summary shows 0, and the format drops trailing zeros, so 12.50 shows
                // as 12.5 and 12.00 as 12.
                string totalMoney = record.incomeSummaryRecordEntity == null ? "0" : record.incomeSummaryRecordEntity.totalMoney.ToString("0.##");
                dgvShift.Rows.Add(record.name, record.lastShiftTime ?? "", record.createTime, totalMoney, "查看");
            }
        }

        private void dgvShift_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the 操作 link column opens the details, and the row index maps onto
            // shiftRecordList in the order the rows were added.
            if (e.RowIndex < 0 || e.RowIndex >= shiftRecordList.Count || dgvShift.Columns[e.ColumnIndex].Name != "operation")
            {
                return;
            }
            frmShiftRecordDetail frmShiftRecordDetail = new frmShiftRecordDetail(shiftRecordList[e.RowIndex], MyFrmMain);
            MyFrmMain.displayFormOnPanel(frmShiftRecordDetail);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.label1 = new Label();
            this.dtpStart = new DateTimePicker();
            this.label2 = new Label();
            this.dtpEnd = new DateTimePicker();
            this.label3 = new Label();
            this.tbShiftName = new TextBox();
            this.btnSearch = new MyButton();
            this.dgvShift = new DataGridView();
            this.btnPrev = new MyButton();
            this.btnNext = new MyButton();
            this.lbPage = new Label();
            ((ISupportInitialize)(this.dgvShift)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelName.Location = new Point(20, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(300, 28);
            this.labelName.Text = "首页>门店管理>交班记录";
            Label[] labels = { label1, label2, label3 };
            string[] texts = { "开始日期：", "结束日期：", "交班人：" };
            Control[] inputs = { dtpStart, dtpEnd, tbShiftName };
            string[] names = { "dtpStart", "dtpEnd", "tbShiftName" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                labels[i].Location = new Point(20 + i * 270, 60);
                labels[i].Name = "label" + (i + 1);
                labels[i].Size = new Size(90, 30);
                labels[i].Text = texts[i];
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                inputs[i].Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point);
                inputs[i].Location = new Point(110 + i * 270, 58);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(160, 30);
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            MyButton[] buttons = { btnSearch, btnPrev, btnNext };
            string[] btnNames = { "btnSearch", "btnPrev", "btnNext" };
            string[] btnTexts = { "查询", "上一页", "下一页" };
            Point[] btnPoints = { new Point(840, 54), new Point(660, 640), new Point(800, 640) };
            EventHandler[] handlers = { btnSearch_Click, btnPrev_Click, btnNext_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].BackColor = Color.FromArgb(255, 136, 42);
                buttons[i].Cursor = Cursors.Hand;
                buttons[i].FlatAppearance.BorderSize = 0;
                buttons[i].FlatStyle = FlatStyle.Flat;
                buttons[i].Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                buttons[i].ForeColor = Color.White;
                buttons[i].Location = btnPoints[i];
                buttons[i].Name = btnNames[i];
                buttons[i].Size = new Size(120, 40);
                buttons[i].Text = btnTexts[i];
                buttons[i].UseVisualStyleBackColor = false;
                buttons[i].Click += handlers[i];
                this.Controls.Add(buttons[i]);
            }
            // 
            // dgvShift
            // 
            this.dgvShift.AllowUserToAddRows = false;
            this.dgvShift.AllowUserToDeleteRows = false;
            this.dgvShift.AllowUserToResizeRows = false;
            this.dgvShift.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShift.BackgroundColor = Color.White;
            this.dgvShift.ColumnHeadersHeight = 40;
            this.dgvShift.Columns.Add("name", "交班人");
            this.dgvShift.Columns.Add("lastShiftTime", "开始时间");
            this.dgvShift.Columns.Add("createTime", "交班时间");
            this.dgvShift.Columns.Add("totalMoney", "实收金额");
            this.dgvShift.Columns.Add(new DataGridViewLinkColumn() { Name = "operation", HeaderText = "操作" });
            this.dgvShift.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvShift.Location = new Point(20, 105);
            this.dgvShift.MultiSelect = false;
            this.dgvShift.Name = "dgvShift";
            this.dgvShift.ReadOnly = true;
            this.dgvShift.RowHeadersVisible = false;
            this.dgvShift.RowTemplate.Height = 50;
            this.dgvShift.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvShift.Size = new Size(984, 525);
            this.dgvShift.CellContentClick += new DataGridViewCellEventHandler(this.dgvShift_CellContentClick);
            // 
            // lbPage
            // 
            this.lbPage.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbPage.ForeColor = Color.FromArgb(255, 136, 42);
            this.lbPage.Location = new Point(20, 645);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new Size(400, 30);
            // 
            // frmReliefInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 703);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.dgvShift);
            this.Controls.Add(this.lbPage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmReliefInfo";
            ((ISupportInitialize)(this.dgvShift)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
