namespace PelroRen.canyin_main
{
    partial class frmPrintFrontDesk
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPrinterName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDrawer = new System.Windows.Forms.ComboBox();
            this.cbSpec = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbPrintStatus = new System.Windows.Forms.ComboBox();
            this.tbTicketFoot = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPicPath = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnLic = new MyControl.MyButton();
            this.cbPrinterDriver = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.picFoot = new MyControl.MyPicture();
            this.btnSaves = new MyControl.MyButton();
            this.btnCancle = new MyControl.MyButton();
            this.label20 = new System.Windows.Forms.Label();
            this.tbPrinterIp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.CbIsDiver = new System.Windows.Forms.ComboBox();
            this.pbNoDrive = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.lbBaudRate = new System.Windows.Forms.Label();
            this.cbPortName = new System.Windows.Forms.ComboBox();
            this.lbComPort = new System.Windows.Forms.Label();
            this.cbNoDrivePortType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lbPrintWayDesc = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.ckPrintRest = new System.Windows.Forms.CheckBox();
            this.ckPrintCustomer = new System.Windows.Forms.CheckBox();
            this.btnTestPrint = new MyControl.MyButton();
            this.lbdelPic = new System.Windows.Forms.Label();
            this.tbTile = new System.Windows.Forms.TextBox();
            this.btnBrower = new MyControl.MyButton();
            this.label19 = new System.Windows.Forms.Label();
            this.tbHeaderPath = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.picHeader = new MyControl.MyPicture();
            this.lbDelHearderImage = new System.Windows.Forms.Label();
            this.cbTemplate = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cbStoreSystem = new System.Windows.Forms.CheckBox();
            this.cbWxEatOrSince = new System.Windows.Forms.CheckBox();
            this.cbWxTakeout = new System.Windows.Forms.CheckBox();
            this.cbTakeoutSystem = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picFoot)).BeginInit();
            this.pbNoDrive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(62, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 81;
            this.label1.Text = "打印机驱动:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(62, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 20);
            this.label3.TabIndex = 84;
            this.label3.Text = "打印机名称:";
            // 
            // tbPrinterName
            // 
            this.tbPrinterName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPrinterName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbPrinterName.Location = new System.Drawing.Point(152, 142);
            this.tbPrinterName.Name = "tbPrinterName";
            this.tbPrinterName.Size = new System.Drawing.Size(198, 26);
            this.tbPrinterName.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label14.Location = new System.Drawing.Point(52, 113);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label16.Location = new System.Drawing.Point(52, 149);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(90, 602);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 20);
            this.label5.TabIndex = 92;
            this.label5.Text = "钱箱:";
            // 
            // cbDrawer
            // 
            this.cbDrawer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbDrawer.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbDrawer.FormattingEnabled = true;
            this.cbDrawer.ItemHeight = 20;
            this.cbDrawer.Items.AddRange(new object[] {
            "不使用",
            "使用"});
            this.cbDrawer.Location = new System.Drawing.Point(152, 597);
            this.cbDrawer.Name = "cbDrawer";
            this.cbDrawer.Size = new System.Drawing.Size(80, 28);
            this.cbDrawer.TabIndex = 5;
            this.cbDrawer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // cbSpec
            // 
            this.cbSpec.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSpec.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbSpec.FormattingEnabled = true;
            this.cbSpec.Items.AddRange(new object[] {
            "80mm",
            "76mm",
            "58mm"});
            this.cbSpec.Location = new System.Drawing.Point(150, 560);
            this.cbSpec.Name = "cbSpec";
            this.cbSpec.Size = new System.Drawing.Size(83, 29);
            this.cbSpec.TabIndex = 8;
            this.cbSpec.SelectionChangeCommitted += new System.EventHandler(this.cbSpec_SelectionChangeCommitted);
            this.cbSpec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(90, 563);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 20);
            this.label10.TabIndex = 91;
            this.label10.Text = "规格:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(252, 597);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 20);
            this.label9.TabIndex = 95;
            this.label9.Text = "状态:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(62, 345);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 97;
            this.label8.Text = "小票注脚:";
            // 
            // cbPrintStatus
            // 
            this.cbPrintStatus.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPrintStatus.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPrintStatus.FormattingEnabled = true;
            this.cbPrintStatus.Items.AddRange(new object[] {
            "停用",
            "启用"});
            this.cbPrintStatus.Location = new System.Drawing.Point(295, 597);
            this.cbPrintStatus.Name = "cbPrintStatus";
            this.cbPrintStatus.Size = new System.Drawing.Size(106, 28);
            this.cbPrintStatus.TabIndex = 9;
            this.cbPrintStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // tbTicketFoot
            // 
            this.tbTicketFoot.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbTicketFoot.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbTicketFoot.Location = new System.Drawing.Point(153, 342);
            this.tbTicketFoot.MaxLength = 30;
            this.tbTicketFoot.Multiline = true;
            this.tbTicketFoot.Name = "tbTicketFoot";
            this.tbTicketFoot.Size = new System.Drawing.Size(412, 28);
            this.tbTicketFoot.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(62, 312);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 103;
            this.label4.Text = "小票标题:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(62, 376);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 105;
            this.label11.Text = "注脚图片:";
            // 
            // tbPicPath
            // 
            this.tbPicPath.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPicPath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbPicPath.Location = new System.Drawing.Point(152, 375);
            this.tbPicPath.Multiline = true;
            this.tbPicPath.Name = "tbPicPath";
            this.tbPicPath.Size = new System.Drawing.Size(198, 28);
            this.tbPicPath.TabIndex = 70;
            this.tbPicPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label12.Location = new System.Drawing.Point(346, 419);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(138, 55);
            this.label12.TabIndex = 107;
            this.label12.Text = "图片格式必须为JPG\\PNG,大小不能超过1MB";
            // 
            // btnLic
            // 
            this.btnLic.BackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnLic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLic.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnLic.FlatAppearance.BorderSize = 0;
            this.btnLic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnLic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnLic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLic.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLic.ForeColor = System.Drawing.Color.White;
            this.btnLic.Location = new System.Drawing.Point(356, 376);
            this.btnLic.Name = "btnLic";
            this.btnLic.Size = new System.Drawing.Size(70, 28);
            this.btnLic.TabIndex = 109;
            this.btnLic.Text = "浏 览";
            this.btnLic.UseVisualStyleBackColor = false;
            this.btnLic.Click += new System.EventHandler(this.btnLic_Click);
            // 
            // cbPrinterDriver
            // 
            this.cbPrinterDriver.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPrinterDriver.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPrinterDriver.FormattingEnabled = true;
            this.cbPrinterDriver.Location = new System.Drawing.Point(152, 108);
            this.cbPrinterDriver.Name = "cbPrinterDriver";
            this.cbPrinterDriver.Size = new System.Drawing.Size(198, 28);
            this.cbPrinterDriver.TabIndex = 0;
            this.cbPrinterDriver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label7.Location = new System.Drawing.Point(76, 606);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 111;
            this.label7.Text = "*";
            // 
            // picFoot
            // 
            this.picFoot.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picFoot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFoot.Location = new System.Drawing.Point(150, 407);
            this.picFoot.Name = "picFoot";
            this.picFoot.Size = new System.Drawing.Size(100, 100);
            this.picFoot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoot.TabIndex = 110;
            this.picFoot.TabStop = false;
            // 
            // btnSaves
            // 
            this.btnSaves.BackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSaves.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaves.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSaves.FlatAppearance.BorderSize = 0;
            this.btnSaves.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSaves.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnSaves.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaves.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSaves.ForeColor = System.Drawing.Color.White;
            this.btnSaves.Location = new System.Drawing.Point(281, 637);
            this.btnSaves.Name = "btnSaves";
            this.btnSaves.Size = new System.Drawing.Size(100, 52);
            this.btnSaves.TabIndex = 79;
            this.btnSaves.Text = "保 存";
            this.btnSaves.UseVisualStyleBackColor = false;
            this.btnSaves.Click += new System.EventHandler(this.btnSaves_Click);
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
            this.btnCancle.Location = new System.Drawing.Point(398, 638);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 52);
            this.btnCancle.TabIndex = 80;
            this.btnCancle.Text = "取 消";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(356, 145);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(25, 20);
            this.label20.TabIndex = 9;
            this.label20.Text = "IP:";
            // 
            // tbPrinterIp
            // 
            this.tbPrinterIp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbPrinterIp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbPrinterIp.Location = new System.Drawing.Point(387, 142);
            this.tbPrinterIp.Name = "tbPrinterIp";
            this.tbPrinterIp.Size = new System.Drawing.Size(177, 26);
            this.tbPrinterIp.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(62, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 114;
            this.label6.Text = "打印方式：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label13.Location = new System.Drawing.Point(52, 82);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 115;
            this.label13.Text = "*";
            // 
            // CbIsDiver
            // 
            this.CbIsDiver.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CbIsDiver.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.CbIsDiver.FormattingEnabled = true;
            this.CbIsDiver.Items.AddRange(new object[] {
            "使用驱动方式",
            "使用无驱方式"});
            this.CbIsDiver.Location = new System.Drawing.Point(152, 73);
            this.CbIsDiver.Name = "CbIsDiver";
            this.CbIsDiver.Size = new System.Drawing.Size(198, 28);
            this.CbIsDiver.TabIndex = 116;
            this.CbIsDiver.SelectedIndexChanged += new System.EventHandler(this.CbIsDiver_SelectedIndexChanged);
            this.CbIsDiver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // pbNoDrive
            // 
            this.pbNoDrive.Controls.Add(this.label15);
            this.pbNoDrive.Controls.Add(this.label2);
            this.pbNoDrive.Controls.Add(this.cbBaudRate);
            this.pbNoDrive.Controls.Add(this.lbBaudRate);
            this.pbNoDrive.Controls.Add(this.cbPortName);
            this.pbNoDrive.Controls.Add(this.lbComPort);
            this.pbNoDrive.Controls.Add(this.cbNoDrivePortType);
            this.pbNoDrive.Controls.Add(this.label17);
            this.pbNoDrive.Location = new System.Drawing.Point(54, 108);
            this.pbNoDrive.Name = "pbNoDrive";
            this.pbNoDrive.Size = new System.Drawing.Size(548, 30);
            this.pbNoDrive.TabIndex = 117;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label15.Location = new System.Drawing.Point(353, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 123;
            this.label15.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label2.Location = new System.Drawing.Point(187, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 122;
            this.label2.Text = "*";
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbBaudRate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "1800",
            "2400",
            "4800",
            "7200",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "128000"});
            this.cbBaudRate.Location = new System.Drawing.Point(428, 1);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(82, 28);
            this.cbBaudRate.TabIndex = 121;
            this.cbBaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // lbBaudRate
            // 
            this.lbBaudRate.AutoSize = true;
            this.lbBaudRate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbBaudRate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbBaudRate.Location = new System.Drawing.Point(365, 1);
            this.lbBaudRate.Name = "lbBaudRate";
            this.lbBaudRate.Size = new System.Drawing.Size(65, 20);
            this.lbBaudRate.TabIndex = 120;
            this.lbBaudRate.Text = "波特率：";
            // 
            // cbPortName
            // 
            this.cbPortName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPortName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPortName.FormattingEnabled = true;
            this.cbPortName.Location = new System.Drawing.Point(265, 1);
            this.cbPortName.Name = "cbPortName";
            this.cbPortName.Size = new System.Drawing.Size(82, 28);
            this.cbPortName.TabIndex = 119;
            this.cbPortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // lbComPort
            // 
            this.lbComPort.AutoSize = true;
            this.lbComPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbComPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbComPort.Location = new System.Drawing.Point(194, 1);
            this.lbComPort.Name = "lbComPort";
            this.lbComPort.Size = new System.Drawing.Size(65, 20);
            this.lbComPort.TabIndex = 118;
            this.lbComPort.Text = "端口号：";
            // 
            // cbNoDrivePortType
            // 
            this.cbNoDrivePortType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbNoDrivePortType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbNoDrivePortType.FormattingEnabled = true;
            this.cbNoDrivePortType.Items.AddRange(new object[] {
            "串口",
            "网口"});
            this.cbNoDrivePortType.Location = new System.Drawing.Point(99, 1);
            this.cbNoDrivePortType.Name = "cbNoDrivePortType";
            this.cbNoDrivePortType.Size = new System.Drawing.Size(82, 28);
            this.cbNoDrivePortType.TabIndex = 117;
            this.cbNoDrivePortType.SelectedIndexChanged += new System.EventHandler(this.cbNoDrivePortType_SelectedIndexChanged);
            this.cbNoDrivePortType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label17.Location = new System.Drawing.Point(8, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 20);
            this.label17.TabIndex = 115;
            this.label17.Text = "端口类型：";
            // 
            // lbPrintWayDesc
            // 
            this.lbPrintWayDesc.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPrintWayDesc.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.lbPrintWayDesc.Location = new System.Drawing.Point(368, 64);
            this.lbPrintWayDesc.Name = "lbPrintWayDesc";
            this.lbPrintWayDesc.Size = new System.Drawing.Size(224, 41);
            this.lbPrintWayDesc.TabIndex = 118;
            this.lbPrintWayDesc.Text = "注：需先安装打印机驱动，才能在下面的打印机驱动列表中选择到。";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label18.Location = new System.Drawing.Point(6, 507);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(130, 20);
            this.label18.TabIndex = 119;
            this.label18.Text = "堂食/外带结账小票:";
            // 
            // ckPrintRest
            // 
            this.ckPrintRest.AutoSize = true;
            this.ckPrintRest.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ckPrintRest.Location = new System.Drawing.Point(149, 507);
            this.ckPrintRest.Name = "ckPrintRest";
            this.ckPrintRest.Size = new System.Drawing.Size(112, 24);
            this.ckPrintRest.TabIndex = 120;
            this.ckPrintRest.Text = "打印店内留存";
            this.ckPrintRest.UseVisualStyleBackColor = true;
            // 
            // ckPrintCustomer
            // 
            this.ckPrintCustomer.AutoSize = true;
            this.ckPrintCustomer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ckPrintCustomer.Location = new System.Drawing.Point(267, 506);
            this.ckPrintCustomer.Name = "ckPrintCustomer";
            this.ckPrintCustomer.Size = new System.Drawing.Size(112, 24);
            this.ckPrintCustomer.TabIndex = 121;
            this.ckPrintCustomer.Text = "打印顾客留存";
            this.ckPrintCustomer.UseVisualStyleBackColor = true;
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
            this.btnTestPrint.Location = new System.Drawing.Point(161, 637);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Size = new System.Drawing.Size(100, 52);
            this.btnTestPrint.TabIndex = 130;
            this.btnTestPrint.Text = "测试打印";
            this.btnTestPrint.UseVisualStyleBackColor = false;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // lbdelPic
            // 
            this.lbdelPic.AutoSize = true;
            this.lbdelPic.BackColor = System.Drawing.Color.Transparent;
            this.lbdelPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbdelPic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbdelPic.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbdelPic.Location = new System.Drawing.Point(276, 472);
            this.lbdelPic.Name = "lbdelPic";
            this.lbdelPic.Size = new System.Drawing.Size(37, 20);
            this.lbdelPic.TabIndex = 131;
            this.lbdelPic.Text = "删除";
            this.lbdelPic.Click += new System.EventHandler(this.lbdelPic_Click);
            // 
            // tbTile
            // 
            this.tbTile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbTile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbTile.Location = new System.Drawing.Point(152, 309);
            this.tbTile.MaxLength = 10;
            this.tbTile.Multiline = true;
            this.tbTile.Name = "tbTile";
            this.tbTile.Size = new System.Drawing.Size(412, 28);
            this.tbTile.TabIndex = 132;
            // 
            // btnBrower
            // 
            this.btnBrower.BackColor = System.Drawing.Color.FromArgb(46, 204, 96);
            this.btnBrower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrower.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnBrower.FlatAppearance.BorderSize = 0;
            this.btnBrower.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnBrower.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnBrower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrower.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBrower.ForeColor = System.Drawing.Color.White;
            this.btnBrower.Location = new System.Drawing.Point(360, 173);
            this.btnBrower.Name = "btnBrower";
            this.btnBrower.Size = new System.Drawing.Size(70, 28);
            this.btnBrower.TabIndex = 136;
            this.btnBrower.Text = "浏 览";
            this.btnBrower.UseVisualStyleBackColor = false;
            this.btnBrower.Click += new System.EventHandler(this.btnBrower_Click);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label19.Location = new System.Drawing.Point(346, 222);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(143, 57);
            this.label19.TabIndex = 135;
            this.label19.Text = "图片格式必须为JPG\\PNG,大小不能超过1MB";
            // 
            // tbHeaderPath
            // 
            this.tbHeaderPath.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbHeaderPath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tbHeaderPath.Location = new System.Drawing.Point(153, 173);
            this.tbHeaderPath.Multiline = true;
            this.tbHeaderPath.Name = "tbHeaderPath";
            this.tbHeaderPath.Size = new System.Drawing.Size(198, 28);
            this.tbHeaderPath.TabIndex = 133;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label21.Location = new System.Drawing.Point(62, 173);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 20);
            this.label21.TabIndex = 134;
            this.label21.Text = "页眉图片:";
            // 
            // picHeader
            // 
            this.picHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picHeader.Location = new System.Drawing.Point(152, 205);
            this.picHeader.Name = "picHeader";
            this.picHeader.Size = new System.Drawing.Size(100, 100);
            this.picHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHeader.TabIndex = 137;
            this.picHeader.TabStop = false;
            // 
            // lbDelHearderImage
            // 
            this.lbDelHearderImage.AutoSize = true;
            this.lbDelHearderImage.BackColor = System.Drawing.Color.Transparent;
            this.lbDelHearderImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDelHearderImage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDelHearderImage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbDelHearderImage.Location = new System.Drawing.Point(276, 272);
            this.lbDelHearderImage.Name = "lbDelHearderImage";
            this.lbDelHearderImage.Size = new System.Drawing.Size(37, 20);
            this.lbDelHearderImage.TabIndex = 138;
            this.lbDelHearderImage.Text = "删除";
            this.lbDelHearderImage.Click += new System.EventHandler(this.lbDelHearderImage_Click);
            // 
            // cbTemplate
            // 
            this.cbTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbTemplate.FormattingEnabled = true;
            this.cbTemplate.Location = new System.Drawing.Point(293, 561);
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.Size = new System.Drawing.Size(108, 28);
            this.cbTemplate.TabIndex = 139;
            this.cbTemplate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label22.Location = new System.Drawing.Point(251, 564);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 20);
            this.label22.TabIndex = 140;
            this.label22.Text = "模板:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label23.Location = new System.Drawing.Point(64, 535);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 20);
            this.label23.TabIndex = 141;
            this.label23.Text = "订单来源:";
            // 
            // cbStoreSystem
            // 
            this.cbStoreSystem.AutoSize = true;
            this.cbStoreSystem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbStoreSystem.Location = new System.Drawing.Point(149, 533);
            this.cbStoreSystem.Name = "cbStoreSystem";
            this.cbStoreSystem.Size = new System.Drawing.Size(84, 24);
            this.cbStoreSystem.TabIndex = 142;
            this.cbStoreSystem.Text = "门店收银";
            this.cbStoreSystem.UseVisualStyleBackColor = true;
            // 
            // cbWxEatOrSince
            // 
            this.cbWxEatOrSince.AutoSize = true;
            this.cbWxEatOrSince.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbWxEatOrSince.Location = new System.Drawing.Point(239, 533);
            this.cbWxEatOrSince.Name = "cbWxEatOrSince";
            this.cbWxEatOrSince.Size = new System.Drawing.Size(118, 24);
            this.cbWxEatOrSince.TabIndex = 143;
            this.cbWxEatOrSince.Text = "微信堂食/自提";
            this.cbWxEatOrSince.UseVisualStyleBackColor = true;
            // 
            // cbWxTakeout
            // 
            this.cbWxTakeout.AutoSize = true;
            this.cbWxTakeout.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbWxTakeout.Location = new System.Drawing.Point(363, 533);
            this.cbWxTakeout.Name = "cbWxTakeout";
            this.cbWxTakeout.Size = new System.Drawing.Size(84, 24);
            this.cbWxTakeout.TabIndex = 144;
            this.cbWxTakeout.Text = "微信外卖";
            this.cbWxTakeout.UseVisualStyleBackColor = true;
            // 
            // cbTakeoutSystem
            // 
            this.cbTakeoutSystem.AutoSize = true;
            this.cbTakeoutSystem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbTakeoutSystem.Location = new System.Drawing.Point(453, 533);
            this.cbTakeoutSystem.Name = "cbTakeoutSystem";
            this.cbTakeoutSystem.Size = new System.Drawing.Size(84, 24);
            this.cbTakeoutSystem.TabIndex = 145;
            this.cbTakeoutSystem.Text = "外卖平台";
            this.cbTakeoutSystem.UseVisualStyleBackColor = true;
            // 
            // frmPrintFrontDesk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(620, 700);
            this.Controls.Add(this.cbTakeoutSystem);
            this.Controls.Add(this.cbWxTakeout);
            this.Controls.Add(this.cbWxEatOrSince);
            this.Controls.Add(this.cbStoreSystem);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cbTemplate);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.lbDelHearderImage);
            this.Controls.Add(this.picHeader);
            this.Controls.Add(this.btnBrower);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbHeaderPath);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbTile);
            this.Controls.Add(this.lbdelPic);
            this.Controls.Add(this.btnTestPrint);
            this.Controls.Add(this.picFoot);
            this.Controls.Add(this.ckPrintCustomer);
            this.Controls.Add(this.ckPrintRest);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pbNoDrive);
            this.Controls.Add(this.lbPrintWayDesc);
            this.Controls.Add(this.CbIsDiver);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnLic);
            this.Controls.Add(this.tbPrinterIp);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnSaves);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPrinterName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbPrinterDriver);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbPicPath);
            this.Controls.Add(this.cbDrawer);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbSpec);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbTicketFoot);
            this.Controls.Add(this.cbPrintStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintFrontDesk";
            this.Load += new System.EventHandler(this.Print_Load);
            this.Controls.SetChildIndex(this.cbPrintStatus, 0);
            this.Controls.SetChildIndex(this.tbTicketFoot, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.cbSpec, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.cbDrawer, 0);
            this.Controls.SetChildIndex(this.tbPicPath, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.cbPrinterDriver, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.tbPrinterName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.btnSaves, 0);
            this.Controls.SetChildIndex(this.btnCancle, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label20, 0);
            this.Controls.SetChildIndex(this.tbPrinterIp, 0);
            this.Controls.SetChildIndex(this.btnLic, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.CbIsDiver, 0);
            this.Controls.SetChildIndex(this.lbPrintWayDesc, 0);
            this.Controls.SetChildIndex(this.pbNoDrive, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.ckPrintRest, 0);
            this.Controls.SetChildIndex(this.ckPrintCustomer, 0);
            this.Controls.SetChildIndex(this.picFoot, 0);
            this.Controls.SetChildIndex(this.btnTestPrint, 0);
            this.Controls.SetChildIndex(this.lbdelPic, 0);
            this.Controls.SetChildIndex(this.tbTile, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.tbHeaderPath, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.btnBrower, 0);
            this.Controls.SetChildIndex(this.picHeader, 0);
            this.Controls.SetChildIndex(this.lbDelHearderImage, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.cbTemplate, 0);
            this.Controls.SetChildIndex(this.label23, 0);
            this.Controls.SetChildIndex(this.cbStoreSystem, 0);
            this.Controls.SetChildIndex(this.cbWxEatOrSince, 0);
            this.Controls.SetChildIndex(this.cbWxTakeout, 0);
            this.Controls.SetChildIndex(this.cbTakeoutSystem, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picFoot)).EndInit();
            this.pbNoDrive.ResumeLayout(false);
            this.pbNoDrive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbPrinterName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbDrawer;
        public System.Windows.Forms.ComboBox cbSpec;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox cbPrintStatus;
        public System.Windows.Forms.TextBox tbTicketFoot;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tbPicPath;
        private System.Windows.Forms.Label label12;
        private MyControl.MyButton btnLic;
        private System.Windows.Forms.ComboBox cbPrinterDriver;
        private System.Windows.Forms.Label label7;
        private MyControl.MyPicture picFoot;
        private MyControl.MyButton btnSaves;
        private MyControl.MyButton btnCancle;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbPrinterIp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox CbIsDiver;
        private System.Windows.Forms.Panel pbNoDrive;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label lbBaudRate;
        private System.Windows.Forms.ComboBox cbPortName;
        private System.Windows.Forms.Label lbComPort;
        private System.Windows.Forms.ComboBox cbNoDrivePortType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbPrintWayDesc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox ckPrintRest;
        private System.Windows.Forms.CheckBox ckPrintCustomer;
        private MyControl.MyButton btnTestPrint;
        private System.Windows.Forms.Label lbdelPic;
        public System.Windows.Forms.TextBox tbTile;
        private MyControl.MyButton btnBrower;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox tbHeaderPath;
        private System.Windows.Forms.Label label21;
        private MyControl.MyPicture picHeader;
        private System.Windows.Forms.Label lbDelHearderImage;
        public System.Windows.Forms.ComboBox cbTemplate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox cbStoreSystem;
        private System.Windows.Forms.CheckBox cbWxEatOrSince;
        private System.Windows.Forms.CheckBox cbWxTakeout;
        private System.Windows.Forms.CheckBox cbTakeoutSystem;
    }
}
