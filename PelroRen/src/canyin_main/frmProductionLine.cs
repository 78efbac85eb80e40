/*
 * Manages the kitchen production lines of the current device and the printers attached to each
 * one: the left grid lists the lines, and the right grid lists the selected line's printers.
 * LoadData asks BasicClass to fetch kitchen print info again and then uses its
 * printingProductionLineList, so grid rows follow that list's order and selLine is found again by
 * pplId after each reload. Adding, renaming, toggling and soft-deleting a line all go through
 * SaveLine, which stamps the update fields and reports the result in a message box. Label printers
 * are added and edited through frmPrintLabel, and other printers can only be deleted here.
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
    /// 生产线设置：生产线的新增、启停、改名和删除，以及生产线下的打印机（标签打印机用 frmPrintLabel 设置）
    /// </summary>
    public class frmProductionLine : Form
    {
        private IContainer components = null;
        private Label labelName;
        private Label label1;
        private TextBox tbPplName;
        private MyButton btnAddLine;
        private MyButton btnRename;
        private DataGridView dgvLine;
        private Label lbPrinter;
        private MyButton btnAddLabel;
        private DataGridView dgvPrinter;
        private frmMain myFrmMain = null;
        /// <summary>
        /// After each LoadData this points to BasicClass's list, and row i of dgvLine is
        /// lineList[i].
        /// </summary>
        private List<NorralinPrintingProductionLine> lineList = new List<NorralinPrintingProductionLine>();
        /// <summary>
        /// 选中的生产线
        /// </summary>
        private NorralinPrintingProductionLine selLine = null;

        public frmProductionLine(frmMain myFrmMain)
        {
            InitializeComponent();
            this.myFrmMain = myFrmMain;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadData();
        }

        /// <summary>
        /// 重新加载生产线（同时刷新厨打缓存）
        /// </summary>
        private void LoadData()
        {
            // The id is captured before selLine is cleared, so the same line can be found in the
            // newly fetched list.
            string selPplId = selLine == null ? "" : selLine.pplId;
            // The fetch must come before reading printingProductionLineList, otherwise the grid
            // would show the previous data.
            BasicClass.Instance().GetKichenPrintInfo();
            lineList = BasicClass.Instance().printingProductionLineList;
            dgvLine.Rows.Clear();
            selLine = null;
            foreach (NorralinPrintingProductionLine line in lineList)
            {
                dgvLine.Rows.Add(line.pplName, line.pplStatus == "1" ? "启用" : "停用", line.pplStatus == "1" ? "停用" : "启用", "删除");
                if (line.pplId == selPplId)
                {
                    selLine = line;
                }
            }
            // If the previous line is no longer listed, or none was selected, the first line is
            // chosen; with an empty list selLine stays null and the printer grid shows nothing.
            if (selLine == null && lineList.Count > 0)
            {
                selLine = lineList[0];
            }
            if (selLine != null)
            {
                // IndexOf gives the grid row because rows were added in lineList order, and the
                // name box follows the selection so that renaming edits the selected line.
                dgvLine.Rows[lineList.IndexOf(selLine)].Selected = true;
                tbPplName.Text = selLine.pplName;
            }
            DisplayPrinter();
        }

        /// <summary>
        /// 显示选中生产线的打印机
        /// </summary>
        private void DisplayPrinter()
        {
            dgvPrinter.Rows.Clear();
            if (selLine == null)
            {
                lbPrinter.Text = "打印机";
                return;
            }
            lbPrinter.Text = selLine.pplName + " 的打印机";
            // A null kitchenPrinterList counts as empty, and rows follow the list's order, which
            // dgvPrinter_CellContentClick relies on.
            foreach (NorralinPrinterSetting printer in selLine.kitchenPrinterList ?? new List<NorralinPrinterSetting>())
            {
                bool isLabel = printer.Type == (int)EnumClass.PrintType.lablePrint;
                // Only label printers get 编辑 link text; the edit cell of any other printer is left
                // blank.
                dgvPrinter.Rows.Add(printer.Name, isLabel ? "标签打印机" : "后厨打印机", printer.status == "1" ? "启用" : "停用", isLabel ? "编辑" : "", "删除");
            }
        }

        /// <summary>
        /// 保存生产线（pplId 为空时新增）
        /// </summary>
        private bool SaveLine(NorralinPrintingProductionLine line, string pplId)
        {
            // The update stamp uses local time in yyyy-MM-dd HH:mm:ss form. The method returns
            // whether the BLL save succeeded, and each caller decides whether to reload.
            line.updateBy = BasicClass.Instance().basicInfo.userId;
            line.updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (NorralinPrintingProductionLine_BLL.Instance().SaveData(line, pplId))
            {
                BasicClass.Instance().SuccessBox("保存成功!");
                return true;
            }
            BasicClass.Instance().ErrorBox("保存失败!");
            return false;
        }

        /// <summary>
        /// Rejects an empty name, and any name the BLL reports as taken within the current chain,
        /// restaurant and device. Adding passes an empty pplId, while renaming passes the selected
        /// line's id. On failure focus goes back to the name box.
        /// </summary>
        private bool CheckPplName(string pplName, string pplId)
        {
            if (string.IsNullOrEmpty(pplName))
            {
                BasicClass.Instance().ErrorBox("生产线名称不能为空!");
                tbPplName.Focus();
                return false;
            }
            if (NorralinPrintingProductionLine_BLL.Instance().IsHasPplName(pplName, pplId, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo))
            {
                BasicClass.Instance().ErrorBox("生产线名称已存在!");
                tbPplName.Focus();
                return false;
            }
            return true;
        }

        private void btnAddLine_Click(object sender, EventArgs e)
        {
            // Trim makes a name of only spaces empty, so CheckPplName rejects it.
            string pplName = tbPplName.Text.Trim();
            if (!CheckPplName(pplName, ""))
            {
                return;
            }
            NorralinPrintingProductionLine line = new NorralinPrintingProductionLine();
            // The new line gets a fresh GUID, an enabled status "1" and deleteFlag 0. Its scope
            // and creator fields come from BasicClass.basicInfo.
            line.pplId = Lanvetro8Config.GetGuid();
            line.pplName = pplName;
            line.pplStatus = "1";
            line.chainId = BasicClass.Instance().basicInfo.chainId;
            line.restId = BasicClass.Instance().basicInfo.restId;
            line.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            line.createBy = BasicClass.Instance().basicInfo.userId;
            line.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            line.deleteFlag = 0;
            if (SaveLine(line, ""))
            {
                // Setting selLine before LoadData makes the new line the selected one after the
                // reload, found by its pplId.
                selLine = line;
                LoadData();
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (selLine == null)
            {
                BasicClass.Instance().ErrorBox("请选择生产线!");
                return;
            }
            string pplName = tbPplName.Text.Trim();
            if (!CheckPplName(pplName, selLine.pplId))
            {
                return;
            }
            // The name is changed on the cached object before saving, and LoadData runs even if
            // the save fails, which replaces the list with newly fetched data.
            selLine.pplName = pplName;
            SaveLine(selLine, selLine.pplId);
            LoadData();
        }

        /// <summary>
        /// Uses CellClick rather than CellContentClick, so a click anywhere on a row selects that
        /// line and shows its printers; clicks in the status and delete columns also act on the
        /// line.
        /// </summary>
        private void dgvLine_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= lineList.Count)
            {
                return;
            }
            selLine = lineList[e.RowIndex];
            tbPplName.Text = selLine.pplName;
            string columnName = dgvLine.Columns[e.ColumnIndex].Name;
            if (columnName == "status")
            {
                // A status of "1" becomes "0", and any other value becomes "1".
                selLine.pplStatus = selLine.pplStatus == "1" ? "0" : "1";
                SaveLine(selLine, selLine.pplId);
                LoadData();
                return;
            }
            if (columnName == "delete")
            {
                if (!BasicClass.Instance().IsMsgBox("删除生产线会同时删除它的打印机，确定删除“" + selLine.pplName + "”吗？"))
                {
                    return;
                }
                // Deleting is a soft delete, saved as deleteFlag 1. On success selLine is cleared
                // so that LoadData falls back to the first remaining line. On failure the line
                // stays selected if it is still listed.
                selLine.deleteFlag = 1;
                if (SaveLine(selLine, selLine.pplId))
                {
                    selLine = null;
                }
                LoadData();
                return;
            }
            DisplayPrinter();
        }

        /// <summary>
        /// 打开标签打印机设置窗口，保存后刷新
        /// </summary>
        private void ShowLabelPrinter(NorralinPrinterSetting printer)
        {
            // selLine is non-null here: btnAddLabel checks it, and dgvPrinter_CellContentClick
            // returns early without it.
            frmPrintLabel frm = new frmPrintLabel(printer, selLine.pplId);
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog(myFrmMain) == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnAddLabel_Click(object sender, EventArgs e)
        {
            if (selLine == null)
            {
                BasicClass.Instance().ErrorBox("请先新增或选择生产线!");
                return;
            }
            // A new, empty setting object is passed to open the dialog for a new label printer.
            ShowLabelPrinter(new NorralinPrinterSetting());
        }

        private void dgvPrinter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row indexes map onto selLine.kitchenPrinterList in the order DisplayPrinter added
            // them.
            if (selLine == null || selLine.kitchenPrinterList == null || e.RowIndex < 0 || e.RowIndex >= selLine.kitchenPrinterList.Count)
            {
                return;
            }
            NorralinPrinterSetting printer = selLine.kitchenPrinterList[e.RowIndex];
            string columnName = dgvPrinter.Columns[e.ColumnIndex].Name;
            // Edit only acts on label printers, which matches the blank edit cells shown for other
            // printers.
            if (columnName == "edit" && printer.Type == (int)EnumClass.PrintType.lablePrint)
            {
                ShowLabelPrinter(printer);
            }
            else if (columnName == "delete")
            {
                if (!BasicClass.Instance().IsMsgBox("确定删除打印机“" + printer.Name + "”吗？"))
                {
                    return;
                }
                if (NorralinPrinterSetting_BLL.Instance().Delete(printer.printerId))
                {
                    BasicClass.Instance().SuccessBox("删除成功!");
                    // LoadData fetches print info again, so the deleted printer drops out of the
                    // selected line's list.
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

        /// <summary>
        /// Applies the read-only, single full-row-selection style shared by both grids. The caller
        /// adds the columns and event handlers.
        /// </summary>
        private DataGridView NewGrid(string name, Point location, Size size)
        {
            DataGridView grid = new DataGridView();
            ((ISupportInitialize)(grid)).BeginInit();
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.ColumnHeadersHeight = 40;
            grid.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grid.Location = location;
            grid.MultiSelect = false;
            grid.Name = name;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.RowTemplate.Height = 45;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = size;
            ((ISupportInitialize)(grid)).EndInit();
            return grid;
        }

        /// <summary>
        /// Builds the orange flat 120x36 button with its click handler already attached. Callers
        /// can resize it afterwards, as is done for btnAddLabel.
        /// </summary>
        private MyButton NewButton(string name, string text, Point location, EventHandler handler)
        {
            MyButton btn = new MyButton();
            btn.BackColor = Color.FromArgb(255, 136, 42);
            btn.Cursor = Cursors.Hand;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            btn.ForeColor = Color.White;
            btn.Location = location;
            btn.Name = name;
            btn.Size = new Size(120, 36);
            btn.Text = text;
            btn.UseVisualStyleBackColor = false;
            btn.Click += handler;
            return btn;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labelName = new Label();
            this.labelName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelName.Location = new Point(20, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(400, 28);
            this.labelName.Text = "首页>基础信息>生产线设置";
            this.label1 = new Label();
            this.label1.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(20, 58);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 30);
            this.label1.Text = "生产线名称：";
            this.tbPplName = new TextBox();
            this.tbPplName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.tbPplName.Location = new Point(120, 56);
            this.tbPplName.MaxLength = 20;
            this.tbPplName.Name = "tbPplName";
            this.tbPplName.Size = new Size(160, 30);
            this.btnAddLine = NewButton("btnAddLine", "新增生产线", new Point(290, 54), this.btnAddLine_Click);
            this.btnRename = NewButton("btnRename", "修改名称", new Point(420, 54), this.btnRename_Click);
            this.dgvLine = NewGrid("dgvLine", new Point(20, 100), new Size(400, 580));
            this.dgvLine.Columns.Add("pplName", "生产线");
            this.dgvLine.Columns.Add("pplStatus", "状态");
            this.dgvLine.Columns.Add(new DataGridViewLinkColumn() { Name = "status", HeaderText = "启停" });
            this.dgvLine.Columns.Add(new DataGridViewLinkColumn() { Name = "delete", HeaderText = "删除" });
            this.dgvLine.CellClick += new DataGridViewCellEventHandler(this.dgvLine_CellClick);
            this.lbPrinter = new Label();
            this.lbPrinter.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbPrinter.Location = new Point(440, 104);
            this.lbPrinter.Name = "lbPrinter";
            this.lbPrinter.Size = new Size(420, 30);
            this.lbPrinter.Text = "打印机";
            this.btnAddLabel = NewButton("btnAddLabel", "新增标签打印机", new Point(864, 100), this.btnAddLabel_Click);
            this.btnAddLabel.Size = new Size(140, 36);
            this.dgvPrinter = NewGrid("dgvPrinter", new Point(440, 140), new Size(564, 540));
            this.dgvPrinter.Columns.Add("name", "打印机名称");
            this.dgvPrinter.Columns.Add("type", "类型");
            this.dgvPrinter.Columns.Add("printerStatus", "状态");
            this.dgvPrinter.Columns.Add(new DataGridViewLinkColumn() { Name = "edit", HeaderText = "编辑" });
            this.dgvPrinter.Columns.Add(new DataGridViewLinkColumn() { Name = "delete", HeaderText = "删除" });
            this.dgvPrinter.CellContentClick += new DataGridViewCellEventHandler(this.dgvPrinter_CellContentClick);
            // 
            // frmProductionLine
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 703);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPplName);
            this.Controls.Add(this.btnAddLine);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.dgvLine);
            this.Controls.Add(this.lbPrinter);
            this.Controls.Add(this.btnAddLabel);
            this.Controls.Add(this.dgvPrinter);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmProductionLine";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
