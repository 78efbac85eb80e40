/*
 * Lists the device's print templates in a grid and routes edits to frmCheckOutTemplate inside the
 * main panel. LoadData refills printTemplateList and adds one grid row per template in the same
 * order, so a row index maps straight to a list entry; the edit and delete link cells look the
 * template up that way. Deleting is a soft delete through AlterData. It runs after checking that
 * no printer uses the template and that the user confirms, and is followed by a reload of the
 * shared templates and the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyControl;
using MyModel;

namespace PelroRen.canyin_main
{
    /// <summary>
    /// 打印模板设置：结账小票模板列表，可新增、编辑和删除
    /// </summary>
    public class frmPrintTemplate : Form
    {
        private IContainer components = null;
        private Label labelName;
        private MyButton btnAdd;
        private DataGridView dgvTemplate;
        private frmMain myFrmMain = null;
        /// <summary>
        /// Same order as the grid rows; a row index is used directly as an index here.
        /// </summary>
        private List<NorralinPrintTemplate> printTemplateList = new List<NorralinPrintTemplate>();

        public frmPrintTemplate(frmMain myFrmMain)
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
            // Clearing first keeps a reload after a delete from appending duplicate rows.
            dgvTemplate.Rows.Clear();
            printTemplateList = NorralinPrintTemplate_BLL.Instance().GetPrintTemplateList(BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo);
            foreach (NorralinPrintTemplate template in printTemplateList)
            {
                // Values follow the column order; spec "1" shows 58mm and any other value shows
                // 80mm.
                dgvTemplate.Rows.Add(template.templateName, template.spec == "1" ? "58mm" : "80mm", template.userName, "编辑", "删除");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmCheckOutTemplate form = new frmCheckOutTemplate(myFrmMain);
            myFrmMain.displayFormOnPanel(form);
        }

        private void dgvTemplate_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1; the upper bound keeps a stale index from reaching the
            // list.
            if (e.RowIndex < 0 || e.RowIndex >= printTemplateList.Count)
            {
                return;
            }
            NorralinPrintTemplate template = printTemplateList[e.RowIndex];
            string columnName = dgvTemplate.Columns[e.ColumnIndex].Name;
            if (columnName == "edit")
            {
                frmCheckOutTemplate form = new frmCheckOutTemplate(myFrmMain);
                form.printTemplate = template;
                // The edit page receives the template and its setting rows, looked up by ptId,
                // before it is shown.
                form.printTemplateSettingList = NorralinPrintTemplate_BLL.Instance().GetPrintTemplateSettingList(template.ptId);
                myFrmMain.displayFormOnPanel(form);
            }
            else if (columnName == "delete")
            {
                // 已被打印机使用的模板不能删除
                if (NorralinPrintTemplate_BLL.Instance().isTemplateUsed(template.chainId, template.restId, template.deviceNo, template.ptId))
                {
                    BasicClass.Instance().ErrorBox("模板已被打印机使用，不能删除!");
                    return;
                }
                if (!BasicClass.Instance().IsMsgBox("确定删除模板“" + template.templateName + "”吗？"))
                {
                    return;
                }
                // Soft delete: the row stays with deleteFlag 1 and goes to AlterData with an empty
                // settings list.
                template.deleteFlag = 1;
                template.updateBy = BasicClass.Instance().basicInfo.userId;
                template.updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (NorralinPrintTemplate_BLL.Instance().AlterData(template, new List<NorralinPrintTemplateSetting>()))
                {
                    // The shared template data is refreshed before the grid reloads.
                    BasicClass.Instance().GetPrintTemplate();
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
            this.dgvTemplate = new DataGridView();
            ((ISupportInitialize)(this.dgvTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelName.Location = new Point(20, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(400, 28);
            this.labelName.Text = "首页>基础信息>打印模板设置";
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
            this.btnAdd.Text = "新增模板";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // dgvTemplate
            // 
            this.dgvTemplate.AllowUserToAddRows = false;
            this.dgvTemplate.AllowUserToDeleteRows = false;
            this.dgvTemplate.AllowUserToResizeRows = false;
            this.dgvTemplate.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTemplate.BackgroundColor = Color.White;
            this.dgvTemplate.ColumnHeadersHeight = 40;
            this.dgvTemplate.Columns.Add("templateName", "模板名称");
            this.dgvTemplate.Columns.Add("spec", "规格");
            this.dgvTemplate.Columns.Add("userName", "创建人");
            this.dgvTemplate.Columns.Add(new DataGridViewLinkColumn() { Name = "edit", HeaderText = "编辑" });
            this.dgvTemplate.Columns.Add(new DataGridViewLinkColumn() { Name = "delete", HeaderText = "删除" });
            this.dgvTemplate.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvTemplate.Location = new Point(20, 60);
            this.dgvTemplate.MultiSelect = false;
            this.dgvTemplate.Name = "dgvTemplate";
            this.dgvTemplate.ReadOnly = true;
            this.dgvTemplate.RowHeadersVisible = false;
            this.dgvTemplate.RowTemplate.Height = 45;
            this.dgvTemplate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTemplate.Size = new Size(984, 620);
            this.dgvTemplate.CellContentClick += new DataGridViewCellEventHandler(this.dgvTemplate_CellContentClick);
            // 
            // frmPrintTemplate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 703);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvTemplate);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmPrintTemplate";
            ((ISupportInitialize)(this.dgvTemplate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
