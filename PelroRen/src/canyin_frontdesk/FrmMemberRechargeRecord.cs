/*
 * Loads a member's recharge orders from the member service once, when the form loads, and pages
 * them ten at a time through a grid of ten rows. Load computes the record and page counts, then
 * InitData builds the rows and shows page one. The prev and next buttons move currentPageNum and
 * redraw the grid. Each filled row keeps its order object in the hidden mro column, and clicking
 * the row's link reprints that order's recharge ticket.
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
using MyPrint;
using Newtonsoft.Json;

namespace PelroRen.canyin_frontdesk
{
	/// <summary>
	/// 会员充值记录：按会员ID向会员服务查询充值记录，每页10条，可补打充值小票
	/// </summary>
	public class FrmMemberRechargeRecord : MyFrmBox
	{
		/// <summary>
		/// Replaced by the service's list only on a 200 result; after any failure it stays empty,
		/// which gives zero records.
		/// </summary>
		private List<MemberRechargeOrder> listRechargeOrder = new List<MemberRechargeOrder>();
		private int currentPageNum = 1;
		private int sumRecordCount = 0;
		/// <summary>
		/// Page count computed in Load; it is zero when there are no records.
		/// </summary>
		private int sumPageNum = 1;
		private string mbId = "";
		public MyButton BtnCancel;
		private DataGridView dgView;
		public MyButton btnNext;
		public MyButton btnPrev;
		private Label lbLine1;
		private Label lbLine3;
		private Label lbRechargeCount;
		private DataGridViewTextBoxColumn mro;
		private DataGridViewTextBoxColumn create_time;
		private DataGridViewTextBoxColumn recharge_money;
		private DataGridViewTextBoxColumn give_money;
		private DataGridViewTextBoxColumn rest_name;
		private DataGridViewLinkColumn operation;
		private TableLayoutPanel tableLayoutPanel1;
		private Label lb5;
		private Label lb4;
		private Label lb3;
		private Label lb2;
		private Label lb1;
		private Label label2;
		private IContainer components = null;

		public FrmMemberRechargeRecord(string mbId)
		{
			this.InitializeComponent();
			// A null member ID is sent to the service as an empty string.
			this.mbId = mbId ?? "";
			base.SetTitle("充值记录");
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
			// Grid columns 1 to 5 take the widths of lb1 to lb5, which are sized by the percentage
			// columns of tableLayoutPanel1; column 0 is the hidden mro column. With the designer
			// sizes the widths are 98, 98, 98, 293 and 82.
			this.dgView.Columns[1].Width = this.lb1.Width;
			this.dgView.Columns[2].Width = this.lb2.Width;
			this.dgView.Columns[3].Width = this.lb3.Width;
			this.dgView.Columns[4].Width = this.lb4.Width;
			this.dgView.Columns[5].Width = this.lb5.Width;
		}

		/// <summary>
		/// Rows are created here and only here, so DisplayRechareRecord, which indexes rows 0 to 9,
		/// must run after this method. sumRecordCount must already be set for the count label.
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
			string sendData = GetLanvetro8Link.createJsonParams(new
			{
				chainId = BasicClass.Instance().basicInfo.chainId,
				restId = BasicClass.Instance().basicInfo.restId,
				deviceNo = BasicClass.Instance().basicInfo.deviceNo,
				mbId = this.mbId
			});
			string resultStr = "";
			string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.searchMemberInfoForRechargeByMbId;
			// A failed post shows resultStr as the error, and a reply whose resultCode is not
			// "200" shows resultDesc. Both cases leave the list empty.
			if (SendDataToCloud.SendPostDataToCloud(url, sendData, ref resultStr, true, 30))
			{
				ApiMember_RechargeRecord rechargeRecord = JsonConvert.DeserializeObject<ApiMember_RechargeRecord>(resultStr);
				if (rechargeRecord.resultCode == "200")
				{
					this.listRechargeOrder = rechargeRecord.memberRechargeOrders ?? new List<MemberRechargeOrder>();
				}
				else
				{
					BasicClass.Instance().ErrorBox(rechargeRecord.resultDesc ?? "");
				}
			}
			else
			{
				Log.BugInfo("查询会员充值记录失败\r\n", resultStr ?? "");
				BasicClass.Instance().ErrorBox(resultStr);
			}
			this.sumRecordCount = this.listRechargeOrder.Count;
			// Rounds up: 23 records give 23 / 10 = 2, plus one for the remainder 3, so 3 pages. No
			// records give 0 pages.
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
			// With 0 pages, page 1 is not below sumPageNum, so an empty list also reports the last
			// page.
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

		private void DisplayRechareRecord()
		{
			this.dgView.SuspendLayout();
			for (int i = 0; i < 10; i++)
			{
				// Page 3 with 23 records: rows 0 to 2 show records 20 to 22, and rows 3 to 9 are
				// blanked.
				int num = (this.currentPageNum - 1) * 10 + i;
				DataGridViewRow dataGridViewRow = this.dgView.Rows[i];
				if (num < this.sumRecordCount)
				{
					MemberRechargeOrder rechargeOrder = this.listRechargeOrder[num];
					// The whole order object is kept in the hidden cell so a later link click can
					// reprint it.
					dataGridViewRow.Cells["mro"].Value = rechargeOrder;
					dataGridViewRow.Cells["create_time"].Value = rechargeOrder.createTime;
					dataGridViewRow.Cells["recharge_money"].Value = rechargeOrder.rechargeMoney;
					dataGridViewRow.Cells["give_money"].Value = rechargeOrder.giveMoney;
					dataGridViewRow.Cells["rest_name"].Value = rechargeOrder.restName;
					dataGridViewRow.Cells["operation"].Value = "补打";
				}
				else
				{
					// A null here marks the row as blank, and the click handler relies on it.
					dataGridViewRow.Cells["mro"].Value = null;
					dataGridViewRow.Cells["create_time"].Value = "";
					dataGridViewRow.Cells["recharge_money"].Value = "";
					dataGridViewRow.Cells["give_money"].Value = "";
					dataGridViewRow.Cells["rest_name"].Value = "";
					dataGridViewRow.Cells["operation"].Value = "";
				}
			}
			this.dgView.ResumeLayout();
			this.dgView.Update();
			// Rows[0] exists because InitData always adds ten rows.
			this.dgView.Rows[0].Selected = true;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// 补打充值小票
		/// </summary>
		private void dgView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// Clicks on blank rows, whose mro cell is null, and clicks on any column other
				// than the link are ignored.
				if (this.dgView.Rows[e.RowIndex].Cells["mro"].Value != null && this.dgView.Columns[e.ColumnIndex].Name == "operation")
				{
					MemberRechargeOrder rechargeOrder = (MemberRechargeOrder)this.dgView.Rows[e.RowIndex].Cells["mro"].Value;
					string printData = "";
					// displayTelSetting.setInformation is copied into basicInfo right before
					// basicInfo is handed to PrintTicket.
					BasicClass.Instance().basicInfo.isAllDisplayTel = BasicClass.Instance().displayTelSetting.setInformation ?? "";
					PrintRechargeBill.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, rechargeOrder, true, ref printData);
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
		/// The grid height of 440 equals the 40 px header plus ten rows at the 40 px minimum height
		/// set in the constructor, which is why ScrollBars can be None.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.BtnCancel = new MyButton();
			this.dgView = new DataGridView();
			this.mro = new DataGridViewTextBoxColumn();
			this.create_time = new DataGridViewTextBoxColumn();
			this.recharge_money = new DataGridViewTextBoxColumn();
			this.give_money = new DataGridViewTextBoxColumn();
			this.rest_name = new DataGridViewTextBoxColumn();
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
				this.mro,
				this.create_time,
				this.recharge_money,
				this.give_money,
				this.rest_name,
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
			this.mro.HeaderText = "mro";
			this.mro.Name = "mro";
			this.mro.ReadOnly = true;
			this.mro.Visible = false;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.create_time.DefaultCellStyle = dataGridViewCellStyle2;
			this.create_time.HeaderText = "充值时间";
			this.create_time.Name = "create_time";
			this.create_time.ReadOnly = true;
			this.create_time.Resizable = DataGridViewTriState.False;
			this.create_time.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.recharge_money.HeaderText = "充值金额";
			this.recharge_money.Name = "recharge_money";
			this.recharge_money.ReadOnly = true;
			this.recharge_money.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.give_money.HeaderText = "赠送金额";
			this.give_money.Name = "give_money";
			this.give_money.ReadOnly = true;
			this.give_money.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.rest_name.HeaderText = "充值门店";
			this.rest_name.Name = "rest_name";
			this.rest_name.ReadOnly = true;
			this.rest_name.Width = 295;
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
			base.Name = "FrmMemberRechargeRecord";
			base.StartPosition = FormStartPosition.CenterParent;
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
