/*
 * Provides a WinForms screen for creating or editing a checkout-receipt print template together
 * with its per-field settings. The caller fills printTemplate and printTemplateSettingList before
 * the form loads, and an empty ptId marks a new template. On Load, a new template gets three
 * default field settings, and every setting is then drawn as a row in pnlList. Save validates the
 * name, stamps ids, owner and times, rejects a duplicate name through the BLL, and then either
 * adds or alters the data. After a successful save, and also on Cancel, a new frmPrintTemplate
 * replaces this form on the main form's panel.
 */
using MyCommon;
using MyModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen.canyin_main
{
    public class frmCheckOutTemplate : Form
    {
        private MyControl.LabelTx labelTx14;
        private System.Windows.Forms.Label lbTitle6;
        private System.Windows.Forms.Label lbTitle5;
        private System.Windows.Forms.Label lbTitle4;
        private System.Windows.Forms.Label lbTitle3;
        private System.Windows.Forms.Label lbTitle2;
        private MyControl.MyPanel myPanel1;
        private MyControl.MyPanel pnlList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbSpec;
        public System.Windows.Forms.TextBox tbPrinterName;
        private System.Windows.Forms.Label label16;
        private MyControl.MyButton btnSave;
        private MyControl.MyButton btnCancle;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Host form whose displayFormOnPanel swaps this screen out after Save or Cancel.
        /// </summary>
        private frmMain myFrmMain = null;
        /// <summary>
        /// Must be set before Load runs, because Load and Save decide between add and edit mode
        /// from whether ptId is empty.
        /// </summary>
        public NorralinPrintTemplate printTemplate = new NorralinPrintTemplate();
        /// <summary>
        /// Rows shown in pnlList and passed to the BLL on save; in add mode Load appends the
        /// default settings to whatever this list already holds.
        /// </summary>
        public List<NorralinPrintTemplateSetting> printTemplateSettingList = new List<NorralinPrintTemplateSetting>();

        public frmCheckOutTemplate(frmMain myFrmMain)
        {
            this.InitializeComponent();
            this.myFrmMain = myFrmMain;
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
            this.components = new System.ComponentModel.Container();
            this.lbTitle6 = new System.Windows.Forms.Label();
            this.lbTitle5 = new System.Windows.Forms.Label();
            this.lbTitle4 = new System.Windows.Forms.Label();
            this.lbTitle3 = new System.Windows.Forms.Label();
            this.lbTitle2 = new System.Windows.Forms.Label();
            this.labelTx14 = new MyControl.LabelTx(this.components);
            this.myPanel1 = new MyControl.MyPanel();
            this.pnlList = new MyControl.MyPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSpec = new System.Windows.Forms.ComboBox();
            this.tbPrinterName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSave = new MyControl.MyButton();
            this.btnCancle = new MyControl.MyButton();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle6
            // 
            this.lbTitle6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbTitle6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTitle6.Location = new System.Drawing.Point(225, 48);
            this.lbTitle6.Name = "lbTitle6";
            this.lbTitle6.Size = new System.Drawing.Size(58, 21);
            this.lbTitle6.TabIndex = 50;
            this.lbTitle6.Text = "规格：";
            this.lbTitle6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTitle5
            // 
            this.lbTitle5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbTitle5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTitle5.Location = new System.Drawing.Point(17, 48);
            this.lbTitle5.Name = "lbTitle5";
            this.lbTitle5.Size = new System.Drawing.Size(125, 21);
            this.lbTitle5.TabIndex = 49;
            this.lbTitle5.Text = "类型：结账小票";
            this.lbTitle5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTitle4
            // 
            this.lbTitle4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbTitle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTitle4.Location = new System.Drawing.Point(245, 5);
            this.lbTitle4.Name = "lbTitle4";
            this.lbTitle4.Size = new System.Drawing.Size(135, 26);
            this.lbTitle4.TabIndex = 48;
            this.lbTitle4.Text = "字号大小";
            this.lbTitle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTitle3
            // 
            this.lbTitle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbTitle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTitle3.Location = new System.Drawing.Point(110, 5);
            this.lbTitle3.Name = "lbTitle3";
            this.lbTitle3.Size = new System.Drawing.Size(135, 26);
            this.lbTitle3.TabIndex = 47;
            this.lbTitle3.Text = "显示/隐藏";
            this.lbTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTitle2
            // 
            this.lbTitle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbTitle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTitle2.Location = new System.Drawing.Point(5, 5);
            this.lbTitle2.Name = "lbTitle2";
            this.lbTitle2.Size = new System.Drawing.Size(105, 26);
            this.lbTitle2.TabIndex = 46;
            this.lbTitle2.Text = "字段名称";
            this.lbTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTx14
            // 
            this.labelTx14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx14.LineDistance = 5;
            this.labelTx14.Location = new System.Drawing.Point(12, 5);
            this.labelTx14.Name = "labelTx14";
            this.labelTx14.Size = new System.Drawing.Size(216, 24);
            this.labelTx14.TabIndex = 30;
            this.labelTx14.Text = "首页>基础信息>打印模板设置";
            // 
            // myPanel1
            // 
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = true;
            this.myPanel1.Controls.Add(this.pnlList);
            this.myPanel1.Controls.Add(this.lbTitle2);
            this.myPanel1.Controls.Add(this.lbTitle3);
            this.myPanel1.Controls.Add(this.lbTitle4);
            this.myPanel1.Location = new System.Drawing.Point(17, 180);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(385, 350);
            this.myPanel1.TabIndex = 111;
            // 
            // pnlList
            // 
            this.pnlList.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlList.BorderSize = 1;
            this.pnlList.BorderVisbile = false;
            this.pnlList.Location = new System.Drawing.Point(5, 36);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(375, 265);
            this.pnlList.TabIndex = 49;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(17, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.TabIndex = 114;
            this.label1.Text = "模板名称：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(17, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 20);
            this.label2.TabIndex = 115;
            this.label2.Text = "设置小票字段";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSpec
            // 
            this.cbSpec.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbSpec.FormattingEnabled = true;
            this.cbSpec.Items.AddRange(new object[] {
            "80mm",
            "58mm"});
            this.cbSpec.Location = new System.Drawing.Point(287, 46);
            this.cbSpec.Name = "cbSpec";
            this.cbSpec.Size = new System.Drawing.Size(115, 28);
            this.cbSpec.TabIndex = 116;
            this.cbSpec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSpec_KeyPress);
            // 
            // tbPrinterName
            // 
            this.tbPrinterName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPrinterName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbPrinterName.Location = new System.Drawing.Point(102, 94);
            this.tbPrinterName.MaxLength = 20;
            this.tbPrinterName.Name = "tbPrinterName";
            this.tbPrinterName.Size = new System.Drawing.Size(300, 26);
            this.tbPrinterName.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label16.Location = new System.Drawing.Point(5, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 17);
            this.label16.TabIndex = 118;
            this.label16.Text = "*";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(418, 597);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 52);
            this.btnSave.TabIndex = 120;
            this.btnSave.Text = "保 存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.BackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnCancle.FlatAppearance.BorderSize = 0;
            this.btnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancle.ForeColor = System.Drawing.Color.White;
            this.btnCancle.Location = new System.Drawing.Point(533, 597);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 52);
            this.btnCancle.TabIndex = 119;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // frmCheckOutTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 703);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbPrinterName);
            this.Controls.Add(this.cbSpec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTitle6);
            this.Controls.Add(this.lbTitle5);
            this.Controls.Add(this.labelTx14);
            this.Controls.Add(this.myPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckOutTemplate";
            this.Load += new System.EventHandler(this.frmCheckOutTemplate_Load);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Leaves without saving, so nothing changed here reaches the BLL.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            frmPrintTemplate form = new frmPrintTemplate(myFrmMain);
            myFrmMain.displayFormOnPanel(form);
        }

        //only select
        private void cbSpec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every key keeps typed text out, so SelectedIndex can only be 0 or 1, the
            // two values Save maps to spec.
            e.Handled = true;
        }

        private void frmCheckOutTemplate_Load(object sender, EventArgs e)
        {
            // New template: select 80mm and seed the default fields, each with its own fresh ptsId
            // and visible ("1").
            if (string.IsNullOrEmpty(printTemplate.ptId))
            {
                this.cbSpec.SelectedIndex = 0;
                NorralinPrintTemplateSetting model1 = new NorralinPrintTemplateSetting();
                model1.ptsId = Lanvetro8Config.GetGuid();
                model1.fieldName = "牌号/叫号";
                model1.parameterName = "[number]";
                model1.isDisplay = "1";
                model1.showSeq = 1;
                model1.driveFontSize = 20;
                printTemplateSettingList.Add(model1);
                NorralinPrintTemplateSetting model3 = new NorralinPrintTemplateSetting();
                model3.ptsId = Lanvetro8Config.GetGuid();
                model3.fieldName = "单号";
                model3.parameterName = "[billNo]";
                model3.isDisplay = "1";
                model3.showSeq = 3;
                model3.driveFontSize = 9;
                printTemplateSettingList.Add(model3);
                NorralinPrintTemplateSetting model4 = new NorralinPrintTemplateSetting();
                model4.ptsId = Lanvetro8Config.GetGuid();
                model4.fieldName = "抹零金额";
                model4.parameterName = "[molingModeCost]";
                model4.isDisplay = "1";
                model4.showSeq = 4;
                model4.driveFontSize = 9;
                printTemplateSettingList.Add(model4);
            }
            else
            {
                this.tbPrinterName.Text = printTemplate.templateName;
                // Stored spec "0" selects 80mm and "1" selects 58mm; any other value leaves the
                // combo with no selection.
                if (printTemplate.spec == 0.ToString())
                {
                    this.cbSpec.SelectedIndex = 0;
                }
                else if (printTemplate.spec == 1.ToString())
                {
                    this.cbSpec.SelectedIndex = 1;
                }
                // The paper width of an existing template cannot be changed here.
                this.cbSpec.Enabled = false;
            }
            int rowNum = 0;
            foreach (NorralinPrintTemplateSetting model in printTemplateSettingList)
            {
                MyControl.btnCheckOutTemplate btn1 = new MyControl.btnCheckOutTemplate();
                btn1.Name = "btnCheckOutTemplate" + rowNum.ToString();
                btn1.SetInfo(model);
                // rowNum counts from 0, so the first row (0+1=1) is odd and the second (1+1=2) is
                // even, which alternates the row colours.
                if ((rowNum + 1) % 2 == 0)//偶数行
                {
                    btn1.SetEvenRowBackColor();
                }
                else//奇数行
                {
                    btn1.SetOddRowBackColor();
                }
                btn1.Size = new System.Drawing.Size(375, 46);
                // Rows are stacked 46 px apart, so rowNum 2 sits at y=92; pnlList is 265 px tall,
                // which shows five full rows.
                btn1.Location = new Point(0, 46 * rowNum);
                this.pnlList.Controls.Add(btn1);
                rowNum = rowNum + 1;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The name is trimmed, so a name made only of spaces is rejected.
            if (string.IsNullOrEmpty(this.tbPrinterName.Text.Trim()))
            {
                BasicClass.Instance().ErrorBox("模板名称不能为空!");
                this.tbPrinterName.Focus();
            }
            else
            {
                bool isAdd = false;
                // Ids and owner fields are assigned only at save time, which lets a failed add
                // reset them below.
                if (string.IsNullOrEmpty(printTemplate.ptId))
                {
                    printTemplate.ptId = Lanvetro8Config.GetGuid();
                    printTemplate.chainId = BasicClass.Instance().basicInfo.chainId;
                    printTemplate.restId = BasicClass.Instance().basicInfo.restId;
                    printTemplate.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                    printTemplate.templateType = 1.ToString();
                    printTemplate.userName = BasicClass.Instance().basicInfo.name;
                    printTemplate.createBy = BasicClass.Instance().basicInfo.userId;
                    printTemplate.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    printTemplate.deleteFlag = 0;
                    // Every setting gets the new ptId, linking the rows to their template, plus
                    // both create and update stamps.
                    foreach (NorralinPrintTemplateSetting model in printTemplateSettingList)
                    {
                        model.ptId = printTemplate.ptId;
                        model.chainId = BasicClass.Instance().basicInfo.chainId;
                        model.restId = BasicClass.Instance().basicInfo.restId;
                        model.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                        model.createBy = BasicClass.Instance().basicInfo.userId;
                        model.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        model.updateBy = BasicClass.Instance().basicInfo.userId;
                        model.updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        model.deleteFlag = 0;
                    }
                    isAdd = true;
                }
                else
                {
                    // On edit, only the update stamps of the settings are refreshed; their ids and
                    // create data are kept.
                    foreach (NorralinPrintTemplateSetting model in printTemplateSettingList)
                    {
                        model.updateBy = BasicClass.Instance().basicInfo.userId;
                        model.updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                printTemplate.templateName = this.tbPrinterName.Text.Trim();
                // If the combo has no selection (index -1), the stored spec is left unchanged.
                if (this.cbSpec.SelectedIndex == 0)
                {
                    printTemplate.spec = 0.ToString();
                }
                else if (this.cbSpec.SelectedIndex == 1)
                {
                    printTemplate.spec = 1.ToString();
                }
                printTemplate.updateBy = BasicClass.Instance().basicInfo.userId;
                printTemplate.updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The duplicate check is scoped by chain, restaurant and device and also receives
                // this template's ptId.
                if (MyBLL.NorralinPrintTemplate_BLL.Instance().isHasTheTemplateName(printTemplate.chainId, printTemplate.restId, printTemplate.deviceNo, printTemplate.ptId, printTemplate.templateName))
                {
                    if (isAdd)
                    {
                        // Replacing the object clears the ptId assigned above, so the next Save
                        // still takes the add branch instead of altering a record that was never
                        // written.
                        printTemplate = new NorralinPrintTemplate();
                    }
                    BasicClass.Instance().ErrorBox("模板名称已存在!");
                    this.tbPrinterName.Focus();
                }
                else
                {
                    bool res = false;
                    if (isAdd)
                    {
                        // Add and alter both receive the template and the full settings list
                        // together.
                        res = MyBLL.NorralinPrintTemplate_BLL.Instance().AddData(printTemplate, printTemplateSettingList);
                    }
                    else
                    {
                        res = MyBLL.NorralinPrintTemplate_BLL.Instance().AlterData(printTemplate, printTemplateSettingList);
                    }
                    if (!res)
                    {
                        BasicClass.Instance().ErrorBox("保存失败!");
                        if (isAdd)
                        {
                            // This also resets only the add case, for the same reason as after a
                            // duplicate name.
                            printTemplate = new NorralinPrintTemplate();
                        }
                    }
                    else
                    {
                        BasicClass.Instance().SuccessBox("保存成功!");
                        // Reloads the cached print data before a new frmPrintTemplate is shown, so
                        // later printing uses the saved template.
                        BasicClass.Instance().GetFrontDeskPrintInfo();
                        frmPrintTemplate form = new frmPrintTemplate(myFrmMain);
                        BasicClass.Instance().GetPrintTemplate();
                        myFrmMain.displayFormOnPanel(form);
                    }
                }
            }
        }
    }
}
