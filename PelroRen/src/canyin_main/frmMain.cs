/*
 * Back-office shell: a top menu strip of buttons and a fill panel that hosts one embedded page at
 * a time. Most buttons go through ShowPage, which checks a permission id when one is given,
 * highlights the button and swaps a new page into pnlMain through displayFormOnPanel. Child pages
 * receive this form so they can swap pages themselves. The two report buttons open a browser when
 * the report server answers and otherwise show an error page in the panel. The day-sales and
 * sales-detail buttons print tickets directly without changing the page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;

namespace PelroRen.canyin_main
{
    /// <summary>
    /// 后台首页：顶部为功能菜单，下方面板承载各设置、交班和记录页面
    /// </summary>
    public class frmMain : Form
    {
        private IContainer components = null;
        private FlowLayoutPanel pnlMenu;
        private Panel pnlMain;
        private MyButton btnShift;
        private MyButton btnReliefInfo;
        private MyButton btnPrinter;
        private MyButton btnProductionLine;
        private MyButton btnPrintTemplate;
        private MyButton btnScales;
        private MyButton btnCustomerDisplay;
        private MyButton btnCallNo;
        private MyButton btnUpgrade;
        private MyButton btnPaid;
        private MyButton btnStatistics;
        private MyButton btnDaySales;
        private MyButton btnSalesDetail;
        private MyButton btnClose;
        /// <summary>
        /// 当前选中的菜单按钮
        /// </summary>
        private MyButton selMenuButton = null;

        public frmMain(int locationX, int locationY)
        {
            InitializeComponent();
            this.Location = new Point(locationX, locationY);
            // Size comes from myFrmDish, so that form must already exist in BasicClass before this
            // one is constructed.
            this.Size = BasicClass.Instance().myFrmDish.Size;
        }

        /// <summary>
        /// 在主面板中显示页面，先关闭原来的页面
        /// </summary>
        public void displayFormOnPanel(Form form)
        {
            // Every hosted form except the one being shown is closed, so passing the instance
            // already shown keeps it open; Clear then empties the panel before the new form is
            // added.
            foreach (Control control in pnlMain.Controls)
            {
                Form oldForm = control as Form;
                if (oldForm != null && oldForm != form)
                {
                    oldForm.Close();
                }
            }
            pnlMain.Controls.Clear();
            // A form must stop being top-level before it can be added as a child control, because
            // Controls.Add rejects a top-level form.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Location = new Point(0, 0);
            pnlMain.Controls.Add(form);
            form.Show();
            form.BringToFront();
        }

        /// <summary>
        /// 有权限时显示页面并标记菜单按钮
        /// </summary>
        private void ShowPage(object sender, string permissionId, Func<Form> createForm)
        {
            // An empty permission id skips the check; the call-number and upgrade pages rely on
            // that.
            if (!string.IsNullOrEmpty(permissionId) && !BasicClass.Instance().IsPermissionSucess(permissionId, this))
            {
                return;
            }
            SelectMenu((MyButton)sender);
            // The factory builds the form only after the check passes, so a denied click creates
            // no page.
            displayFormOnPanel(createForm());
        }

        private void SelectMenu(MyButton btn)
        {
            if (selMenuButton != null)
            {
                // Restores the previous button to the normal menu color used in
                // InitializeComponent.
                selMenuButton.BackColor = ColorTranslator.FromHtml("#464545");
            }
            selMenuButton = btn;
            selMenuButton.BackColor = Color.FromArgb(249, 125, 4);
        }

        private void btnShift_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "Permission_ID_210", () => new frmShift(this));
        }

        private void btnReliefInfo_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "Permission_ID_101", () => new frmReliefInfo(this));
        }

        private void btnPrinter_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "Permission_ID_104", () => new frmPrinterList(this));
        }

        private void btnProductionLine_Click(object sender, EventArgs e)
        {
            // The printer, production line and print template pages share one permission id.
            ShowPage(sender, "Permission_ID_104", () => new frmProductionLine(this));
        }

        private void btnPrintTemplate_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "Permission_ID_104", () => new frmPrintTemplate(this));
        }

        private void btnScales_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "Permission_ID_105", () => new frmScalesSeting());
        }

        private void btnCustomerDisplay_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "Permission_ID_105", () => new frmCustomerDisplaySeting());
        }

        private void btnCallNo_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "", () => new frmCallNoSetting(this));
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            ShowPage(sender, "", () => new frmUpgrade());
        }

        private void btnPaid_Click(object sender, EventArgs e)
        {
            ShowWebPage(sender, "Permission_ID_201", "实收情况", Lanvetro8Config.btnPaidPath);
        }

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            ShowWebPage(sender, "Permission_ID_202", "销售统计", Lanvetro8Config.btnStatisticsPath);
        }

        /// <summary>
        /// 报表为网页：能连上报表服务时用浏览器打开，断网时显示断网页
        /// </summary>
        private void ShowWebPage(object sender, string permissionId, string name, string path)
        {
            if (!BasicClass.Instance().IsPermissionSucess(permissionId, this))
            {
                return;
            }
            // path is a format string whose placeholders {0} to {3} receive the user, chain,
            // restaurant and device ids in that order; the result is appended to restReportUrl.
            string url = BasicClass.Instance().restReportUrl + string.Format(path, BasicClass.Instance().basicInfo.userId, BasicClass.Instance().basicInfo.chainId,
                BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo);
            // Reachable means restReportUrl is set and a probe of its /api/ path succeeds. The
            // report then opens outside this form, and the menu highlight stays on the previous
            // button.
            if (!string.IsNullOrEmpty(BasicClass.Instance().restReportUrl) && BasicClass.Instance().ConnectionServerStatus(BasicClass.Instance().restReportUrl + "/api/"))
            {
                BasicClass.Instance().OpenUrl(url);
                return;
            }
            // Offline: the button is highlighted, and frmError gets the page name and the built
            // url.
            SelectMenu((MyButton)sender);
            displayFormOnPanel(new frmError(name, url));
        }

        /// <summary>
        /// 打印今日产品分类销量统计
        /// </summary>
        private void btnDaySales_Click(object sender, EventArgs e)
        {
            if (!BasicClass.Instance().IsPermissionSucess("Permission_ID_207", this))
            {
                return;
            }
            string currentDate = "", startTime = "", endTime = "";
            // GetSettlement fills the business date by ref, and that date goes into the request
            // url.
            BasicClass.Instance().GetSettlement(ref currentDate, ref startTime, ref endTime);
            string url = string.Format(BasicClass.Instance().cloudUrlPrefix + Lanvetro8Config.restTodayBussiness, BasicClass.Instance().basicInfo.chainId,
                BasicClass.Instance().basicInfo.restId, currentDate);
            string resultStr = "";
            // A false return is reported as a lost network, and nothing prints.
            if (!SendDataToCloud.SendGetDataToUrl(url, ref resultStr, true, 30))
            {
                BasicClass.Instance().ErrorBox("您的网络已断开，联网后才能打印！");
                return;
            }
            MyModel.ProductSalesSummary salesSummary = Newtonsoft.Json.JsonConvert.DeserializeObject<MyModel.ProductSalesSummary>(resultStr);
            // Stops when the body does not deserialize or resultCode is not "200"; the server's
            // resultDesc is then shown as the error.
            if (salesSummary == null || salesSummary.resultCode != "200")
            {
                BasicClass.Instance().ErrorBox(salesSummary == null ? "获取销售统计失败！" : salesSummary.resultDesc);
                return;
            }
            string errorInfo = "";
            // A null dataList is replaced by an empty list before printing.
            if (MyPrint.PrintDaySalesSummary.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList,
                salesSummary.dataList ?? new System.Collections.Generic.List<MyModel.ProductSales>(), ref errorInfo))
            {
                BasicClass.Instance().SuccessBox("打印成功！");
            }
            else
            {
                // errorInfo is filled by the printer call; a generic message is shown when it
                // comes back empty.
                BasicClass.Instance().ErrorBox(string.IsNullOrEmpty(errorInfo) ? "打印失败！" : errorInfo);
            }
        }

        /// <summary>
        /// 打印本班（未交班）产品销售明细
        /// </summary>
        private void btnSalesDetail_Click(object sender, EventArgs e)
        {
            if (!BasicClass.Instance().IsPermissionSucess("Permission_ID_109", this))
            {
                return;
            }
            string lastShiftTime = MyBLL.NorralinShiftRecord_BLL.Instance().GetLastShiftTime();
            // Falls back to "1" when there is no restaurant record or its flag is null.
            string isShiftBySettlementTime = BasicClass.Instance().cmRest == null ? "1" : (BasicClass.Instance().cmRest.isShiftBySettlementTime ?? "1");
            // The query receives the last shift time, so the rows cover sales of the shift not yet
            // handed over.
            System.Data.DataTable dt = MyBLL.NorralinBill_BLL.Instance().GetShiftProductSales(lastShiftTime, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId,
                BasicClass.Instance().basicInfo.deviceNo, isShiftBySettlementTime);
            MyModel.ProductSalesDetailRecord record = new MyModel.ProductSalesDetailRecord();
            record.productSalesDetailList = new System.Collections.Generic.List<MyModel.ProductSalesDetail>();
            decimal totalNum = 0;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                MyModel.ProductSalesDetail detail = new MyModel.ProductSalesDetail();
                detail.categoryName = row["category_name"] + "";
                detail.productName = row["dish_name"] + "";
                // "0.##" keeps at most two decimals and drops trailing zeros: 2.50 prints as "2.5"
                // and 3.00 as "3".
                detail.productNum = Convert.ToDecimal(row["product_num"]).ToString("0.##");
                detail.currentTotalCost = Convert.ToDecimal(row["current_total_cost"]).ToString("0.##");
                record.productSalesDetailList.Add(detail);
                // The total adds the raw quantities, not the formatted strings, e.g. 1.5 and 2
                // give "3.5".
                totalNum += Convert.ToDecimal(row["product_num"]);
            }
            record.totalNum = totalNum.ToString("0.##");
            record.shiftName = BasicClass.Instance().basicInfo.name;
            record.shiftTime = BasicClass.Instance().GetCurrentDateTime();
            string errorInfo = "";
            if (MyPrint.PrintProductSalesDetail.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, record, ref errorInfo))
            {
                BasicClass.Instance().SuccessBox("打印成功！");
            }
            else
            {
                BasicClass.Instance().ErrorBox(string.IsNullOrEmpty(errorInfo) ? "打印失败！" : errorInfo);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// The four arrays are matched by index, so a new menu button needs an entry at the same
        /// position in each, and array order is the left-to-right menu order. pnlMain is added
        /// before pnlMenu so the top-docked menu is laid out first and the fill panel takes the
        /// remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMenu = new FlowLayoutPanel();
            this.pnlMain = new Panel();
            this.btnShift = new MyButton();
            this.btnReliefInfo = new MyButton();
            this.btnPrinter = new MyButton();
            this.btnProductionLine = new MyButton();
            this.btnPrintTemplate = new MyButton();
            this.btnScales = new MyButton();
            this.btnCustomerDisplay = new MyButton();
            this.btnCallNo = new MyButton();
            this.btnUpgrade = new MyButton();
            this.btnPaid = new MyButton();
            this.btnStatistics = new MyButton();
            this.btnDaySales = new MyButton();
            this.btnSalesDetail = new MyButton();
            this.btnClose = new MyButton();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            MyButton[] buttons = { btnShift, btnReliefInfo, btnPrinter, btnProductionLine, btnPrintTemplate, btnScales, btnCustomerDisplay, btnCallNo, btnUpgrade, btnPaid, btnStatistics, btnDaySales, btnSalesDetail, btnClose };
            string[] names = { "btnShift", "btnReliefInfo", "btnPrinter", "btnProductionLine", "btnPrintTemplate", "btnScales", "btnCustomerDisplay", "btnCallNo", "btnUpgrade", "btnPaid", "btnStatistics", "btnDaySales", "btnSalesDetail", "btnClose" };
            string[] texts = { "交班", "交班记录", "前台打印机", "生产线", "打印模板", "电子秤", "客显", "叫号设置", "升级记录", "实收情况", "销售统计", "今日销量", "销售明细", "返回" };
            EventHandler[] handlers = { btnShift_Click, btnReliefInfo_Click, btnPrinter_Click, btnProductionLine_Click, btnPrintTemplate_Click, btnScales_Click, btnCustomerDisplay_Click,
                btnCallNo_Click, btnUpgrade_Click, btnPaid_Click, btnStatistics_Click, btnDaySales_Click, btnSalesDetail_Click, btnClose_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].BackColor = ColorTranslator.FromHtml("#464545");
                buttons[i].Cursor = Cursors.Hand;
                buttons[i].FlatAppearance.BorderSize = 0;
                buttons[i].FlatStyle = FlatStyle.Flat;
                buttons[i].Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                buttons[i].ForeColor = Color.White;
                buttons[i].Margin = new Padding(0, 0, 1, 0);
                buttons[i].Name = names[i];
                buttons[i].Size = new Size(72, 65);
                buttons[i].Text = texts[i];
                buttons[i].UseVisualStyleBackColor = false;
                buttons[i].Click += handlers[i];
                this.pnlMenu.Controls.Add(buttons[i]);
            }
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = ColorTranslator.FromHtml("#333333");
            this.pnlMenu.Dock = DockStyle.Top;
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new Size(1024, 65);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            // 
            // frmMain
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlMenu);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "后台管理";
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
