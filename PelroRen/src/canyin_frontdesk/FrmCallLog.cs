/*
 * Shows the current day's incoming call records in a ten-row grid with paging buttons. On load, it
 * fetches the day's records from the business layer for this chain, restaurant and device, then
 * works out how many pages there are. InitData then creates ten blank rows, and
 * DisplayRechareRecord fills them with the current page. The load handler, the paging handlers and
 * the display method all share listCallLog, sumRecordCount, currentPageNum and sumPageNum.
 * Clicking the link cell of a filled row hands that record to the dish form's GoToOrder and sets
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;
using MyModel;
using MyBLL;
using MyCommon;
using MyResources;

namespace PelroRen.canyin_frontdesk
{
	public class FrmCallLog : MyFrmBox
	{
		/// <summary>
		/// Holds every record for the day; each page reads a slice of ten entries by index.
		/// </summary>
		private List<NorralinCallLog> listCallLog = new List<NorralinCallLog>();
		/// <summary>
		/// Page numbers start at 1.
		/// </summary>
		private int currentPageNum = 1;
		private int sumRecordCount = 0;
		/// <summary>
		/// Set on load to the number of records divided by ten, rounded up, so it becomes 0 when
		/// there are no records.
		/// </summary>
		private int sumPageNum = 1;
		public MyButton BtnCancel;
		private DataGridView dgView;
		public MyButton btnNext;
		public MyButton btnPrev;
		private Label lbLine1;
		private Label lbLine3;
		private Label lbRechargeCount;
		private DataGridViewTextBoxColumn ccl_id;
		private DataGridViewTextBoxColumn call_time;
		private DataGridViewTextBoxColumn contact_person;
		private DataGridViewTextBoxColumn contact_tel;
		private DataGridViewTextBoxColumn last_address;
		private DataGridViewLinkColumn operation;
		private TableLayoutPanel tableLayoutPanel1;
		private Label lb5;
		private Label lb4;
		private Label lb3;
		private Label lb2;
		private Label lb1;
		private Label label2;
		private IContainer components = null;

		public FrmCallLog(int locationX, int locationY)
		{
			this.InitializeComponent();
			base.SetTitle("今日来电记录");
			base.Location = new Point(locationX, locationY);
			// The width is the dish form's width minus 310, and the height matches the dish form.
			base.Size = new Size(BasicClass.Instance().myFrmDish.Width - 310, BasicClass.Instance().myFrmDish.Height);
			this.dgView.AllowUserToResizeColumns = false;
			this.dgView.AllowUserToResizeRows = false;
			this.dgView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgView.EnableHeadersVisualStyles = false;
			this.dgView.RowTemplate.MinimumHeight = 40;
			this.dgView.MultiSelect = false;
			this.dgView.ColumnHeadersHeight = 40;
			this.dgView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
			this.dgView.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.dgView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dgView.RowHeadersVisible = false;
			this.dgView.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#FDBC74");
			this.dgView.DefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#333333");
			this.dgView.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
			this.dgView.RowsDefaultCellStyle.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.dgView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
			this.btnPrev.BackgroundImage = ImageResources.Bill_PageLeft;
			this.btnNext.BackgroundImage = ImageResources.Bill_PageRight;
			// Column 0 is the hidden column holding the record. Columns 1 to 5 copy their widths
			// from the percentage-sized header labels, so they line up with the layout panel.
			this.dgView.Columns[1].Width = this.lb1.Width;
			this.dgView.Columns[2].Width = this.lb2.Width;
			this.dgView.Columns[3].Width = this.lb3.Width;
			this.dgView.Columns[4].Width = this.lb4.Width;
			this.dgView.Columns[5].Width = this.lb5.Width;
		}

		/// <summary>
		/// This must run before DisplayRechareRecord, which writes to Rows[0] through Rows[9]
		/// without checking that they exist. The count label reads sumRecordCount, so the load
		/// handler has to set that first.
		/// </summary>
		public void InitData()
		{
			this.dgView.Rows.Clear();
			for (int i = 0; i < 10; i++)
			{
				this.dgView.Rows.Add();
			}
			this.currentPageNum = 1;
			this.lbRechargeCount.Text = string.Format("共{0}条", this.sumRecordCount);
			this.DisplayRechareRecord();
		}

		private void FrmMemberRechargeRecord_Load(object sender, EventArgs e)
		{
			// The start and end strings cover the current day, from 00:00:00 to 23:59:59.
			string deviceArrivalTime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
			string text = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
			this.listCallLog = NorralinCallLog_BLL.Instance().GetNorralinCallLogList(BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo, deviceArrivalTime, text);
			this.sumRecordCount = this.listCallLog.Count;
			// Example: 23 records gives 23 / 10 = 2 with remainder 3, so 3 pages. With 0 records
			// it gives 0 pages, and the Next button then shows the last-page message.
			this.sumPageNum = this.sumRecordCount / 10;
			if (this.sumRecordCount % 10 > 0)
			{
				this.sumPageNum++;
			}
			this.InitData();
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			if (this.currentPageNum - 1 >= 1)
			{
				this.currentPageNum--;
				this.DisplayRechareRecord();
			}
			else
			{
				BasicClass.Instance().ErrorBox("已是第一页");
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (this.currentPageNum < this.sumPageNum)
			{
				this.currentPageNum++;
				this.DisplayRechareRecord();
			}
			else
			{
				BasicClass.Instance().ErrorBox("已是最后一页");
			}
		}

		/// <summary>
		/// Row i of page p shows record (p - 1) * 10 + i. For example, page 3, row 4 shows record
		/// 24. Rows past the end are blanked so that the previous page's data does not stay on
		/// screen.
		/// </summary>
		private void DisplayRechareRecord()
		{
			this.dgView.SuspendLayout();
			for (int i = 0; i < 10; i++)
			{
				int num = (this.currentPageNum - 1) * 10 + i;
				DataGridViewRow dataGridViewRow = this.dgView.Rows[i];
				if (num < this.sumRecordCount)
				{
					NorralinCallLog norralinCallLog = this.listCallLog[num];
					dataGridViewRow.Cells["ccl_id"].Value = norralinCallLog;
					// callTime is parsed as a date, and only the time of day is shown.
					dataGridViewRow.Cells["call_time"].Value = Convert.ToDateTime(norralinCallLog.callTime).ToString("HH:mm:ss");
					dataGridViewRow.Cells["contact_person"].Value = norralinCallLog.contactPerson;
					dataGridViewRow.Cells["contact_tel"].Value = norralinCallLog.contactTel;
					dataGridViewRow.Cells["last_address"].Value = norralinCallLog.lastAddress;
					dataGridViewRow.Cells["operation"].Value = "去点餐";
				}
				else
				{
					// A null record marks the row as empty, and the click handler checks for this.
					dataGridViewRow.Cells["ccl_id"].Value = null;
					dataGridViewRow.Cells["call_time"].Value = "";
					dataGridViewRow.Cells["contact_person"].Value = "";
					dataGridViewRow.Cells["contact_tel"].Value = "";
					dataGridViewRow.Cells["last_address"].Value = "";
					dataGridViewRow.Cells["operation"].Value = "";
				}
			}
			this.dgView.ResumeLayout();
			this.dgView.Update();
			// Row 0 always exists here, because InitData created ten rows.
			this.dgView.Rows[0].Selected = true;
		}

		private void cbCanal_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marks every key press as handled.
			e.Handled = true;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void dgView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				int rowIndex = e.RowIndex;
				// Reacts only to the operation link column and only on rows that hold a record, so
				// clicks on blank rows and on the header row are ignored.
				if (this.dgView.Rows[rowIndex].Cells["ccl_id"].Value != null && this.dgView.Columns[e.ColumnIndex].Name == "operation")
				{
					NorralinCallLog callLog = (NorralinCallLog)this.dgView.Rows[rowIndex].Cells["ccl_id"].Value;
					BasicClass.Instance().myFrmDish.GoToOrder(callLog);
					// For a form shown with ShowDialog, setting DialogResult closes it.
					base.DialogResult = DialogResult.OK;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. The percentage columns of the layout panel set the header label
		/// widths that the constructor later copies to the grid columns.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.BtnCancel = new MyButton();
			this.dgView = new DataGridView();
			this.ccl_id = new DataGridViewTextBoxColumn();
			this.call_time = new DataGridViewTextBoxColumn();
			this.contact_person = new DataGridViewTextBoxColumn();
			this.contact_tel = new DataGridViewTextBoxColumn();
			this.last_address = new DataGridViewTextBoxColumn();
			this.operation = new DataGridViewLinkColumn();
			this.btnNext = new MyButton();
			this.btnPrev = new MyButton();
			this.lbLine1 = new Label();
			this.lbLine3 = new Label();
			this.lbRechargeCount = new Label();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lb1 = new Label();
			this.lb2 = new Label();
			this.lb3 = new Label();
			this.lb4 = new Label();
			this.lb5 = new Label();
			this.label2 = new Label();
			((ISupportInitialize)this.dgView).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.BtnCancel.Anchor = AnchorStyles.None;
			this.BtnCancel.BackColor = Color.FromArgb(46, 204, 94);
			this.BtnCancel.Cursor = Cursors.Hand;
			this.BtnCancel.FlatAppearance.BorderColor = Color.FromArgb(46, 204, 94);
			this.BtnCancel.FlatAppearance.BorderSize = 0;
			this.BtnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 204, 94);
			this.BtnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(46, 204, 94);
			this.BtnCancel.FlatStyle = FlatStyle.Flat;
			this.BtnCancel.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.BtnCancel.ForeColor = Color.White;
			this.BtnCancel.Location = new Point(310, 669);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new Size(100, 56);
			this.BtnCancel.TabIndex = 36;
			this.BtnCancel.Text = "关闭";
			this.BtnCancel.UseVisualStyleBackColor = false;
			this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
			this.dgView.AllowUserToAddRows = false;
			this.dgView.AllowUserToDeleteRows = false;
			this.dgView.AllowUserToResizeColumns = false;
			this.dgView.AllowUserToResizeRows = false;
			this.dgView.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dgView.BackgroundColor = Color.White;
			this.dgView.BorderStyle = BorderStyle.None;
			this.dgView.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
			this.dgView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dgView.ColumnHeadersHeight = 40;
			this.dgView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgView.Columns.AddRange(new DataGridViewColumn[]
			{
				this.ccl_id,
				this.call_time,
				this.contact_person,
				this.contact_tel,
				this.last_address,
				this.operation
			});
			this.dgView.GridColor = Color.Gainsboro;
			this.dgView.Location = new Point(20, 72);
			this.dgView.Margin = new Padding(3, 4, 3, 4);
			this.dgView.Name = "dgView";
			this.dgView.ReadOnly = true;
			this.dgView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dgView.RowHeadersVisible = false;
			dataGridViewCellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.dgView.RowsDefaultCellStyle = dataGridViewCellStyle;
			this.dgView.RowTemplate.Height = 23;
			this.dgView.ScrollBars = ScrollBars.None;
			this.dgView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgView.Size = new Size(674, 440);
			this.dgView.TabIndex = 106;
			this.dgView.CellContentClick += new DataGridViewCellEventHandler(this.dgView_CellContentClick);
			this.ccl_id.HeaderText = "ccl_id";
			this.ccl_id.Name = "ccl_id";
			this.ccl_id.ReadOnly = true;
			this.ccl_id.Visible = false;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.call_time.DefaultCellStyle = dataGridViewCellStyle2;
			this.call_time.HeaderText = "来电时间";
			this.call_time.Name = "call_time";
			this.call_time.ReadOnly = true;
			this.call_time.Resizable = DataGridViewTriState.False;
			this.call_time.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.contact_person.HeaderText = "姓名";
			this.contact_person.Name = "contact_person";
			this.contact_person.ReadOnly = true;
			this.contact_person.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.contact_tel.HeaderText = "来电号码";
			this.contact_tel.Name = "contact_tel";
			this.contact_tel.ReadOnly = true;
			this.contact_tel.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.last_address.HeaderText = "地址";
			this.last_address.Name = "last_address";
			this.last_address.ReadOnly = true;
			this.last_address.Width = 295;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.operation.DefaultCellStyle = dataGridViewCellStyle3;
			this.operation.HeaderText = "操作";
			this.operation.Name = "operation";
			this.operation.ReadOnly = true;
			this.operation.Resizable = DataGridViewTriState.True;
			this.operation.Width = 80;
			this.btnNext.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnNext.BackColor = Color.FromArgb(74, 74, 74);
			this.btnNext.Cursor = Cursors.Hand;
			this.btnNext.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
			this.btnNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
			this.btnNext.FlatStyle = FlatStyle.Flat;
			this.btnNext.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btnNext.ForeColor = Color.White;
			this.btnNext.Location = new Point(637, 520);
			this.btnNext.Margin = new Padding(3, 4, 3, 4);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(57, 57);
			this.btnNext.TabIndex = 105;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnPrev.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnPrev.BackColor = Color.FromArgb(74, 74, 74);
			this.btnPrev.Cursor = Cursors.Hand;
			this.btnPrev.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
			this.btnPrev.FlatAppearance.BorderSize = 0;
			this.btnPrev.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
			this.btnPrev.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
			this.btnPrev.FlatStyle = FlatStyle.Flat;
			this.btnPrev.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btnPrev.ForeColor = Color.White;
			this.btnPrev.Location = new Point(571, 520);
			this.btnPrev.Margin = new Padding(3, 4, 3, 4);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new Size(57, 57);
			this.btnPrev.TabIndex = 104;
			this.btnPrev.UseVisualStyleBackColor = false;
			this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
			this.lbLine1.BackColor = Color.Gainsboro;
			this.lbLine1.Location = new Point(20, 72);
			this.lbLine1.Name = "lbLine1";
			this.lbLine1.Size = new Size(1, 440);
			this.lbLine1.TabIndex = 107;
			this.lbLine3.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lbLine3.BackColor = Color.Gainsboro;
			this.lbLine3.Location = new Point(21, 512);
			this.lbLine3.Name = "lbLine3";
			this.lbLine3.Size = new Size(675, 1);
			this.lbLine3.TabIndex = 109;
			this.lbRechargeCount.AutoSize = true;
			this.lbRechargeCount.BackColor = Color.Transparent;
			this.lbRechargeCount.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbRechargeCount.ForeColor = Color.FromArgb(255, 136, 42);
			this.lbRechargeCount.Location = new Point(19, 520);
			this.lbRechargeCount.Name = "lbRechargeCount";
			this.lbRechargeCount.Size = new Size(60, 21);
			this.lbRechargeCount.TabIndex = 110;
			this.lbRechargeCount.Text = "共10条";
			this.tableLayoutPanel1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.81223f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.81223f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.81223f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43.71754f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.84579f));
			this.tableLayoutPanel1.Controls.Add(this.lb5, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.lb4, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.lb3, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.lb2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lb1, 0, 0);
			this.tableLayoutPanel1.Location = new Point(20, 600);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(674, 30);
			this.tableLayoutPanel1.TabIndex = 111;
			this.lb1.Dock = DockStyle.Fill;
			this.lb1.Location = new Point(0, 0);
			this.lb1.Margin = new Padding(0, 0, 1, 0);
			this.lb1.Name = "lb1";
			this.lb1.Size = new Size(98, 30);
			this.lb1.TabIndex = 0;
			this.lb1.Text = "1";
			this.lb2.Dock = DockStyle.Fill;
			this.lb2.Location = new Point(99, 0);
			this.lb2.Margin = new Padding(0, 0, 1, 0);
			this.lb2.Name = "lb2";
			this.lb2.Size = new Size(98, 30);
			this.lb2.TabIndex = 1;
			this.lb2.Text = "2";
			this.lb3.Dock = DockStyle.Fill;
			this.lb3.Location = new Point(198, 0);
			this.lb3.Margin = new Padding(0, 0, 1, 0);
			this.lb3.Name = "lb3";
			this.lb3.Size = new Size(98, 30);
			this.lb3.TabIndex = 2;
			this.lb3.Text = "3";
			this.lb4.Dock = DockStyle.Fill;
			this.lb4.Location = new Point(297, 0);
			this.lb4.Margin = new Padding(0, 0, 1, 0);
			this.lb4.Name = "lb4";
			this.lb4.Size = new Size(293, 30);
			this.lb4.TabIndex = 3;
			this.lb4.Text = "4";
			this.lb5.Dock = DockStyle.Fill;
			this.lb5.Location = new Point(591, 0);
			this.lb5.Margin = new Padding(0, 0, 1, 0);
			this.lb5.Name = "lb5";
			this.lb5.Size = new Size(82, 30);
			this.lb5.TabIndex = 4;
			this.lb5.Text = "5";
			this.label2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.label2.Location = new Point(16, 587);
			this.label2.Name = "label2";
			this.label2.Size = new Size(680, 43);
			this.label2.TabIndex = 112;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(714, 768);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.lbRechargeCount);
			base.Controls.Add(this.lbLine3);
			base.Controls.Add(this.lbLine1);
			base.Controls.Add(this.dgView);
			base.Controls.Add(this.btnPrev);
			base.Controls.Add(this.btnNext);
			base.Controls.Add(this.BtnCancel);
			base.Name = "FrmCallLog";
			base.StartPosition = FormStartPosition.Manual;
			base.Load += new EventHandler(this.FrmMemberRechargeRecord_Load);
			base.Controls.SetChildIndex(this.BtnCancel, 0);
			base.Controls.SetChildIndex(this.btnNext, 0);
			base.Controls.SetChildIndex(this.btnPrev, 0);
			base.Controls.SetChildIndex(this.dgView, 0);
			base.Controls.SetChildIndex(this.lbLine1, 0);
			base.Controls.SetChildIndex(this.lbLine3, 0);
			base.Controls.SetChildIndex(this.lbRechargeCount, 0);
			base.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			((ISupportInitialize)this.dgView).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
