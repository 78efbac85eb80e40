/*
 * Edits one label-printer setting in a dialog, either a new one (empty printer id) or one already
 * stored, and saves it or prints a test label with it. The constructor fills the driver and status
 * combos, and Print_Load binds the dish categories and then either copies the stored values into
 * the controls through FillInfo or checks every category. Save and test print take the same path:
 * GetDishCategory builds the id list, CheckPrintInfo validates and shows its own error, and
 * SetPrintInfo writes every control back into the shared setting object. Save then hands that
 * object to the BLL Add or Update, while test print sends it to the test printer.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using System;
using System.Data;
using System.Windows.Forms;

namespace PelroRen.canyin_main
{
    /// <summary>
    /// 标签打印机设置
    /// </summary>
    public class frmPrintLabel : MyFrmBox1
    {
        public MyControl.ColorCodedCheckedListBox clbDishCategory;
        public System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.CheckBox cbAllDishCategory;
        private System.Windows.Forms.Label label17;
        private MyControl.MyButton btnCancle;
        private MyControl.MyButton btnSave;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox tbPrinterName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPrinterDriveName;
        private MyControl.MyButton btnTestPrint;
        private System.Windows.Forms.Label lblPrintName;
        private System.Windows.Forms.Label lblPrintModel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbLine1;
        private System.Windows.Forms.RadioButton rbEatPackagPrint;
        private System.Windows.Forms.RadioButton rbEatSinglePrint;
        public System.Windows.Forms.CheckBox cbDelivery;
        public System.Windows.Forms.CheckBox cbPack;
        public System.Windows.Forms.CheckBox cbEat;
        private System.Windows.Forms.Label label5;
        private MyControl.MyPanel myPanel1;
        private MyControl.MyPanel myPanel2;
        private System.Windows.Forms.RadioButton rbPackPackagPrint;
        private System.Windows.Forms.RadioButton rbPackSinglePrint;
        private MyControl.MyPanel myPanel3;
        private System.Windows.Forms.RadioButton rbDeliveryPackagPrint;
        private System.Windows.Forms.RadioButton rbDeliverySinglePrint;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbFootNote;
        private System.Windows.Forms.CheckBox cbTakeoutSystem;
        private System.Windows.Forms.CheckBox cbWxTakeout;
        private System.Windows.Forms.CheckBox cbWxEatOrSince;
        private System.Windows.Forms.Label label2;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set once in the constructor and never updated afterwards, so for a new setting it stays
        /// empty even after SetPrintInfo has given the setting object an id.
        /// </summary>
        private string printId = "";
        /// <summary>
        /// Shown at index 0 of the driver combo and compared by text in CheckPrintInfo, so both
        /// places must use this same string.
        /// </summary>
        private string setDefault = "请选择打印机驱动...";
        /// <summary>
        /// The one object every method reads and writes; FillInfo reads from it and SetPrintInfo
        /// overwrites its fields from the controls.
        /// </summary>
        NorralinPrinterSetting norralinPrinterSetting = null;
        string chainId = BasicClass.Instance().basicInfo.chainId;//连锁店号
        string restId = BasicClass.Instance().basicInfo.restId;//餐厅编号
        /// <summary>
        /// Copied into the setting on every SetPrintInfo call, for new and edited settings alike.
        /// </summary>
        private string pplId = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each pair of print-type radio buttons sits in its own panel, which
        /// makes it a separate group, so the eat, pack and delivery choices do not clear one
        /// another. The footnote box is capped at 30 characters, and the driver and status combos
        /// swallow typed keys. Each SetChildIndex(…, 0) call moves that control to the front, so
        /// the last one called ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.clbDishCategory = new MyControl.ColorCodedCheckedListBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbAllDishCategory = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnCancle = new MyControl.MyButton();
            this.btnSave = new MyControl.MyButton();
            this.cbPrinterDriveName = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbPrinterName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTestPrint = new MyControl.MyButton();
            this.lblPrintModel = new System.Windows.Forms.Label();
            this.lblPrintName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbEat = new System.Windows.Forms.CheckBox();
            this.cbPack = new System.Windows.Forms.CheckBox();
            this.cbDelivery = new System.Windows.Forms.CheckBox();
            this.rbEatSinglePrint = new System.Windows.Forms.RadioButton();
            this.rbEatPackagPrint = new System.Windows.Forms.RadioButton();
            this.lbLine1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.myPanel1 = new MyControl.MyPanel();
            this.myPanel2 = new MyControl.MyPanel();
            this.rbPackPackagPrint = new System.Windows.Forms.RadioButton();
            this.rbPackSinglePrint = new System.Windows.Forms.RadioButton();
            this.myPanel3 = new MyControl.MyPanel();
            this.rbDeliveryPackagPrint = new System.Windows.Forms.RadioButton();
            this.rbDeliverySinglePrint = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.tbFootNote = new System.Windows.Forms.TextBox();
            this.cbTakeoutSystem = new System.Windows.Forms.CheckBox();
            this.cbWxTakeout = new System.Windows.Forms.CheckBox();
            this.cbWxEatOrSince = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "停用",
            "启用"});
            this.cbStatus.Location = new System.Drawing.Point(152, 380);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(299, 28);
            this.cbStatus.TabIndex = 6;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMoneBox_KeyPress);
            // 
            // clbDishCategory
            // 
            this.clbDishCategory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.clbDishCategory.BackColor = System.Drawing.Color.White;
            this.clbDishCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbDishCategory.CheckOnClick = true;
            this.clbDishCategory.ColumnWidth = 160;
            this.clbDishCategory.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.clbDishCategory.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.clbDishCategory.FormattingEnabled = true;
            this.clbDishCategory.Location = new System.Drawing.Point(150, 168);
            this.clbDishCategory.MultiColumn = true;
            this.clbDishCategory.Name = "clbDishCategory";
            this.clbDishCategory.Size = new System.Drawing.Size(301, 170);
            this.clbDishCategory.TabIndex = 4;
            this.clbDishCategory.UseTabStops = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label18.Location = new System.Drawing.Point(94, 383);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 20);
            this.label18.TabIndex = 45;
            this.label18.Text = "状态:";
            // 
            // cbAllDishCategory
            // 
            this.cbAllDishCategory.AutoSize = true;
            this.cbAllDishCategory.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbAllDishCategory.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbAllDishCategory.Location = new System.Drawing.Point(151, 137);
            this.cbAllDishCategory.Name = "cbAllDishCategory";
            this.cbAllDishCategory.Size = new System.Drawing.Size(56, 24);
            this.cbAllDishCategory.TabIndex = 3;
            this.cbAllDishCategory.Text = "全部";
            this.cbAllDishCategory.UseVisualStyleBackColor = true;
            this.cbAllDishCategory.CheckedChanged += new System.EventHandler(this.ckboxAll_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label17.Location = new System.Drawing.Point(66, 138);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 20);
            this.label17.TabIndex = 1;
            this.label17.Text = "产品分类:";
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
            this.btnCancle.Location = new System.Drawing.Point(367, 636);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 52);
            this.btnCancle.TabIndex = 7;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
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
            this.btnSave.Location = new System.Drawing.Point(252, 636);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 52);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保 存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbPrinterDriveName
            // 
            this.cbPrinterDriveName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPrinterDriveName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPrinterDriveName.FormattingEnabled = true;
            this.cbPrinterDriveName.Location = new System.Drawing.Point(151, 65);
            this.cbPrinterDriveName.Name = "cbPrinterDriveName";
            this.cbPrinterDriveName.Size = new System.Drawing.Size(300, 28);
            this.cbPrinterDriveName.TabIndex = 0;
            this.cbPrinterDriveName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSysPrint_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label16.Location = new System.Drawing.Point(42, 106);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label14.Location = new System.Drawing.Point(45, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "*";
            // 
            // tbPrinterName
            // 
            this.tbPrinterName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPrinterName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbPrinterName.Location = new System.Drawing.Point(151, 102);
            this.tbPrinterName.Name = "tbPrinterName";
            this.tbPrinterName.Size = new System.Drawing.Size(300, 26);
            this.tbPrinterName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(52, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 20);
            this.label3.TabIndex = 84;
            this.label3.Text = "打印机名称:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(54, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 81;
            this.label1.Text = "打印机驱动:";
            // 
            // btnTestPrint
            // 
            this.btnTestPrint.BackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnTestPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnTestPrint.FlatAppearance.BorderSize = 0;
            this.btnTestPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnTestPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnTestPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTestPrint.ForeColor = System.Drawing.Color.White;
            this.btnTestPrint.Location = new System.Drawing.Point(136, 636);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Size = new System.Drawing.Size(100, 52);
            this.btnTestPrint.TabIndex = 130;
            this.btnTestPrint.Text = "测试打印";
            this.btnTestPrint.UseVisualStyleBackColor = false;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // lblPrintModel
            // 
            this.lblPrintModel.AutoSize = true;
            this.lblPrintModel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrintModel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPrintModel.Location = new System.Drawing.Point(457, 68);
            this.lblPrintModel.Name = "lblPrintModel";
            this.lblPrintModel.Size = new System.Drawing.Size(86, 17);
            this.lblPrintModel.TabIndex = 46;
            this.lblPrintModel.Text = "(标签 40 x 30)";
            // 
            // lblPrintName
            // 
            this.lblPrintName.AutoSize = true;
            this.lblPrintName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrintName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPrintName.Location = new System.Drawing.Point(55, 68);
            this.lblPrintName.Name = "lblPrintName";
            this.lblPrintName.Size = new System.Drawing.Size(82, 20);
            this.lblPrintName.TabIndex = 131;
            this.lblPrintName.Text = "打印机驱动:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(66, 418);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 43;
            this.label5.Text = "订单来源:";
            // 
            // cbEat
            // 
            this.cbEat.AutoSize = true;
            this.cbEat.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbEat.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbEat.Location = new System.Drawing.Point(152, 417);
            this.cbEat.Name = "cbEat";
            this.cbEat.Size = new System.Drawing.Size(84, 24);
            this.cbEat.TabIndex = 44;
            this.cbEat.Text = "门店堂食";
            this.cbEat.UseVisualStyleBackColor = true;
            // 
            // cbPack
            // 
            this.cbPack.AutoSize = true;
            this.cbPack.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPack.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPack.Location = new System.Drawing.Point(152, 479);
            this.cbPack.Name = "cbPack";
            this.cbPack.Size = new System.Drawing.Size(84, 24);
            this.cbPack.TabIndex = 45;
            this.cbPack.Text = "门店外带";
            this.cbPack.UseVisualStyleBackColor = true;
            // 
            // cbDelivery
            // 
            this.cbDelivery.AutoSize = true;
            this.cbDelivery.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbDelivery.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbDelivery.Location = new System.Drawing.Point(152, 535);
            this.cbDelivery.Name = "cbDelivery";
            this.cbDelivery.Size = new System.Drawing.Size(84, 24);
            this.cbDelivery.TabIndex = 46;
            this.cbDelivery.Text = "门店外送";
            this.cbDelivery.UseVisualStyleBackColor = true;
            // 
            // rbEatSinglePrint
            // 
            this.rbEatSinglePrint.AutoSize = true;
            this.rbEatSinglePrint.Checked = true;
            this.rbEatSinglePrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbEatSinglePrint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rbEatSinglePrint.Location = new System.Drawing.Point(5, 4);
            this.rbEatSinglePrint.Name = "rbEatSinglePrint";
            this.rbEatSinglePrint.Size = new System.Drawing.Size(83, 24);
            this.rbEatSinglePrint.TabIndex = 47;
            this.rbEatSinglePrint.TabStop = true;
            this.rbEatSinglePrint.Text = "整单打印";
            this.rbEatSinglePrint.UseVisualStyleBackColor = true;
            // 
            // rbEatPackagPrint
            // 
            this.rbEatPackagPrint.AutoSize = true;
            this.rbEatPackagPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbEatPackagPrint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rbEatPackagPrint.Location = new System.Drawing.Point(110, 4);
            this.rbEatPackagPrint.Name = "rbEatPackagPrint";
            this.rbEatPackagPrint.Size = new System.Drawing.Size(125, 24);
            this.rbEatPackagPrint.TabIndex = 48;
            this.rbEatPackagPrint.TabStop = true;
            this.rbEatPackagPrint.Text = "只打印打包产品";
            this.rbEatPackagPrint.UseVisualStyleBackColor = true;
            // 
            // lbLine1
            // 
            this.lbLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbLine1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbLine1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbLine1.Location = new System.Drawing.Point(150, 475);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new System.Drawing.Size(295, 2);
            this.lbLine1.TabIndex = 49;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label4.Location = new System.Drawing.Point(150, 533);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(295, 2);
            this.label4.TabIndex = 52;
            // 
            // myPanel1
            // 
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = false;
            this.myPanel1.Controls.Add(this.rbEatPackagPrint);
            this.myPanel1.Controls.Add(this.rbEatSinglePrint);
            this.myPanel1.Location = new System.Drawing.Point(170, 440);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(244, 31);
            this.myPanel1.TabIndex = 133;
            // 
            // myPanel2
            // 
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.myPanel2.BorderSize = 1;
            this.myPanel2.BorderVisbile = false;
            this.myPanel2.Controls.Add(this.rbPackPackagPrint);
            this.myPanel2.Controls.Add(this.rbPackSinglePrint);
            this.myPanel2.Location = new System.Drawing.Point(170, 500);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(244, 31);
            this.myPanel2.TabIndex = 134;
            // 
            // rbPackPackagPrint
            // 
            this.rbPackPackagPrint.AutoSize = true;
            this.rbPackPackagPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbPackPackagPrint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rbPackPackagPrint.Location = new System.Drawing.Point(110, 4);
            this.rbPackPackagPrint.Name = "rbPackPackagPrint";
            this.rbPackPackagPrint.Size = new System.Drawing.Size(125, 24);
            this.rbPackPackagPrint.TabIndex = 48;
            this.rbPackPackagPrint.TabStop = true;
            this.rbPackPackagPrint.Text = "只打印打包产品";
            this.rbPackPackagPrint.UseVisualStyleBackColor = true;
            // 
            // rbPackSinglePrint
            // 
            this.rbPackSinglePrint.AutoSize = true;
            this.rbPackSinglePrint.Checked = true;
            this.rbPackSinglePrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbPackSinglePrint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rbPackSinglePrint.Location = new System.Drawing.Point(5, 4);
            this.rbPackSinglePrint.Name = "rbPackSinglePrint";
            this.rbPackSinglePrint.Size = new System.Drawing.Size(83, 24);
            this.rbPackSinglePrint.TabIndex = 47;
            this.rbPackSinglePrint.TabStop = true;
            this.rbPackSinglePrint.Text = "整单打印";
            this.rbPackSinglePrint.UseVisualStyleBackColor = true;
            // 
            // myPanel3
            // 
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.myPanel3.BorderSize = 1;
            this.myPanel3.BorderVisbile = false;
            this.myPanel3.Controls.Add(this.rbDeliveryPackagPrint);
            this.myPanel3.Controls.Add(this.rbDeliverySinglePrint);
            this.myPanel3.Location = new System.Drawing.Point(170, 559);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(244, 31);
            this.myPanel3.TabIndex = 135;
            // 
            // rbDeliveryPackagPrint
            // 
            this.rbDeliveryPackagPrint.AutoSize = true;
            this.rbDeliveryPackagPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbDeliveryPackagPrint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rbDeliveryPackagPrint.Location = new System.Drawing.Point(110, 4);
            this.rbDeliveryPackagPrint.Name = "rbDeliveryPackagPrint";
            this.rbDeliveryPackagPrint.Size = new System.Drawing.Size(125, 24);
            this.rbDeliveryPackagPrint.TabIndex = 48;
            this.rbDeliveryPackagPrint.TabStop = true;
            this.rbDeliveryPackagPrint.Text = "只打印打包产品";
            this.rbDeliveryPackagPrint.UseVisualStyleBackColor = true;
            // 
            // rbDeliverySinglePrint
            // 
            this.rbDeliverySinglePrint.AutoSize = true;
            this.rbDeliverySinglePrint.Checked = true;
            this.rbDeliverySinglePrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbDeliverySinglePrint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rbDeliverySinglePrint.Location = new System.Drawing.Point(5, 4);
            this.rbDeliverySinglePrint.Name = "rbDeliverySinglePrint";
            this.rbDeliverySinglePrint.Size = new System.Drawing.Size(83, 24);
            this.rbDeliverySinglePrint.TabIndex = 47;
            this.rbDeliverySinglePrint.TabStop = true;
            this.rbDeliverySinglePrint.Text = "整单打印";
            this.rbDeliverySinglePrint.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(94, 348);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 20);
            this.label7.TabIndex = 137;
            this.label7.Text = "备注:";
            // 
            // tbFootNote
            // 
            this.tbFootNote.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbFootNote.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbFootNote.Location = new System.Drawing.Point(152, 345);
            this.tbFootNote.MaxLength = 30;
            this.tbFootNote.Name = "tbFootNote";
            this.tbFootNote.Size = new System.Drawing.Size(300, 26);
            this.tbFootNote.TabIndex = 136;
            // 
            // cbTakeoutSystem
            // 
            this.cbTakeoutSystem.AutoSize = true;
            this.cbTakeoutSystem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbTakeoutSystem.Location = new System.Drawing.Point(370, 600);
            this.cbTakeoutSystem.Name = "cbTakeoutSystem";
            this.cbTakeoutSystem.Size = new System.Drawing.Size(84, 24);
            this.cbTakeoutSystem.TabIndex = 153;
            this.cbTakeoutSystem.Text = "外卖平台";
            this.cbTakeoutSystem.UseVisualStyleBackColor = true;
            // 
            // cbWxTakeout
            // 
            this.cbWxTakeout.AutoSize = true;
            this.cbWxTakeout.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbWxTakeout.Location = new System.Drawing.Point(280, 600);
            this.cbWxTakeout.Name = "cbWxTakeout";
            this.cbWxTakeout.Size = new System.Drawing.Size(84, 24);
            this.cbWxTakeout.TabIndex = 152;
            this.cbWxTakeout.Text = "微信外卖";
            this.cbWxTakeout.UseVisualStyleBackColor = true;
            // 
            // cbWxEatOrSince
            // 
            this.cbWxEatOrSince.AutoSize = true;
            this.cbWxEatOrSince.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbWxEatOrSince.Location = new System.Drawing.Point(152, 599);
            this.cbWxEatOrSince.Name = "cbWxEatOrSince";
            this.cbWxEatOrSince.Size = new System.Drawing.Size(118, 24);
            this.cbWxEatOrSince.TabIndex = 151;
            this.cbWxEatOrSince.Text = "微信堂食/自提";
            this.cbWxEatOrSince.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label2.Location = new System.Drawing.Point(150, 592);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(295, 2);
            this.label2.TabIndex = 154;
            // 
            // frmPrintLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(620, 700);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbTakeoutSystem);
            this.Controls.Add(this.cbWxTakeout);
            this.Controls.Add(this.cbWxEatOrSince);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbFootNote);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.lblPrintModel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lbLine1);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lblPrintName);
            this.Controls.Add(this.btnTestPrint);
            this.Controls.Add(this.cbDelivery);
            this.Controls.Add(this.cbPack);
            this.Controls.Add(this.cbEat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbPrinterDriveName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.clbDishCategory);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPrinterName);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbAllDishCategory);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintLabel";
            this.Text = "Print";
            this.Load += new System.EventHandler(this.Print_Load);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.cbAllDishCategory, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.tbPrinterName, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.clbDishCategory, 0);
            this.Controls.SetChildIndex(this.btnCancle, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.cbPrinterDriveName, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.cbEat, 0);
            this.Controls.SetChildIndex(this.cbPack, 0);
            this.Controls.SetChildIndex(this.cbDelivery, 0);
            this.Controls.SetChildIndex(this.btnTestPrint, 0);
            this.Controls.SetChildIndex(this.lblPrintName, 0);
            this.Controls.SetChildIndex(this.cbStatus, 0);
            this.Controls.SetChildIndex(this.lbLine1, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lblPrintModel, 0);
            this.Controls.SetChildIndex(this.myPanel1, 0);
            this.Controls.SetChildIndex(this.myPanel2, 0);
            this.Controls.SetChildIndex(this.myPanel3, 0);
            this.Controls.SetChildIndex(this.tbFootNote, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.cbWxEatOrSince, 0);
            this.Controls.SetChildIndex(this.cbWxTakeout, 0);
            this.Controls.SetChildIndex(this.cbTakeoutSystem, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The caller supplies the setting to edit, and a null or empty printerId makes it a new
        /// one. The combos are filled here, before Load runs, so FillInfo can select from them.
        /// </summary>
        public frmPrintLabel(NorralinPrinterSetting norralinPrinterSetting, string pplId)
        {
            // This must run first because every control used below is created in it.
            InitializeComponent();
            SetTitle("设置标签打印机");
            this.norralinPrinterSetting = norralinPrinterSetting;
            // A null printerId becomes "", so an empty printId means a new printer everywhere in
            // this form.
            printId = norralinPrinterSetting.printerId ?? "";
            this.pplId = pplId;
            //加载系统打印机
            cbPrinterDriveName.Items.Clear();
            // The prompt goes first so that index 0 always means nothing chosen. Driver names
            // already in the list are skipped, so each name appears once.
            cbPrinterDriveName.Items.Add(setDefault);
            foreach (string item in PrintCommand.Instance().GetLocalPrinters())
            {
                if (!cbPrinterDriveName.Items.Contains(item))
                {
                    cbPrinterDriveName.Items.Add(item);
                }
            }
            // Nothing is chosen yet. For an existing setting FillInfo later replaces this choice
            // with the stored driver name.
            cbPrinterDriveName.SelectedIndex = 0;


            //状态
            cbStatus.Items.Clear();
            cbStatus.Items.Add("停用");
            cbStatus.Items.Add("启用");
            // Index 1 is 启用, so a new printer starts enabled. The items are added again here,
            // after the designer list is cleared, so the index-to-status mapping is set in this
            // one place.
            cbStatus.SelectedIndex = 1;
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void Print_Load(object sender, EventArgs e)
        {
            // Each row of this cached table becomes one checkable item, with category_id as its
            // value and category_name as its text.
            DataTable dt = BasicClass.Instance().dtDishCategory;
            // DataSource is set before Value/DisplayMember, and the loops below cast each item to
            // DataRowView. That cast only works while the source is a DataTable.
            clbDishCategory.DataSource = dt;
            clbDishCategory.ValueMember = "category_id";
            clbDishCategory.DisplayMember = "category_name";
            if (!string.IsNullOrEmpty(printId))
            {
                FillInfo();
            }
            else
            {
                // For a new setting the driver prompt stays selected and every category starts
                // checked, so a save that changes only the name and driver covers all categories.
                cbPrinterDriveName.SelectedIndex = 0;
                //设置产品分类全选
                for (int i = 0; i < clbDishCategory.Items.Count; i++)
                {
                    this.clbDishCategory.SetItemChecked(i, true);
                }
                // Setting this raises ckboxAll_CheckedChanged, which checks every item again, so
                // the loop above and the handler agree.
                cbAllDishCategory.Checked = true;
            }

            if (!string.IsNullOrEmpty(printId))
            {
                FillInfo();
            }
            else
            {
                //打印机名称 
                cbPrinterDriveName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 填充信息
        /// </summary>
        private void FillInfo()
        {
            // Everything runs inside one try, so the first failure stops the rest of the copying.
            // For example, a status of "2" makes the index out of range for the two items, the
            // exception is logged, and the fields below keep their designer defaults. A null
            // status converts to 0, which selects 停用.
            try
            {
                //状态
                cbStatus.SelectedIndex = Convert.ToInt32(norralinPrinterSetting.status);

                //菜品分类
                cbAllDishCategory.Checked = false;
                // The 全部 box was just cleared, and its handler unchecked every item. Each item is
                // now checked only if its id is in the stored list, and 全部 stays unchecked even
                // when every id is there.
                for (int i = 0; i < clbDishCategory.Items.Count; i++)
                {
                    DataRowView drv = (DataRowView)clbDishCategory.Items[i];
                    // The trailing comma marks the end of the id for the wrapped match below.
                    string name = drv["category_id"] + ",";
                    // Both the stored list and the id are wrapped in commas, so id "1" matches
                    // ",1," but not ",12,". The name != "," check stops a null or empty
                    // category_id from matching the ",," that an empty stored list produces.
                    if (("," + norralinPrinterSetting.disheCategory + ",").IndexOf("," + name) > -1 && name != ",")
                    {
                        this.clbDishCategory.SetItemChecked(i, true);
                    }
                    else
                    {
                        this.clbDishCategory.SetItemChecked(i, false);
                    }
                }

                // If the stored name is not among the installed printers, the combo still shows it
                // as text. CheckPrintInfo looks only at Text, so such a name passes validation.
                if (norralinPrinterSetting.isDriver)
                {
                    //选中系统打印机
                    cbPrinterDriveName.Text = norralinPrinterSetting.sysName;
                }
                // Name and footnote are copied as stored. A null from the setting leaves the box
                // empty.
                tbPrinterName.Text = norralinPrinterSetting.Name;
                // The designer caps footnote input at 30 characters. Text set here from stored
                // data is not cut to that length.
                tbFootNote.Text = norralinPrinterSetting.footnote;
                //餐次编号的判定
                if ((norralinPrinterSetting.labelIsPrintEat ?? "") == "1")
                {
                    // Only the exact string "1" checks the box. Any other value, null included,
                    // leaves it at its designer default of unchecked, and the same holds for the
                    // pack and delivery boxes below.
                    cbEat.Checked = true;
                }
                // A type that is not "1" or "2" leaves the designer default (整单打印) checked.
                // SetPrintInfo then saves it as "1".
                if (norralinPrinterSetting.labelPrintEatType == ((int)EnumClass.LabelPrintType.SinglePrint).ToString())
                {
                    rbEatSinglePrint.Checked = true;
                }
                else if (norralinPrinterSetting.labelPrintEatType == ((int)EnumClass.LabelPrintType.PackagPrint).ToString())
                {
                    rbEatPackagPrint.Checked = true;
                }

                //打包编号的判定
                if ((norralinPrinterSetting.labelIsPrintPack ?? "") == "1")
                {
                    cbPack.Checked = true;
                }
                if (norralinPrinterSetting.labelPrintPackType == ((int)EnumClass.LabelPrintType.SinglePrint).ToString())
                {
                    rbPackSinglePrint.Checked = true;
                }
                else if (norralinPrinterSetting.labelPrintPackType == ((int)EnumClass.LabelPrintType.PackagPrint).ToString())
                {
                    rbPackPackagPrint.Checked = true;
                }

                //外送
                if ((norralinPrinterSetting.labelIsPrintDelivery ?? "") == "1")
                {
                    cbDelivery.Checked = true;
                }
                if (norralinPrinterSetting.labelPrintDeliveryType == ((int)EnumClass.LabelPrintType.SinglePrint).ToString())
                {
                    rbDeliverySinglePrint.Checked = true;
                }
                else if (norralinPrinterSetting.labelPrintDeliveryType == ((int)EnumClass.LabelPrintType.PackagPrint).ToString())
                {
                    rbDeliveryPackagPrint.Checked = true;
                }

                //外卖判断
                if ((norralinPrinterSetting.isPrintTakeoutSystem ?? "") == "1")
                {
                    // Unlike the three store-order boxes above, these three are set in both
                    // directions, so each one matches the stored flag whatever it held before.
                    cbTakeoutSystem.Checked = true;
                }
                else
                {
                    cbTakeoutSystem.Checked = false;
                }
                if ((norralinPrinterSetting.isPrintWxEatOrSince ?? "") == "1")
                {
                    cbWxEatOrSince.Checked = true;
                }
                else
                {
                    cbWxEatOrSince.Checked = false;
                }
                if ((norralinPrinterSetting.isPrintWxTakeout ?? "") == "1")
                {
                    cbWxTakeout.Checked = true;
                }
                else
                {
                    cbWxTakeout.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Only logged, so the user sees a partly filled form with no message.
                Log.BugInfo("填充标签打印机信息失败！", ex.ToString(), "");
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save flow: validate, copy the controls into the setting, then Add or Update
            // depending on whether printId is empty.
            try
            {
                // This form handles only driver printers, so the flag is fixed.
                bool isDriver = true;
                string printerName = tbPrinterName.Text.Trim();
                string dishecategory = GetDishCategory();
                // A failed check has already shown its own message, so no message is needed here.
                if (CheckPrintInfo(printerName, dishecategory))
                {
                    // The setting object is changed before the database call. If Add or Update
                    // then fails, it already holds the new values and, for a new setting, a newly
                    // made id.
                    SetPrintInfo(isDriver, printerName, dishecategory);
                    //添加或修改
                    if (string.IsNullOrEmpty(printId))
                    {
                        // A failure shows its own message and returns before the dialog result is
                        // set.
                        if (!NorralinPrinterSetting_BLL.Instance().Add(norralinPrinterSetting))
                        {
                            BasicClass.Instance().ErrorBox("添加标签打印机失败！");
                            return;
                        }
                        BasicClass.Instance().SuccessBox("添加标签打印机成功!");
                    }
                    else
                    {
                        if (!NorralinPrinterSetting_BLL.Instance().Update(norralinPrinterSetting))
                        {
                            BasicClass.Instance().ErrorBox("修改标签打印机失败！");
                            return;
                        }
                        BasicClass.Instance().SuccessBox("修改标签打印机成功!");
                    }

                    // DialogResult is set only after the Add or Update succeeds. A failure returns
                    // first and leaves the dialog open.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, copying or the BLL ends here. It gets one general
                // message for the user and the full text in the log.
                BasicClass.Instance().ErrorBox("打印机设置失败");
                Log.BugInfo("添加或修改打印设置失败!", ex.ToString(), "");
            }
        }

        //验证IP
        public bool IsCorrectIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        //获取查询产品分类
        private string GetDishCategory()
        {
            string dishCategorys = "";
            // This builds a comma list of the checked ids in list order, e.g. "3,7,12". It returns
            // "" when nothing is checked, and CheckPrintInfo rejects that.
            for (int i = 0; i < clbDishCategory.Items.Count; i++)
            {
                if (this.clbDishCategory.GetItemChecked(i))
                {
                    DataRowView drv = (DataRowView)clbDishCategory.Items[i];
                    // A DBNull id turns into "" here, so the list can contain an empty entry.
                    string dishCategory = drv["category_id"].ToString();
                    // The first checked id is taken as it is and each later one gets a leading
                    // comma. The list therefore has no comma at either end, which matches the
                    // wrapped comparison in FillInfo.
                    if (dishCategorys != "")
                    {
                        dishCategorys += "," + dishCategory;
                    }
                    else
                    {
                        dishCategorys = dishCategory;
                    }
                }
            }
            return dishCategorys;
        }

        //全选
        private void ckboxAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This acts on every item, so clearing 全部, including when FillInfo clears it,
                // unchecks all categories before they are set one by one.
                if (cbAllDishCategory.Checked)
                {
                    for (int i = 0; i < clbDishCategory.Items.Count; i++)
                    {
                        this.clbDishCategory.SetItemChecked(i, true);
                    }
                }
                else
                {
                    for (int i = 0; i < clbDishCategory.Items.Count; i++)
                    {
                        this.clbDishCategory.SetItemChecked(i, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("全选菜品", ex.ToString(), "");
            }
        }

        //退出
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // A form shown modally that is closed this way returns DialogResult.Cancel, so the
            // caller can tell it apart from a successful save.
            Close();
        }

        /// <summary>
        /// Key input is swallowed so the combo can only be changed by choosing from its list, never
        /// by typing.
        /// </summary>
        private void cmbSysPrint_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// This handler is wired to the status combo, so the status can change only by choosing 停用
        /// or 启用 from the list.
        /// </summary>
        private void cmbMoneBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void CbIsDiver_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cbNoDrivePortType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The checks run in a fixed order: driver, name, categories, then duplicate name. The
        /// first failure shows its message, moves focus where a single field applies, and returns
        /// false. The duplicate check comes last because it is the only one that asks the BLL.
        /// </summary>
        private bool CheckPrintInfo(string printerName, string dishecategory)
        {
            // Index 0 holds the setDefault prompt, so choosing it counts as no driver chosen.
            if (string.IsNullOrEmpty(cbPrinterDriveName.Text) || cbPrinterDriveName.Text == setDefault)
            {
                BasicClass.Instance().ErrorBox("请选择系统打印机驱动!");
                cbPrinterDriveName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tbPrinterName.Text.Trim()))
            {
                BasicClass.Instance().ErrorBox("打印机名称不能为空!");
                tbPrinterName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(dishecategory))
            {
                BasicClass.Instance().ErrorBox("产品分类必选!");
                // No field is given focus because the category list has no single entry to point
                // at.
                return false;
            }
            // The duplicate check passes printId, so an edit is presumably not counted against its
            // own stored name. A new setting passes an empty id.
            if (NorralinPrinterSetting_BLL.Instance().ExistsSysteName(printerName, printId, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo))
            {
                BasicClass.Instance().ErrorBox("已经有该打印机名称");
                return false;
            }
            return true;
        }

        private void SetPrintInfo(bool isDriver, string printerName, string dishecategory)
        {
            // The fixed template matches the 40 x 30 size shown beside the driver combo.
            string template = "40*30";
            // The status is stored as the index of the combo item: "0" for 停用 and "1" for 启用.
            // FillInfo reads it back the same way, so changing the order of the items would swap
            // the meaning of stored values.
            string status = cbStatus.SelectedIndex.ToString();

            // A printer id and creator are made only for a new setting. An edited setting keeps
            // its id, so Update can find the record.
            if (string.IsNullOrEmpty(printId))
            {
                // Because printId is never set after this, each call on a new setting makes a
                // fresh id. A test print followed by a save therefore leaves the saved record with
                // the id made at save time.
                norralinPrinterSetting.printerId = Lanvetro8Config.GetGuid();
                norralinPrinterSetting.createBy = BasicClass.myBasicClass.basicInfo.userId;
                norralinPrinterSetting.createTime = BasicClass.Instance().GetCurrentDateTime();
            }
            // The fields from here on are written on every call, for new and edited settings
            // alike. Only the id, creator and create time above are limited to new ones.
            norralinPrinterSetting.pplId = pplId;
            norralinPrinterSetting.isDriver = isDriver;
            norralinPrinterSetting.Name = printerName;
            // The driver is saved as the combo's text, which after CheckPrintInfo is never the
            // prompt.
            norralinPrinterSetting.sysName = cbPrinterDriveName.Text;
            norralinPrinterSetting.disheCategory = dishecategory;
            norralinPrinterSetting.restId = BasicClass.Instance().basicInfo.restId;
            norralinPrinterSetting.deviceNo = BasicClass.myBasicClass.basicInfo.deviceNo;
            norralinPrinterSetting.chainId = BasicClass.myBasicClass.basicInfo.chainId;
            norralinPrinterSetting.template = template;
            norralinPrinterSetting.status = status;
            // This form always saves Type 3 with the 40*30 template, as a driver printer with no
            // IP, port or baud rate.
            norralinPrinterSetting.Type = 3;
            norralinPrinterSetting.printerIp = "";
            norralinPrinterSetting.updateBy = BasicClass.myBasicClass.basicInfo.userId;
            // Test print runs SetPrintInfo too, so a test print also changes the fields of the
            // setting object passed in, even if the dialog is then cancelled. A later save writes
            // those values.
            norralinPrinterSetting.updateTime = BasicClass.Instance().GetCurrentDateTime();

            // The port and baud fields are reset on every save, so values stored earlier for these
            // fields are replaced.
            norralinPrinterSetting.noDrivePortType = "1";
            norralinPrinterSetting.baudRate = "";//波特率
            norralinPrinterSetting.noDrivePortName = "";//打印机端口
            norralinPrinterSetting.footnote = tbFootNote.Text;
            if (cbEat.Checked)
            {
                norralinPrinterSetting.labelIsPrintEat = "1";
            }
            else
            {
                norralinPrinterSetting.labelIsPrintEat = "0";
            }
            // The two buttons share one panel, so exactly one is checked and the type is always
            // "1" or "2".
            if (rbEatSinglePrint.Checked)
            {
                norralinPrinterSetting.labelPrintEatType = 1.ToString();
            }
            if (rbEatPackagPrint.Checked)
            {
                norralinPrinterSetting.labelPrintEatType = 2.ToString();
            }

            if (cbPack.Checked)
            {
                norralinPrinterSetting.labelIsPrintPack = "1";
            }
            else
            {
                norralinPrinterSetting.labelIsPrintPack = "0";
            }
            if (rbPackSinglePrint.Checked)
            {
                norralinPrinterSetting.labelPrintPackType = 1.ToString();
            }
            if (rbPackPackagPrint.Checked)
            {
                norralinPrinterSetting.labelPrintPackType = 2.ToString();
            }

            if (cbDelivery.Checked)
            {
                norralinPrinterSetting.labelIsPrintDelivery = "1";
            }
            else
            {
                norralinPrinterSetting.labelIsPrintDelivery = "0";
            }
            if (rbDeliverySinglePrint.Checked)
            {
                norralinPrinterSetting.labelPrintDeliveryType = 1.ToString();
            }
            if (rbDeliveryPackagPrint.Checked)
            {
                norralinPrinterSetting.labelPrintDeliveryType = 2.ToString();
            }

            //让所有的打印机都可以打印商户小票
            norralinPrinterSetting.isPrintStoreSystem = "1";
            //非门店订单
            if (cbTakeoutSystem.Checked)
            {
                // Each of these flags is stored as "1" or "0", the same strings FillInfo tests
                // for.
                norralinPrinterSetting.isPrintTakeoutSystem = "1";
            }
            else
            {
                norralinPrinterSetting.isPrintTakeoutSystem = "0";
            }
            if (cbWxEatOrSince.Checked)
            {
                norralinPrinterSetting.isPrintWxEatOrSince = "1";
            }
            else
            {
                norralinPrinterSetting.isPrintWxEatOrSince = "0";
            }
            if (cbWxTakeout.Checked)
            {
                norralinPrinterSetting.isPrintWxTakeout = "1";
            }
            else
            {
                norralinPrinterSetting.isPrintWxTakeout = "0";
            }
        }

        /// <summary>
        /// Test print runs the same validation and copying as save but writes nothing to the
        /// database. It prints with the setting object as it is now filled.
        /// </summary>
        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            try
            {
                bool isDriver = true;
                string printerName = tbPrinterName.Text.Trim();
                string dishecategory = GetDishCategory();
                if (CheckPrintInfo(printerName, dishecategory))
                {
                    SetPrintInfo(isDriver, printerName, dishecategory);

                    string errMsg = "";
                    // errMsg is filled by the print call but not shown here. Only an exception
                    // reaches the user, through the catch below.
                    PrintTestTicket.Instance().PrintFrontDeskTicket(norralinPrinterSetting, ref errMsg);
                }
            }
            catch (Exception ex)
            {
                BasicClass.Instance().ErrorBox("打印失败，请检查打印机设置！");
                Log.BugInfo("打印失败，请检查打印机设置！", ex.ToString(), "");
            }
        }
    }
}
