/*
 * Lists the front-desk printers for the current chain, restaurant and device in a grid, and lets
 * the user add, edit or delete them. LoadData rebuilds the grid from printerList, so grid row i
 * matches printerList[i], and the click handler relies on that to map a click back to a printer.
 * Adding and editing both go through ShowPrinter, which opens frmPrintFrontDesk modally and
 * reloads only when the dialog returns OK. Deleting asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;

namespace PelroRen.canyin_main
{
    /// <summary>
    /// 前台收银打印机列表：新增、编辑（frmPrintFrontDesk）和删除
    /// </summary>
    public class frmPrinterList : Form
    {
        private IContainer components = null;
        private Label labelName;
        private MyButton btnAdd;
        private DataGridView dgvPrinter;
        private frmMain myFrmMain = null;
        /// <summary>
        /// Kept in the same order as the grid rows and replaced on every LoadData.
        /// </summary>
        private List<NorralinPrinterSetting> printerList = new List<NorralinPrinterSetting>();

        public frmPrinterList(frmMain myFrmMain)
        {
            InitializeComponent();
            this.myFrmMain = myFrmMain;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadData();
        }

        private void LoadData()
        {
            dgvPrinter.Rows.Clear();
            // The filter keeps non-deleted rows of the front-desk print type, scoped to the chain,
            // restaurant and device taken from BasicClass.basicInfo.
            printerList = NorralinPrinterSetting_BLL.Instance().GetModelList(string.Format("delete_flag=0 and type='{0}' and chain_id='{1}' and rest_id='{2}' and device_no='{3}'",
                (int)EnumClass.PrintType.frontDeskPrint, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo));
            foreach (NorralinPrinterSetting printer in printerList)
            {
                // A driver printer shows its system printer name. A driverless one shows its IP
                // when its port type equals the network-port enum value as a string, and its port
                // name otherwise.
                string port = printer.isDriver ? printer.sysName : (printer.noDrivePortType == ((int)EnumClass.NoDrivePortType.netPort).ToString() ? printer.printerIp : printer.noDrivePortName);
                // A status of "1" shows 启用, and any other value, including null, shows 停用.
                dgvPrinter.Rows.Add(printer.Name, port, printer.status == "1" ? "启用" : "停用", "编辑", "删除");
            }
        }

        /// <summary>
        /// 打开打印机设置窗口，保存后刷新列表和打印缓存
        /// </summary>
        private void ShowPrinter(NorralinPrinterSetting printer)
        {
            frmPrintFrontDesk frm = new frmPrintFrontDesk(printer);
            frm.StartPosition = FormStartPosition.CenterParent;
            // The main form owns the dialog, and a result other than OK leaves the grid as it is.
            if (frm.ShowDialog(myFrmMain) == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ShowPrinter(new NorralinPrinterSetting());
        }

        private void dgvPrinter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1, and the upper bound stops a click on a row that
            // printerList no longer has.
            if (e.RowIndex < 0 || e.RowIndex >= printerList.Count)
            {
                return;
            }
            NorralinPrinterSetting printer = printerList[e.RowIndex];
            string columnName = dgvPrinter.Columns[e.ColumnIndex].Name;
            if (columnName == "edit")
            {
                ShowPrinter(printer);
            }
            else if (columnName == "delete")
            {
                if (!BasicClass.Instance().IsMsgBox("确定删除打印机“" + printer.Name + "”吗？"))
                {
                    return;
                }
                if (NorralinPrinterSetting_BLL.Instance().Delete(printer.printerId))
                {
                    // After a successful delete, BasicClass fetches its front-desk print info
                    // again before the list reloads.
                    BasicClass.Instance().GetFrontDeskPrintInfo();
                    BasicClass.Instance().SuccessBox("删除成功!");
                    LoadData();
                }
                else
                {
                    BasicClass.Instance().ErrorBox("删除失败!");
                }
            }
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
            this.btnAdd = new MyButton();
            this.dgvPrinter = new DataGridView();
            ((ISupportInitialize)(this.dgvPrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelName.Location = new Point(20, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(400, 28);
            this.labelName.Text = "首页>基础信息>打印机设置";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.FromArgb(255, 136, 42);
            this.btnAdd.Cursor = Cursors.Hand;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = Color.White;
            this.btnAdd.Location = new Point(884, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(120, 40);
            this.btnAdd.Text = "新增打印机";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // dgvPrinter
            // 
            this.dgvPrinter.AllowUserToAddRows = false;
            this.dgvPrinter.AllowUserToDeleteRows = false;
            this.dgvPrinter.AllowUserToResizeRows = false;
            this.dgvPrinter.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrinter.BackgroundColor = Color.White;
            this.dgvPrinter.ColumnHeadersHeight = 40;
            this.dgvPrinter.Columns.Add("name", "打印机名称");
            this.dgvPrinter.Columns.Add("port", "打印机/端口");
            this.dgvPrinter.Columns.Add("status", "状态");
            this.dgvPrinter.Columns.Add(new DataGridViewLinkColumn() { Name = "edit", HeaderText = "编辑" });
            this.dgvPrinter.Columns.Add(new DataGridViewLinkColumn() { Name = "delete", HeaderText = "删除" });
            this.dgvPrinter.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvPrinter.Location = new Point(20, 60);
            this.dgvPrinter.MultiSelect = false;
            this.dgvPrinter.Name = "dgvPrinter";
            this.dgvPrinter.ReadOnly = true;
            this.dgvPrinter.RowHeadersVisible = false;
            this.dgvPrinter.RowTemplate.Height = 45;
            this.dgvPrinter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrinter.Size = new Size(984, 620);
            this.dgvPrinter.CellContentClick += new DataGridViewCellEventHandler(this.dgvPrinter_CellContentClick);
            // 
            // frmPrinterList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 703);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvPrinter);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmPrinterList";
            ((ISupportInitialize)(this.dgvPrinter)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
