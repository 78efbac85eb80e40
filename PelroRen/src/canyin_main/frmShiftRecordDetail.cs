/*
 * Shows one shift handover record that the caller passes in, together with the main form that
 * hosts it. The constructor stores both, restyles the four grids and stacks myPanel2 behind
 * myPanel1. When the form loads, Relief_Load copies the record's entities into labels and grids.
 * The two image buttons then swap which panel is in front, and selectedIndex keeps the button
 * images in step with the visible panel. Print sends the same record to PrintShiftTicket, and Back
 * hands the main form a new frmReliefInfo.
 */
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using MyResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen.canyin_main
{
	/// <summary>
	/// Read-only detail view of one shift handover record. It has two overlapping tab panels,
	/// takings (myPanel1) and discounts (myPanel2), and can print the shift ticket.
	/// </summary>
	public class frmShiftRecordDetail : Form
	{
		/// <summary>
		/// Created first in InitializeComponent and passed to both LabelTx controls. Dispose
		/// releases it when disposing is true.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// InitializeComponent wires this button's Click to btnRelief_Click, so that handler is the
		/// one that prints.
		/// </summary>
		private MyButton btnPrint;

		private LabelTx labelTx14;

		private Label lbShiftInfo;

		/// <summary>
		/// The button labelled 返回. Its Click runs btnCancle_Click.
		/// </summary>
		private MyButton btnCancle;

		/// <summary>
		/// Tab header for myPanel2. It has no pressed state of its own: its MouseDown and MouseUp
		/// images are swapped between the normal and clicked pictures.
		/// </summary>
		private ImageButton btn2;

		/// <summary>
		/// Tab header for myPanel1, which holds the takings grids and is the tab shown first.
		/// </summary>
		private ImageButton btn1;

		private Panel panel4;

		/// <summary>
		/// Business takings per payment method. Columns are name, money, hidden cpt_id2 and bill
		/// count, in that index order.
		/// </summary>
		private DataGridView dgvShift2;

		private Label labMoney;

		private Label labTotal;

		private Label lbTotal2;

		private Panel panel3;

		private Label labImprest;

		private Label labImprest1;

		private Panel panel1;

		private Panel panel2;

		private Panel panel7;

		private Label label2;

		private Label label3;

		/// <summary>
		/// Member recharge takings. Columns are name, money and the hidden cpt_id3 at index 2,
		/// which Load never fills.
		/// </summary>
		private DataGridView dgvShift3;

		/// <summary>
		/// Takings summary per payment method. It is the only grid with booked, counted and
		/// over/short money columns.
		/// </summary>
		private DataGridView dgvShift1;

		private Label label5;

		private Panel panel5;

		private Label label7;

		private Panel panel6;

		private LabelTx lbErrorInfo;

		private Label lbTotal3;
		/// <summary>
		/// The designer gives it no text, so it stays blank unless Load finds bill statistics.
		/// </summary>
		private Label lbBillStatistics;

		private Label label6;

		private Label label12;

		private Label label13;

		private Label lbTotal1;

		private Label lbStocktakingMoney;

		private Label lbOverflowMoney;
		/// <summary>
		/// Holds all three takings grids, their totals and the bill statistics line. It sits at
		/// (0,160) and is 1024 by 460.
		/// </summary>
		private MyPanel myPanel1;
		/// <summary>
		/// Same size as myPanel1. Once the constructor moves it to (0,160), whichever of the two
		/// panels is in front hides the other completely.
		/// </summary>
		private MyPanel myPanel2;
		private Label label4;
		/// <summary>
		/// The designer disables this grid. Eight rows at the 30-pixel height set in the
		/// constructor take 240 pixels, which fits inside its 270-pixel height without scrolling.
		/// </summary>
		private DataGridView dgvShift4;
		private Label label8;
		private Panel panel10;
		private Label lbTotal4;
		private Label label9;
		private Label label10;
		private Label label11;
		/// <summary>
		/// Index 0 of dgvShift1. Load writes cells 0 to 3 by position, so the order of this column
		/// group must stay as AddRange lists it.
		/// </summary>
		private DataGridViewTextBoxColumn cpt_name1;
		private DataGridViewTextBoxColumn money1;
		private DataGridViewTextBoxColumn stocktaking_money;
		private DataGridViewTextBoxColumn overflow_money;
		private DataGridViewTextBoxColumn cpt_id1;
		private Label label14;
		private Label label15;
		private DataGridViewTextBoxColumn cpt_name2;
		private DataGridViewTextBoxColumn money2;
		private DataGridViewTextBoxColumn cpt_id2;
		private DataGridViewTextBoxColumn bill_count;
		private DataGridViewTextBoxColumn cpt_name;
		private DataGridViewTextBoxColumn money3;
		private DataGridViewTextBoxColumn cpt_id3;
		/// <summary>
		/// Shows the discount name at index 0. The count and money columns follow it, as Load's
		/// comment describes.
		/// </summary>
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		/// <summary>
		/// The constructor replaces this placeholder with the record passed in. Everything on
		/// screen and on the ticket comes from that object.
		/// </summary>
		private NorralinShiftRecord norralinShiftRecord = new NorralinShiftRecord();

		/// <summary>
		/// Needed for Back, which swaps the next view into this main form's panel.
		/// </summary>
		private frmMain MyFrmMain = null;

		/// <summary>
		/// 0 means myPanel1 is in front and 1 means myPanel2 is. The constructor's button images
		/// assume it starts at 0.
		/// </summary>
		private int selectedIndex = 0;

		/// <summary>
		/// Neither argument is checked for null. Load reads the record without a guard, and Back
		/// calls a method on the main form.
		/// </summary>
		public frmShiftRecordDetail(NorralinShiftRecord norralinShiftRecord, frmMain MyFrmMain)
		{
			// Must run first, because every later line touches controls that it creates.
			this.InitializeComponent();
			this.MyFrmMain = MyFrmMain;
			this.norralinShiftRecord = norralinShiftRecord;
			// Shrinks the window from the designer's 1900-wide client area to the visible 1024
			// width.
			base.Size = new System.Drawing.Size(1024, 703);
			// The designer leaves both buttons' images null, so the tab look is set only here.
			// btn1 gets the clicked picture and btn2 the normal one.
			this.btn2.BackColor = System.Drawing.Color.Transparent;
			this.btn2.MouseDownImage =  MyResources.ImageResources.btn_selBillNormal;
			this.btn2.MouseUpImage =  MyResources.ImageResources.btn_selBillNormal;
			this.btn1.BackColor = System.Drawing.Color.Transparent;
			this.btn1.MouseDownImage =  MyResources.ImageResources.btn_selBillClicked;
			this.btn1.MouseUpImage = MyResources.ImageResources.btn_selBillClicked;
			// The designer parks myPanel2 at x=1070, outside the window. Moving it onto myPanel1's
			// spot behind it makes the two panels tabs that BringToFront switches between.
			this.myPanel2.SendToBack();
			this.myPanel2.Location = new System.Drawing.Point(0, 160);
			// The designer already sets these five properties. They are set again here in the same
			// block as the style changes, and the block repeats for each of the four grids, so a
			// change to one grid's look needs the same change to the others.
			this.dgvShift1.ReadOnly = true;
			this.dgvShift1.AllowUserToResizeColumns = false;
			this.dgvShift1.AllowUserToResizeRows = false;
			this.dgvShift1.EnableHeadersVisualStyles = false;
			this.dgvShift1.MultiSelect = false;
			this.dgvShift1.RowHeadersVisible = false;
			// Assigning null drops the designer template and its 36-pixel rows. The DataGridView
			// getter then returns a fresh row, so the Height of 30 below applies to that new
			// template.
			this.dgvShift1.RowTemplate = null;
			// A 14-pixel font replaces the designer's 20-pixel cell font.
			this.dgvShift1.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			// The designer style uses near-white text (225,225,225). Without this override the
			// cell text would be almost invisible on the white background.
			this.dgvShift1.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			// The selection colours equal the normal colours, so a selected row looks just like
			// any other row.
			this.dgvShift1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
			this.dgvShift1.DefaultCellStyle.BackColor = System.Drawing.Color.White;
			this.dgvShift1.DefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			this.dgvShift1.RowTemplate.Height = 30;
			// Same settings as dgvShift1, including the null template followed by the 30-pixel
			// height.
			this.dgvShift2.ReadOnly = true;
			this.dgvShift2.AllowUserToResizeColumns = false;
			this.dgvShift2.AllowUserToResizeRows = false;
			this.dgvShift2.EnableHeadersVisualStyles = false;
			this.dgvShift2.MultiSelect = false;
			this.dgvShift2.RowHeadersVisible = false;
			this.dgvShift2.RowTemplate = null;
			this.dgvShift2.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dgvShift2.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			this.dgvShift2.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
			this.dgvShift2.DefaultCellStyle.BackColor = System.Drawing.Color.White;
			this.dgvShift2.DefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			this.dgvShift2.RowTemplate.Height = 30;
			// Same settings again, for the recharge grid.
			this.dgvShift3.ReadOnly = true;
			this.dgvShift3.AllowUserToResizeColumns = false;
			this.dgvShift3.AllowUserToResizeRows = false;
			this.dgvShift3.EnableHeadersVisualStyles = false;
			this.dgvShift3.MultiSelect = false;
			this.dgvShift3.RowHeadersVisible = false;
			this.dgvShift3.RowTemplate = null;
			this.dgvShift3.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dgvShift3.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			this.dgvShift3.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
			this.dgvShift3.DefaultCellStyle.BackColor = System.Drawing.Color.White;
			this.dgvShift3.DefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			this.dgvShift3.RowTemplate.Height = 30;
			// dgvShift4 already has dark text in the designer, but it gets the same #333333
			// override so all four grids match.
			this.dgvShift4.ReadOnly = true;
			this.dgvShift4.AllowUserToResizeColumns = false;
			this.dgvShift4.AllowUserToResizeRows = false;
			this.dgvShift4.EnableHeadersVisualStyles = false;
			this.dgvShift4.MultiSelect = false;
			this.dgvShift4.RowHeadersVisible = false;
			this.dgvShift4.RowTemplate = null;
			this.dgvShift4.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dgvShift4.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			this.dgvShift4.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
			this.dgvShift4.DefaultCellStyle.BackColor = System.Drawing.Color.White;
			this.dgvShift4.DefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
			this.dgvShift4.RowTemplate.Height = 30;
		}

		/// <summary>
		/// Handles the form's Load event, so it runs once after the constructor. It only adds rows
		/// and never clears them, so the grids start out empty. Unlike the other entities,
		/// incomeSummaryRecordEntity and its shiftDetail are read without any null check.
		/// </summary>
		private void Relief_Load(object sender, EventArgs e)
		{
			// A null start time shows as blank rather than throwing.
			this.lbShiftInfo.Text = string.Format("交班人：{0}  开始时间：{1}   结束时间：{2}   收银机编号：{3}", this.norralinShiftRecord.name, this.norralinShiftRecord.lastShiftTime ?? "", this.norralinShiftRecord.createTime, this.norralinShiftRecord.deviceNo);
			// "0.##" keeps at most two decimals and drops trailing zeros. For example, 12.50 shows
			// as "12.5" and 8.00 as "8".
			this.labImprest1.Text = this.norralinShiftRecord.sparePrice.ToString("0.##");
			// The three column totals go into labels placed under the booked, counted and
			// over/short columns, at x 150, 230 and 320.
			this.lbTotal1.Text = this.norralinShiftRecord.incomeSummaryRecordEntity.totalMoney.ToString("0.##");
			this.lbStocktakingMoney.Text = this.norralinShiftRecord.incomeSummaryRecordEntity.stocktakingMoney.ToString("0.##");
			this.lbOverflowMoney.Text = this.norralinShiftRecord.incomeSummaryRecordEntity.overflowMoney.ToString("0.##");
			// Each detail item adds one row, in list order. An empty list leaves the grid empty,
			// but the three totals above are still shown.
			foreach (IncomeSummaryDetail current in this.norralinShiftRecord.incomeSummaryRecordEntity.shiftDetail)
			{
				this.dgvShift1.Rows.Add();
				// AllowUserToAddRows is false, so there is no placeholder row and the last index
				// is the row just added.
				int index = this.dgvShift1.Rows.Count - 1;
				// The cell indexes follow the designer's column order: name, booked, counted,
				// over/short, then the hidden cpt_id1 at index 4.
				this.dgvShift1.Rows[index].Cells[0].Value = current.PayName + "：";
				// The money cells hold formatted strings, not numbers, so the grid shows them
				// exactly as "0.##" produced them.
				this.dgvShift1.Rows[index].Cells[1].Value = current.PayMoney.ToString("0.##");
				this.dgvShift1.Rows[index].Cells[2].Value = current.StocktakingMoney.ToString("0.##");
				this.dgvShift1.Rows[index].Cells[3].Value = current.OverflowMoney.ToString("0.##");
			}
			// The total stays "0" when the entity is null or has no detail rows. In that case
			// totalMoney is not shown even if it is nonzero.
			this.lbTotal2.Text = "0";
			// The list count is read only after the entity itself is found to be non-null. When
			// the entity is set, its shiftDetail must be too.
			if (this.norralinShiftRecord.cashierDetailEntity != null && this.norralinShiftRecord.cashierDetailEntity.shiftDetail.Count > 0)
			{
				this.lbTotal2.Text = this.norralinShiftRecord.cashierDetailEntity.totalMoney.ToString("0.##");
				foreach (ShiftDetail current2 in this.norralinShiftRecord.cashierDetailEntity.shiftDetail)
				{
					this.dgvShift2.Rows.Add();
					int index2 = this.dgvShift2.Rows.Count - 1;
					// A full-width colon is appended to each payment name, as in the other two
					// grids.
					this.dgvShift2.Rows[index2].Cells[0].Value = current2.PayName + "：";
					this.dgvShift2.Rows[index2].Cells[1].Value = current2.PayMoney.ToString("0.##");
					// This cell is addressed by name because index 2 holds the hidden cpt_id2
					// column. A null bill count shows as blank.
					this.dgvShift2.Rows[index2].Cells["bill_count"].Value = current2.billCount ?? "";
				}
			}
			this.lbTotal3.Text = "0";
			// Same rule as the business takings: a null entity or an empty list leaves lbTotal3 at
			// "0" and dgvShift3 empty.
			if (this.norralinShiftRecord.rechargeDetailEntity != null && this.norralinShiftRecord.rechargeDetailEntity.shiftDetail.Count > 0)
			{
				this.lbTotal3.Text = this.norralinShiftRecord.rechargeDetailEntity.totalMoney.ToString("0.##");
				foreach (ShiftDetail current3 in this.norralinShiftRecord.rechargeDetailEntity.shiftDetail)
				{
					this.dgvShift3.Rows.Add();
					int index3 = this.dgvShift3.Rows.Count - 1;
					// Only cells 0 and 1 are filled here, because this grid has no bill count
					// column.
					this.dgvShift3.Rows[index3].Cells[0].Value = current3.PayName + "：";
					this.dgvShift3.Rows[index3].Cells[1].Value = current3.PayMoney.ToString("0.##");
				}
			}
			this.lbTotal4.Text = "0";
			// These are always eight fixed rows in this order. Rows[0] to Rows[7] assume the grid
			// is empty when Load runs. If the statistics are null, the grid stays empty and the
			// total stays "0".
			if (this.norralinShiftRecord.preferentialStatistics != null)
			{
				// Each row is added and then fetched by a fixed index, so the index in each pair
				// must match the number of rows added so far.
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow = this.dgvShift4.Rows[0];
				dataGridViewRow.Cells[0].Value = "代金券";
				// Index 1 is dataGridViewTextBoxColumn3, the count, and index 2 is
				// dataGridViewTextBoxColumn2, the money. The columns were added in the order 1, 3,
				// 2. The unit suffix is 张 for sheets, 单 for bills and 分 for points.
				dataGridViewRow.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.voucherCount.ToString() + "张";
				dataGridViewRow.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.realVoucherMoney.ToString("0.##");
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow2 = this.dgvShift4.Rows[1];
				dataGridViewRow2.Cells[0].Value = "优惠券";
				dataGridViewRow2.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.realCouponCount.ToString() + "张";
				dataGridViewRow2.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.realCouponMoney.ToString("0.##");
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow3 = this.dgvShift4.Rows[2];
				dataGridViewRow3.Cells[0].Value = "抵用券";
				dataGridViewRow3.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.realCreditsCount.ToString() + "张";
				dataGridViewRow3.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.realCreditsMoney.ToString("0.##");
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow4 = this.dgvShift4.Rows[3];
				dataGridViewRow4.Cells[0].Value = "整单折扣";
				dataGridViewRow4.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.memberDiscountCount.ToString() + "单";
				dataGridViewRow4.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.memberDiscountMoney.ToString("0.##");
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow5 = this.dgvShift4.Rows[4];
				dataGridViewRow5.Cells[0].Value = "免单";
				dataGridViewRow5.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.billFreeCount.ToString() + "单";
				// For free bills the money column shows the payable cost of the waived bills.
				dataGridViewRow5.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.billFreePayableCost.ToString("0.##");
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow6 = this.dgvShift4.Rows[5];
				dataGridViewRow6.Cells[0].Value = "积分抵扣";
				dataGridViewRow6.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.useIntegral.ToString() + "分";
				dataGridViewRow6.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.realIntegralMoney.ToString("0.##");
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow7 = this.dgvShift4.Rows[6];
				dataGridViewRow7.Cells[0].Value = "手动优惠";
				dataGridViewRow7.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.manualDiscountCount.ToString() + "单";
				dataGridViewRow7.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.manualDiscount.ToString("0.##");
				this.dgvShift4.Rows.Add();
				DataGridViewRow dataGridViewRow8 = this.dgvShift4.Rows[7];
				dataGridViewRow8.Cells[0].Value = "会员价优惠";
				dataGridViewRow8.Cells[1].Value = this.norralinShiftRecord.preferentialStatistics.memberPriceDiscountCount.ToString() + "单";
				dataGridViewRow8.Cells[2].Value = this.norralinShiftRecord.preferentialStatistics.memberPriceDiscountMoney.ToString("0.##");
				// The total is taken directly from totalPreferentialMoney. It is not summed from
				// the eight money cells above.
				this.lbTotal4.Text = this.norralinShiftRecord.preferentialStatistics.totalPreferentialMoney.ToString("0.##");
			}
			// If the statistics are null, the label keeps its empty designer text.
			if(norralinShiftRecord.billStatisticsEntity != null)
            {
				// The six counts appear in this order: normal bills, returned bills, returned
				// dishes, exchanged dishes, unsettled deliveries and cancelled deliveries. Each
				// one is formatted with its default ToString.
				lbBillStatistics.Text = string.Format("正常单:共{0}单   退单:共{1}单   退品:共{2}单   退换品:共{3}单   未结外送:共{4}单   已取消外送:共{5}单", norralinShiftRecord.billStatisticsEntity.normalCount, norralinShiftRecord.billStatisticsEntity.returnBillCount,
					norralinShiftRecord.billStatisticsEntity.returnDishCount, norralinShiftRecord.billStatisticsEntity.changeDishCount, norralinShiftRecord.billStatisticsEntity.noCheckDeliveryCount,
					norralinShiftRecord.billStatisticsEntity.cancelDeliveryCount);
            }
		}

		/// <summary>
		/// Both MouseDown and MouseUp images are set, so the button keeps the same picture whether
		/// or not it is pressed. Only the images mark the active tab.
		/// </summary>
		private void btn1_Click(object sender, EventArgs e)
		{
			// Clicking the tab that is already active changes nothing.
			if (this.selectedIndex != 0)
			{
				this.btn2.MouseDownImage = MyResources.ImageResources.btn_selBillNormal;
				this.btn2.MouseUpImage = MyResources.ImageResources.btn_selBillNormal;
				this.btn1.MouseDownImage =MyResources.ImageResources.btn_selBillClicked;
				this.btn1.MouseUpImage = MyResources.ImageResources.btn_selBillClicked;
				this.selectedIndex = 0;
				// Bringing the panel to the front of the form's z-order is enough to show it.
				// Nothing is hidden or moved.
				this.myPanel1.BringToFront();
			}
		}

		/// <summary>
		/// Mirror of btn1_Click: btn2 gets the clicked picture, selectedIndex becomes 1, and
		/// myPanel2 is raised.
		/// </summary>
		private void btn2_Click(object sender, EventArgs e)
		{
			if (this.selectedIndex != 1)
			{
				this.btn1.MouseDownImage = MyResources.ImageResources.btn_selBillNormal;
				this.btn1.MouseUpImage = MyResources.ImageResources.btn_selBillNormal;
				this.btn2.MouseDownImage = MyResources.ImageResources.btn_selBillClicked;
				this.btn2.MouseUpImage =MyResources.ImageResources.btn_selBillClicked;
				this.selectedIndex = 1;
				this.myPanel2.BringToFront();
			}
		}

		/// <summary>
		/// The print call is made on each click, with no check on the record or the printer list.
		/// The message in str is filled by reference, and this method does not use it.
		/// </summary>
		private void btnRelief_Click(object sender, EventArgs e)
		{
			string str = "";
			// Prints using the shop info and front-desk printer list held by the BasicClass
			// singleton, with the shift's own person as the user name. The third argument is the
			// record this form is showing.
			BasicInfo shiftBasicInfo = (BasicInfo)CloneObject.Clone(BasicClass.Instance().basicInfo);
			// The shift's own handover person replaces the name on the BasicInfo handed to the
			// printer.
			shiftBasicInfo.name = this.norralinShiftRecord.name;
			PrintShiftTicket.Instance().PrintTicket(shiftBasicInfo, BasicClass.Instance().frontDeskPrintList, this.norralinShiftRecord, ref str);	
        }

		/// <summary>
		/// A new frmReliefInfo is built on each Back click, using the same main form reference.
		/// </summary>
		private void btnCancle_Click(object sender, EventArgs e)
		{
			// Back works by putting a new frmReliefInfo in the main form's panel. Nothing in this
			// method closes this form.
			frmReliefInfo frmReliefInfo = new frmReliefInfo(this.MyFrmMain);
			this.MyFrmMain.displayFormOnPanel(frmReliefInfo);
		}

		/// <summary>
		/// Standard form disposal. The container is released only when disposing is true, then
		/// base.Dispose handles the child controls.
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
		/// Sets up the layout that the constructor later overrides in part: row heights, grid
		/// fonts, myPanel2's position and the 1900-wide client size. It also wires Relief_Load and
		/// the four click handlers, and each BeginInit or SuspendLayout at the top is matched by an
		/// EndInit or ResumeLayout at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			this.btnCancle = new MyButton();
			this.lbShiftInfo = new Label();
			this.labelTx14 = new LabelTx(this.components);
			this.btnPrint = new MyButton();
			this.btn2 = new ImageButton();
			this.btn1 = new ImageButton();
			this.panel4 = new Panel();
			this.dgvShift2 = new DataGridView();
			this.cpt_name2 = new DataGridViewTextBoxColumn();
			this.money2 = new DataGridViewTextBoxColumn();
			this.cpt_id2 = new DataGridViewTextBoxColumn();
			this.bill_count = new DataGridViewTextBoxColumn();
			this.labMoney = new Label();
			this.labTotal = new Label();
			this.lbTotal2 = new Label();
			this.panel3 = new Panel();
			this.labImprest = new Label();
			this.labImprest1 = new Label();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.panel7 = new Panel();
			this.label2 = new Label();
			this.label3 = new Label();
			this.dgvShift3 = new DataGridView();
			this.cpt_name = new DataGridViewTextBoxColumn();
			this.money3 = new DataGridViewTextBoxColumn();
			this.cpt_id3 = new DataGridViewTextBoxColumn();
			this.dgvShift1 = new DataGridView();
			this.cpt_name1 = new DataGridViewTextBoxColumn();
			this.money1 = new DataGridViewTextBoxColumn();
			this.stocktaking_money = new DataGridViewTextBoxColumn();
			this.overflow_money = new DataGridViewTextBoxColumn();
			this.cpt_id1 = new DataGridViewTextBoxColumn();
			this.label5 = new Label();
			this.panel5 = new Panel();
			this.label7 = new Label();
			this.panel6 = new Panel();
			this.lbErrorInfo = new LabelTx(this.components);
			this.lbTotal3 = new Label();
			this.lbBillStatistics = new Label();
			this.label6 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.lbTotal1 = new Label();
			this.lbStocktakingMoney = new Label();
			this.lbOverflowMoney = new Label();
			this.myPanel1 = new MyPanel();
			this.label14 = new Label();
			this.label15 = new Label();
			this.myPanel2 = new MyPanel();
			this.label4 = new Label();
			this.dgvShift4 = new DataGridView();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			this.label8 = new Label();
			this.panel10 = new Panel();
			this.lbTotal4 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			((ISupportInitialize)this.btn2).BeginInit();
			((ISupportInitialize)this.btn1).BeginInit();
			((ISupportInitialize)this.dgvShift2).BeginInit();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.dgvShift3).BeginInit();
			((ISupportInitialize)this.dgvShift1).BeginInit();
			this.myPanel1.SuspendLayout();
			this.myPanel2.SuspendLayout();
			((ISupportInitialize)this.dgvShift4).BeginInit();
			base.SuspendLayout();
			// btnCancle
			this.btnCancle.BackColor = Color.FromArgb(111, 111, 111);
			this.btnCancle.Cursor = Cursors.Hand;
			this.btnCancle.FlatAppearance.BorderColor = Color.FromArgb(111, 111, 111);
			this.btnCancle.FlatAppearance.BorderSize = 0;
			this.btnCancle.FlatAppearance.MouseDownBackColor = Color.FromArgb(111, 111, 111);
			this.btnCancle.FlatAppearance.MouseOverBackColor = Color.FromArgb(111, 111, 111);
			this.btnCancle.FlatStyle = FlatStyle.Flat;
			this.btnCancle.Font = new Font("微软雅黑", 22f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btnCancle.ForeColor = Color.White;
			this.btnCancle.Location = new Point(486, 627);
			this.btnCancle.Name = "btnCancle";
			this.btnCancle.Size = new Size(140, 64);
			this.btnCancle.TabIndex = 81;
			this.btnCancle.Text = "返回";
			this.btnCancle.UseVisualStyleBackColor = false;
			this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
			// lbShiftInfo
			this.lbShiftInfo.AutoSize = true;
			this.lbShiftInfo.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbShiftInfo.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbShiftInfo.Location = new Point(61, 56);
			this.lbShiftInfo.Name = "lbShiftInfo";
			this.lbShiftInfo.Size = new Size(79, 20);
			this.lbShiftInfo.TabIndex = 73;
			this.lbShiftInfo.Text = "交班信息：";
			// labelTx14
			this.labelTx14.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelTx14.ForeColor = Color.Black;
			this.labelTx14.LineDistance = 5;
			this.labelTx14.Location = new Point(3, 5);
			this.labelTx14.Name = "labelTx14";
			this.labelTx14.Size = new Size(216, 24);
			this.labelTx14.TabIndex = 72;
			this.labelTx14.Text = "首页>门店管理>交班记录";
			// btnPrint
			this.btnPrint.BackColor = Color.FromArgb(249, 125, 4);
			this.btnPrint.Cursor = Cursors.Hand;
			this.btnPrint.FlatAppearance.BorderColor = Color.FromArgb(249, 125, 4);
			this.btnPrint.FlatAppearance.BorderSize = 0;
			this.btnPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb(249, 125, 4);
			this.btnPrint.FlatAppearance.MouseOverBackColor = Color.FromArgb(249, 125, 4);
			this.btnPrint.FlatStyle = FlatStyle.Flat;
			this.btnPrint.Font = new Font("微软雅黑", 22f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btnPrint.ForeColor = Color.White;
			this.btnPrint.Location = new Point(324, 627);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(140, 64);
			this.btnPrint.TabIndex = 18;
			this.btnPrint.Text = "打印";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new EventHandler(this.btnRelief_Click);
			// btn2
			this.btn2.BorderColor = Color.Empty;
			this.btn2.ClickImage = null;
			this.btn2.Cursor = Cursors.Hand;
			this.btn2.FlatStyle = FlatStyle.Flat;
			this.btn2.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btn2.Location = new Point(210, 90);
			this.btn2.MouseDownImage = null;
			this.btn2.MouseUpImage = null;
			this.btn2.MouseUpImageName = null;
			this.btn2.Name = "btn2";
			this.btn2.Size = new Size(205, 63);
			this.btn2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.btn2.TabIndex = 79;
			this.btn2.TabStop = false;
			this.btn2.Text = "优惠统计";
			this.btn2.TextAlignment = 1;
			this.btn2.Click += new EventHandler(this.btn2_Click);
			// btn1
			this.btn1.BorderColor = Color.Empty;
			this.btn1.ClickImage = null;
			this.btn1.Cursor = Cursors.Hand;
			this.btn1.FlatStyle = FlatStyle.Flat;
			this.btn1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btn1.Location = new Point(5, 90);
			this.btn1.MouseDownImage = null;
			this.btn1.MouseUpImage = null;
			this.btn1.MouseUpImageName = null;
			this.btn1.Name = "btn1";
			this.btn1.Size = new Size(204, 63);
			this.btn1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.btn1.TabIndex = 78;
			this.btn1.TabStop = false;
			this.btn1.Text = "实收汇总";
			this.btn1.TextAlignment = 1;
			this.btn1.Click += new EventHandler(this.btn1_Click);
			// panel4
			this.panel4.BackColor = Color.FromArgb(221, 221, 221);
			this.panel4.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel4.Location = new Point(5, 152);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(1010, 1);
			this.panel4.TabIndex = 80;
			// dgvShift2
			this.dgvShift2.AllowUserToAddRows = false;
			this.dgvShift2.AllowUserToDeleteRows = false;
			this.dgvShift2.AllowUserToOrderColumns = true;
			this.dgvShift2.AllowUserToResizeColumns = false;
			this.dgvShift2.AllowUserToResizeRows = false;
			this.dgvShift2.BackgroundColor = Color.White;
			this.dgvShift2.BorderStyle = BorderStyle.None;
			this.dgvShift2.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.dgvShift2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvShift2.ColumnHeadersVisible = false;
			this.dgvShift2.Columns.AddRange(new DataGridViewColumn[] { this.cpt_name2, this.money2, this.cpt_id2, this.bill_count });
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = Color.White;
			dataGridViewCellStyle1.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			dataGridViewCellStyle1.ForeColor = Color.FromArgb(225, 225, 225);
			dataGridViewCellStyle1.SelectionBackColor = Color.White;
			dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(51, 51, 51);
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			this.dgvShift2.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvShift2.Location = new Point(431, 66);
			this.dgvShift2.MultiSelect = false;
			this.dgvShift2.Name = "dgvShift2";
			this.dgvShift2.ReadOnly = true;
			this.dgvShift2.RowHeadersVisible = false;
			this.dgvShift2.RowTemplate.Height = 36;
			this.dgvShift2.ScrollBars = ScrollBars.Vertical;
			this.dgvShift2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvShift2.Size = new Size(283, 270);
			this.dgvShift2.TabIndex = 48;
			// cpt_name2
			this.cpt_name2.DataPropertyName = "cpt_name";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
			this.cpt_name2.DefaultCellStyle = dataGridViewCellStyle2;
			this.cpt_name2.HeaderText = "cpt_name2";
			this.cpt_name2.Name = "cpt_name2";
			this.cpt_name2.ReadOnly = true;
			this.cpt_name2.Width = 145;
			// money2
			this.money2.DataPropertyName = "money";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopRight;
			this.money2.DefaultCellStyle = dataGridViewCellStyle3;
			this.money2.HeaderText = "money2";
			this.money2.Name = "money2";
			this.money2.ReadOnly = true;
			this.money2.Width = 68;
			// cpt_id2
			this.cpt_id2.DataPropertyName = "cpt_id";
			this.cpt_id2.HeaderText = "cpt_id2";
			this.cpt_id2.Name = "cpt_id2";
			this.cpt_id2.ReadOnly = true;
			this.cpt_id2.Visible = false;
			// bill_count
			this.bill_count.DataPropertyName = "bill_count";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
			this.bill_count.DefaultCellStyle = dataGridViewCellStyle4;
			this.bill_count.HeaderText = "bill_count";
			this.bill_count.Name = "bill_count";
			this.bill_count.ReadOnly = true;
			this.bill_count.Width = 50;
			// labMoney
			this.labMoney.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labMoney.ForeColor = Color.FromArgb(85, 85, 85);
			this.labMoney.Location = new Point(21, 8);
			this.labMoney.Name = "labMoney";
			this.labMoney.Size = new Size(390, 30);
			this.labMoney.TabIndex = 2;
			this.labMoney.Text = "本班实收汇总";
			this.labMoney.TextAlign = ContentAlignment.MiddleCenter;
			// labTotal
			this.labTotal.AutoSize = true;
			this.labTotal.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labTotal.ForeColor = Color.FromArgb(85, 85, 85);
			this.labTotal.Location = new Point(431, 363);
			this.labTotal.Name = "labTotal";
			this.labTotal.Size = new Size(57, 27);
			this.labTotal.TabIndex = 7;
			this.labTotal.Text = "合计:";
			// lbTotal2
			this.lbTotal2.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbTotal2.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbTotal2.Location = new Point(494, 363);
			this.lbTotal2.Name = "lbTotal2";
			this.lbTotal2.Size = new Size(219, 31);
			this.lbTotal2.TabIndex = 8;
			this.lbTotal2.Text = "0";
			this.lbTotal2.TextAlign = ContentAlignment.MiddleRight;
			// panel3
			this.panel3.BackColor = Color.FromArgb(221, 221, 221);
			this.panel3.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel3.Location = new Point(419, 17);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(2, 380);
			this.panel3.TabIndex = 14;
			// labImprest
			this.labImprest.AutoSize = true;
			this.labImprest.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labImprest.ForeColor = Color.FromArgb(85, 85, 85);
			this.labImprest.Location = new Point(432, 121);
			this.labImprest.Name = "labImprest";
			this.labImprest.Size = new Size(68, 24);
			this.labImprest.TabIndex = 9;
			this.labImprest.Text = "备用金:";
			// labImprest1
			this.labImprest1.AutoSize = true;
			this.labImprest1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labImprest1.ForeColor = Color.FromArgb(85, 85, 85);
			this.labImprest1.Location = new Point(506, 121);
			this.labImprest1.Name = "labImprest1";
			this.labImprest1.Size = new Size(21, 24);
			this.labImprest1.TabIndex = 10;
			this.labImprest1.Text = "0";
			// panel1
			this.panel1.BackColor = Color.FromArgb(221, 221, 221);
			this.panel1.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel1.Location = new Point(431, 351);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(283, 1);
			this.panel1.TabIndex = 16;
			// panel2
			this.panel2.BackColor = Color.FromArgb(221, 221, 221);
			this.panel2.Controls.Add(this.panel7);
			this.panel2.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel2.Location = new Point(720, 17);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(2, 380);
			this.panel2.TabIndex = 51;
			// panel7
			this.panel7.BackColor = Color.FromArgb(221, 221, 221);
			this.panel7.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel7.Location = new Point(270, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(2, 346);
			this.panel7.TabIndex = 52;
			// label2
			this.label2.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.label2.ForeColor = Color.FromArgb(85, 85, 85);
			this.label2.Location = new Point(431, 8);
			this.label2.Name = "label2";
			this.label2.Size = new Size(283, 30);
			this.label2.TabIndex = 52;
			this.label2.Text = "营业实收统计";
			this.label2.TextAlign = ContentAlignment.MiddleCenter;
			// label3
			this.label3.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.label3.ForeColor = Color.FromArgb(85, 85, 85);
			this.label3.Location = new Point(733, 8);
			this.label3.Name = "label3";
			this.label3.Size = new Size(223, 30);
			this.label3.TabIndex = 53;
			this.label3.Text = "会员充值实收统计";
			this.label3.TextAlign = ContentAlignment.MiddleCenter;
			// dgvShift3
			this.dgvShift3.AllowUserToAddRows = false;
			this.dgvShift3.AllowUserToDeleteRows = false;
			this.dgvShift3.AllowUserToOrderColumns = true;
			this.dgvShift3.AllowUserToResizeColumns = false;
			this.dgvShift3.AllowUserToResizeRows = false;
			this.dgvShift3.BackgroundColor = Color.White;
			this.dgvShift3.BorderStyle = BorderStyle.None;
			this.dgvShift3.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.dgvShift3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvShift3.ColumnHeadersVisible = false;
			this.dgvShift3.Columns.AddRange(new DataGridViewColumn[] { this.cpt_name, this.money3, this.cpt_id3 });
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = Color.White;
			dataGridViewCellStyle5.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			dataGridViewCellStyle5.ForeColor = Color.FromArgb(225, 225, 225);
			dataGridViewCellStyle5.SelectionBackColor = Color.White;
			dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(51, 51, 51);
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
			this.dgvShift3.DefaultCellStyle = dataGridViewCellStyle5;
			this.dgvShift3.Location = new Point(733, 66);
			this.dgvShift3.MultiSelect = false;
			this.dgvShift3.Name = "dgvShift3";
			this.dgvShift3.ReadOnly = true;
			this.dgvShift3.RowHeadersVisible = false;
			this.dgvShift3.RowTemplate.Height = 36;
			this.dgvShift3.ScrollBars = ScrollBars.Vertical;
			this.dgvShift3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvShift3.Size = new Size(233, 270);
			this.dgvShift3.TabIndex = 54;
			// cpt_name
			this.cpt_name.DataPropertyName = "cpt_name";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopLeft;
			this.cpt_name.DefaultCellStyle = dataGridViewCellStyle6;
			this.cpt_name.HeaderText = "cpt_name";
			this.cpt_name.Name = "cpt_name";
			this.cpt_name.ReadOnly = true;
			this.cpt_name.Width = 145;
			// money3
			this.money3.DataPropertyName = "money";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopRight;
			this.money3.DefaultCellStyle = dataGridViewCellStyle7;
			this.money3.HeaderText = "money3";
			this.money3.Name = "money3";
			this.money3.ReadOnly = true;
			this.money3.Width = 68;
			// cpt_id3
			this.cpt_id3.DataPropertyName = "cpt_id";
			this.cpt_id3.HeaderText = "cpt_id3";
			this.cpt_id3.Name = "cpt_id3";
			this.cpt_id3.ReadOnly = true;
			this.cpt_id3.Visible = false;
			// dgvShift1
			this.dgvShift1.AllowUserToAddRows = false;
			this.dgvShift1.AllowUserToDeleteRows = false;
			this.dgvShift1.AllowUserToOrderColumns = true;
			this.dgvShift1.AllowUserToResizeColumns = false;
			this.dgvShift1.AllowUserToResizeRows = false;
			this.dgvShift1.BackgroundColor = Color.White;
			this.dgvShift1.BorderStyle = BorderStyle.None;
			this.dgvShift1.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.dgvShift1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvShift1.ColumnHeadersVisible = false;
			this.dgvShift1.Columns.AddRange(new DataGridViewColumn[] { this.cpt_name1, this.money1, this.stocktaking_money, this.overflow_money, this.cpt_id1 });
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = Color.White;
			dataGridViewCellStyle8.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			dataGridViewCellStyle8.ForeColor = Color.FromArgb(225, 225, 225);
			dataGridViewCellStyle8.SelectionBackColor = Color.White;
			dataGridViewCellStyle8.SelectionForeColor = Color.FromArgb(51, 51, 51);
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
			this.dgvShift1.DefaultCellStyle = dataGridViewCellStyle8;
			this.dgvShift1.Location = new Point(21, 66);
			this.dgvShift1.MultiSelect = false;
			this.dgvShift1.Name = "dgvShift1";
			this.dgvShift1.ReadOnly = true;
			this.dgvShift1.RowHeadersVisible = false;
			this.dgvShift1.RowTemplate.Height = 36;
			this.dgvShift1.ScrollBars = ScrollBars.Vertical;
			this.dgvShift1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvShift1.Size = new Size(390, 270);
			this.dgvShift1.TabIndex = 55;
			// cpt_name1
			this.cpt_name1.DataPropertyName = "cpt_name";
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle9.WrapMode = DataGridViewTriState.False;
			this.cpt_name1.DefaultCellStyle = dataGridViewCellStyle9;
			this.cpt_name1.HeaderText = "cpt_name";
			this.cpt_name1.Name = "cpt_name1";
			this.cpt_name1.ReadOnly = true;
			this.cpt_name1.Width = 145;
			// money1
			this.money1.DataPropertyName = "money";
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
			this.money1.DefaultCellStyle = dataGridViewCellStyle10;
			this.money1.HeaderText = "money1";
			this.money1.Name = "money1";
			this.money1.ReadOnly = true;
			this.money1.Width = 68;
			// stocktaking_money
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
			this.stocktaking_money.DefaultCellStyle = dataGridViewCellStyle11;
			this.stocktaking_money.HeaderText = "stocktaking_money ";
			this.stocktaking_money.Name = "stocktaking_money";
			this.stocktaking_money.ReadOnly = true;
			this.stocktaking_money.Width = 68;
			// overflow_money
			dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle12.WrapMode = DataGridViewTriState.False;
			this.overflow_money.DefaultCellStyle = dataGridViewCellStyle12;
			this.overflow_money.HeaderText = "overflow_money";
			this.overflow_money.Name = "overflow_money";
			this.overflow_money.ReadOnly = true;
			this.overflow_money.Width = 68;
			// cpt_id1
			this.cpt_id1.DataPropertyName = "cpt_id";
			this.cpt_id1.HeaderText = "cpt_id1";
			this.cpt_id1.Name = "cpt_id1";
			this.cpt_id1.ReadOnly = true;
			this.cpt_id1.Visible = false;
			// label5
			this.label5.AutoSize = true;
			this.label5.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.label5.ForeColor = Color.FromArgb(85, 85, 85);
			this.label5.Location = new Point(34, 363);
			this.label5.Name = "label5";
			this.label5.Size = new Size(57, 27);
			this.label5.TabIndex = 56;
			this.label5.Text = "合计:";
			// panel5
			this.panel5.BackColor = Color.FromArgb(221, 221, 221);
			this.panel5.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel5.Location = new Point(21, 351);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(390, 1);
			this.panel5.TabIndex = 58;
			// label7
			this.label7.AutoSize = true;
			this.label7.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.label7.ForeColor = Color.FromArgb(85, 85, 85);
			this.label7.Location = new Point(738, 363);
			this.label7.Name = "label7";
			this.label7.Size = new Size(57, 27);
			this.label7.TabIndex = 59;
			this.label7.Text = "合计:";
			// panel6
			this.panel6.BackColor = Color.FromArgb(221, 221, 221);
			this.panel6.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel6.Location = new Point(738, 351);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(233, 1);
			this.panel6.TabIndex = 61;
			// lbErrorInfo
			this.lbErrorInfo.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbErrorInfo.ForeColor = Color.FromArgb(249, 125, 4);
			this.lbErrorInfo.LineDistance = 5;
			this.lbErrorInfo.Location = new Point(749, 41);
			this.lbErrorInfo.Name = "lbErrorInfo";
			this.lbErrorInfo.Size = new Size(235, 0);
			this.lbErrorInfo.TabIndex = 62;
			// lbTotal3
			this.lbTotal3.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbTotal3.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbTotal3.Location = new Point(801, 363);
			this.lbTotal3.Name = "lbTotal3";
			this.lbTotal3.Size = new Size(165, 31);
			this.lbTotal3.TabIndex = 60;
			this.lbTotal3.Text = "0";
			this.lbTotal3.TextAlign = ContentAlignment.MiddleRight;
			// lbBillStatistics
			this.lbBillStatistics.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbBillStatistics.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbBillStatistics.Location = new Point(34, 416);
			this.lbBillStatistics.Name = "lbBillStatistics";
			this.lbBillStatistics.Size = new Size(958, 26);
			this.lbBillStatistics.TabIndex = 82;
			// label6
			this.label6.AutoSize = true;
			this.label6.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label6.ForeColor = Color.FromArgb(85, 85, 85);
			this.label6.Location = new Point(165, 39);
			this.label6.Name = "label6";
			this.label6.Size = new Size(74, 22);
			this.label6.TabIndex = 83;
			this.label6.Text = "账面金额";
			this.label6.TextAlign = ContentAlignment.MiddleCenter;
			// label12
			this.label12.AutoSize = true;
			this.label12.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label12.ForeColor = Color.FromArgb(85, 85, 85);
			this.label12.Location = new Point(250, 39);
			this.label12.Name = "label12";
			this.label12.Size = new Size(74, 22);
			this.label12.TabIndex = 84;
			this.label12.Text = "实盘金额";
			this.label12.TextAlign = ContentAlignment.MiddleCenter;
			// label13
			this.label13.AutoSize = true;
			this.label13.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label13.ForeColor = Color.FromArgb(85, 85, 85);
			this.label13.Location = new Point(355, 39);
			this.label13.Name = "label13";
			this.label13.Size = new Size(42, 22);
			this.label13.TabIndex = 85;
			this.label13.Text = "溢缺";
			this.label13.TextAlign = ContentAlignment.MiddleCenter;
			// lbTotal1
			this.lbTotal1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbTotal1.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbTotal1.Location = new Point(150, 370);
			this.lbTotal1.Name = "lbTotal1";
			this.lbTotal1.Size = new Size(80, 20);
			this.lbTotal1.TabIndex = 86;
			this.lbTotal1.Text = "0";
			this.lbTotal1.TextAlign = ContentAlignment.MiddleRight;
			// lbStocktakingMoney
			this.lbStocktakingMoney.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbStocktakingMoney.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbStocktakingMoney.Location = new Point(230, 370);
			this.lbStocktakingMoney.Name = "lbStocktakingMoney";
			this.lbStocktakingMoney.Size = new Size(80, 20);
			this.lbStocktakingMoney.TabIndex = 87;
			this.lbStocktakingMoney.Text = "0";
			this.lbStocktakingMoney.TextAlign = ContentAlignment.MiddleRight;
			// lbOverflowMoney
			this.lbOverflowMoney.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbOverflowMoney.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbOverflowMoney.Location = new Point(320, 370);
			this.lbOverflowMoney.Name = "lbOverflowMoney";
			this.lbOverflowMoney.Size = new Size(80, 20);
			this.lbOverflowMoney.TabIndex = 88;
			this.lbOverflowMoney.Text = "0";
			this.lbOverflowMoney.TextAlign = ContentAlignment.MiddleRight;
			// myPanel1
			this.myPanel1.BackColor = Color.White;
			this.myPanel1.BorderColor = Color.FromArgb(221, 230, 230);
			this.myPanel1.BorderSize = 1;
			this.myPanel1.BorderVisbile = false;
			this.myPanel1.Controls.Add(this.label14);
			this.myPanel1.Controls.Add(this.lbOverflowMoney);
			this.myPanel1.Controls.Add(this.lbStocktakingMoney);
			this.myPanel1.Controls.Add(this.label15);
			this.myPanel1.Controls.Add(this.lbTotal1);
			this.myPanel1.Controls.Add(this.label13);
			this.myPanel1.Controls.Add(this.label12);
			this.myPanel1.Controls.Add(this.label6);
			this.myPanel1.Controls.Add(this.lbBillStatistics);
			this.myPanel1.Controls.Add(this.lbTotal3);
			this.myPanel1.Controls.Add(this.lbErrorInfo);
			this.myPanel1.Controls.Add(this.panel6);
			this.myPanel1.Controls.Add(this.label7);
			this.myPanel1.Controls.Add(this.panel5);
			this.myPanel1.Controls.Add(this.label5);
			this.myPanel1.Controls.Add(this.dgvShift1);
			this.myPanel1.Controls.Add(this.dgvShift3);
			this.myPanel1.Controls.Add(this.label3);
			this.myPanel1.Controls.Add(this.label2);
			this.myPanel1.Controls.Add(this.panel2);
			this.myPanel1.Controls.Add(this.panel1);
			this.myPanel1.Controls.Add(this.panel3);
			this.myPanel1.Controls.Add(this.lbTotal2);
			this.myPanel1.Controls.Add(this.labTotal);
			this.myPanel1.Controls.Add(this.labMoney);
			this.myPanel1.Controls.Add(this.dgvShift2);
			this.myPanel1.ForeColor = Color.FromArgb(225, 225, 225);
			this.myPanel1.Location = new Point(0, 160);
			this.myPanel1.Name = "myPanel1";
			this.myPanel1.Size = new Size(1024, 460);
			this.myPanel1.TabIndex = 11;
			// label14
			this.label14.AutoSize = true;
			this.label14.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label14.ForeColor = Color.FromArgb(85, 85, 85);
			this.label14.Location = new Point(667, 41);
			this.label14.Name = "label14";
			this.label14.Size = new Size(42, 22);
			this.label14.TabIndex = 90;
			this.label14.Text = "单数";
			this.label14.TextAlign = ContentAlignment.MiddleCenter;
			// label15
			this.label15.AutoSize = true;
			this.label15.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label15.ForeColor = Color.FromArgb(85, 85, 85);
			this.label15.Location = new Point(600, 41);
			this.label15.Name = "label15";
			this.label15.Size = new Size(42, 22);
			this.label15.TabIndex = 89;
			this.label15.Text = "金额";
			this.label15.TextAlign = ContentAlignment.MiddleCenter;
			// myPanel2
			this.myPanel2.BorderColor = Color.FromArgb(221, 230, 230);
			this.myPanel2.BorderSize = 1;
			this.myPanel2.BorderVisbile = false;
			this.myPanel2.Controls.Add(this.label4);
			this.myPanel2.Controls.Add(this.dgvShift4);
			this.myPanel2.Controls.Add(this.label8);
			this.myPanel2.Controls.Add(this.panel10);
			this.myPanel2.Controls.Add(this.lbTotal4);
			this.myPanel2.Controls.Add(this.label9);
			this.myPanel2.Controls.Add(this.label10);
			this.myPanel2.Controls.Add(this.label11);
			this.myPanel2.Location = new Point(1070, 160);
			this.myPanel2.Name = "myPanel2";
			this.myPanel2.Size = new Size(1024, 460);
			this.myPanel2.TabIndex = 82;
			// label4
			this.label4.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.label4.ForeColor = Color.FromArgb(85, 85, 85);
			this.label4.Location = new Point(24, 17);
			this.label4.Name = "label4";
			this.label4.Size = new Size(230, 30);
			this.label4.TabIndex = 64;
			this.label4.Text = "优惠方式统计";
			this.label4.TextAlign = ContentAlignment.MiddleCenter;
			// dgvShift4
			this.dgvShift4.AllowUserToAddRows = false;
			this.dgvShift4.AllowUserToDeleteRows = false;
			this.dgvShift4.AllowUserToOrderColumns = true;
			this.dgvShift4.AllowUserToResizeColumns = false;
			this.dgvShift4.AllowUserToResizeRows = false;
			this.dgvShift4.BackgroundColor = Color.White;
			this.dgvShift4.BorderStyle = BorderStyle.None;
			this.dgvShift4.CellBorderStyle = DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = SystemColors.Control;
			dataGridViewCellStyle13.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle13.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
			this.dgvShift4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.dgvShift4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvShift4.ColumnHeadersVisible = false;
			this.dgvShift4.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn2 });
			dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = Color.White;
			dataGridViewCellStyle14.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			dataGridViewCellStyle14.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle14.SelectionBackColor = Color.White;
			dataGridViewCellStyle14.SelectionForeColor = Color.FromArgb(51, 51, 51);
			dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
			this.dgvShift4.DefaultCellStyle = dataGridViewCellStyle14;
			this.dgvShift4.Enabled = false;
			this.dgvShift4.Location = new Point(24, 87);
			this.dgvShift4.MultiSelect = false;
			this.dgvShift4.Name = "dgvShift4";
			this.dgvShift4.ReadOnly = true;
			dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle15.BackColor = SystemColors.Control;
			dataGridViewCellStyle15.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle15.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
			this.dgvShift4.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
			this.dgvShift4.RowHeadersVisible = false;
			this.dgvShift4.RowTemplate.Height = 36;
			this.dgvShift4.ScrollBars = ScrollBars.Vertical;
			this.dgvShift4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvShift4.Size = new Size(250, 270);
			this.dgvShift4.TabIndex = 65;
			// dataGridViewTextBoxColumn1
			dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.TopLeft;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle16;
			this.dataGridViewTextBoxColumn1.HeaderText = "ID1";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// dataGridViewTextBoxColumn3
			this.dataGridViewTextBoxColumn3.DataPropertyName = "cpt_id";
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.TopCenter;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle17;
			this.dataGridViewTextBoxColumn3.HeaderText = "ID2";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Width = 80;
			// dataGridViewTextBoxColumn2
			dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.TopRight;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle18;
			this.dataGridViewTextBoxColumn2.HeaderText = "ID3";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 70;
			// label8
			this.label8.AutoSize = true;
			this.label8.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.label8.ForeColor = Color.FromArgb(85, 85, 85);
			this.label8.Location = new Point(24, 376);
			this.label8.Name = "label8";
			this.label8.Size = new Size(57, 27);
			this.label8.TabIndex = 66;
			this.label8.Text = "合计:";
			// panel10
			this.panel10.BackColor = Color.FromArgb(221, 221, 221);
			this.panel10.ForeColor = Color.FromArgb(225, 225, 225);
			this.panel10.Location = new Point(24, 364);
			this.panel10.Name = "panel10";
			this.panel10.Size = new Size(250, 1);
			this.panel10.TabIndex = 68;
			// lbTotal4
			this.lbTotal4.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lbTotal4.ForeColor = Color.FromArgb(85, 85, 85);
			this.lbTotal4.Location = new Point(74, 376);
			this.lbTotal4.Name = "lbTotal4";
			this.lbTotal4.Size = new Size(200, 31);
			this.lbTotal4.TabIndex = 67;
			this.lbTotal4.Text = "0";
			this.lbTotal4.TextAlign = ContentAlignment.MiddleRight;
			// label9
			this.label9.AutoSize = true;
			this.label9.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label9.ForeColor = Color.FromArgb(85, 85, 85);
			this.label9.Location = new Point(24, 58);
			this.label9.Name = "label9";
			this.label9.Size = new Size(74, 22);
			this.label9.TabIndex = 69;
			this.label9.Text = "优惠方式";
			this.label9.TextAlign = ContentAlignment.MiddleCenter;
			// label10
			this.label10.AutoSize = true;
			this.label10.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label10.ForeColor = Color.FromArgb(85, 85, 85);
			this.label10.Location = new Point(121, 58);
			this.label10.Name = "label10";
			this.label10.Size = new Size(66, 22);
			this.label10.TabIndex = 70;
			this.label10.Text = "单/张数";
			this.label10.TextAlign = ContentAlignment.MiddleCenter;
			// label11
			this.label11.AutoSize = true;
			this.label11.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.label11.ForeColor = Color.FromArgb(85, 85, 85);
			this.label11.Location = new Point(192, 58);
			this.label11.Name = "label11";
			this.label11.Size = new Size(74, 22);
			this.label11.TabIndex = 71;
			this.label11.Text = "抵扣金额";
			this.label11.TextAlign = ContentAlignment.MiddleCenter;
			// frmShiftRecordDetail
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(1900, 703);
			base.Controls.Add(this.myPanel2);
			base.Controls.Add(this.panel4);
			base.Controls.Add(this.btn2);
			base.Controls.Add(this.btn1);
			base.Controls.Add(this.myPanel1);
			base.Controls.Add(this.labelTx14);
			base.Controls.Add(this.lbShiftInfo);
			base.Controls.Add(this.btnPrint);
			base.Controls.Add(this.btnCancle);
			base.Controls.Add(this.labImprest);
			base.Controls.Add(this.labImprest1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "frmShiftRecordDetail";
			this.Text = "Relief";
			base.Load += new EventHandler(this.Relief_Load);
			((ISupportInitialize)this.btn2).EndInit();
			((ISupportInitialize)this.btn1).EndInit();
			((ISupportInitialize)this.dgvShift2).EndInit();
			this.panel2.ResumeLayout(false);
			((ISupportInitialize)this.dgvShift3).EndInit();
			((ISupportInitialize)this.dgvShift1).EndInit();
			this.myPanel1.ResumeLayout(false);
			this.myPanel1.PerformLayout();
			this.myPanel2.ResumeLayout(false);
			this.myPanel2.PerformLayout();
			((ISupportInitialize)this.dgvShift4).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
