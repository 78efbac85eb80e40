namespace PelroRen.canyin_main
{
    partial class frmScalesSeting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCom = new System.Windows.Forms.ComboBox();
            this.combaudrand = new System.Windows.Forms.ComboBox();
            this.rbstart = new System.Windows.Forms.RadioButton();
            this.rbstop = new System.Windows.Forms.RadioButton();
            this.cmbScaleType = new System.Windows.Forms.ComboBox();
            this.cmbConvertUnit = new System.Windows.Forms.ComboBox();
            this.rdoYesMode = new System.Windows.Forms.RadioButton();
            this.rdoNoMode = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTx6 = new MyControl.LabelTx(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelTx4 = new MyControl.LabelTx(this.components);
            this.labelTx1 = new MyControl.LabelTx(this.components);
            this.labelTx5 = new MyControl.LabelTx(this.components);
            this.lblScaleType = new MyControl.LabelTx(this.components);
            this.btnClearData = new MyControl.MyButton();
            this.btnSave = new MyControl.MyButton();
            this.labelTx3 = new MyControl.LabelTx(this.components);
            this.labelTx2 = new MyControl.LabelTx(this.components);
            this.btntest = new MyControl.MyButton();
            this.myPanel1 = new MyControl.MyPanel();
            this.txtReceived = new System.Windows.Forms.TextBox();
            this.cmbUnit = new System.Windows.Forms.TextBox();
            this.lbError = new MyControl.LabelTx(this.components);
            this.lbWeight = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "首页>基础信息>电子秤设置";
            // 
            // cmbCom
            // 
            this.cmbCom.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbCom.FormattingEnabled = true;
            this.cmbCom.Location = new System.Drawing.Point(342, 80);
            this.cmbCom.Name = "cmbCom";
            this.cmbCom.Size = new System.Drawing.Size(120, 28);
            this.cmbCom.TabIndex = 12;
            this.cmbCom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combaudrand_KeyPress);
            // 
            // combaudrand
            // 
            this.combaudrand.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combaudrand.FormattingEnabled = true;
            this.combaudrand.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "43000",
            "56000",
            "57600",
            "115200"});
            this.combaudrand.Location = new System.Drawing.Point(677, 80);
            this.combaudrand.Name = "combaudrand";
            this.combaudrand.Size = new System.Drawing.Size(136, 28);
            this.combaudrand.TabIndex = 13;
            this.combaudrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combaudrand_KeyPress);
            // 
            // rbstart
            // 
            this.rbstart.AutoSize = true;
            this.rbstart.Checked = true;
            this.rbstart.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbstart.Location = new System.Drawing.Point(68, 12);
            this.rbstart.Name = "rbstart";
            this.rbstart.Size = new System.Drawing.Size(55, 24);
            this.rbstart.TabIndex = 18;
            this.rbstart.TabStop = true;
            this.rbstart.Tag = "start";
            this.rbstart.Text = "启用";
            this.rbstart.UseVisualStyleBackColor = true;
            // 
            // rbstop
            // 
            this.rbstop.AutoSize = true;
            this.rbstop.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbstop.Location = new System.Drawing.Point(133, 12);
            this.rbstop.Name = "rbstop";
            this.rbstop.Size = new System.Drawing.Size(55, 24);
            this.rbstop.TabIndex = 19;
            this.rbstop.Tag = "stop";
            this.rbstop.Text = "停用";
            this.rbstop.UseVisualStyleBackColor = true;
            // 
            // cmbScaleType
            // 
            this.cmbScaleType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbScaleType.FormattingEnabled = true;
            this.cmbScaleType.Location = new System.Drawing.Point(342, 42);
            this.cmbScaleType.Name = "cmbScaleType";
            this.cmbScaleType.Size = new System.Drawing.Size(471, 28);
            this.cmbScaleType.TabIndex = 22;
            this.cmbScaleType.SelectedIndexChanged += new System.EventHandler(this.cmbScaleType_SelectedIndexChanged);
            this.cmbScaleType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combaudrand_KeyPress);
            // 
            // cmbConvertUnit
            // 
            this.cmbConvertUnit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbConvertUnit.FormattingEnabled = true;
            this.cmbConvertUnit.Location = new System.Drawing.Point(677, 119);
            this.cmbConvertUnit.Name = "cmbConvertUnit";
            this.cmbConvertUnit.Size = new System.Drawing.Size(136, 28);
            this.cmbConvertUnit.TabIndex = 26;
            this.cmbConvertUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combaudrand_KeyPress);
            // 
            // rdoYesMode
            // 
            this.rdoYesMode.AutoSize = true;
            this.rdoYesMode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoYesMode.Location = new System.Drawing.Point(96, 12);
            this.rdoYesMode.Name = "rdoYesMode";
            this.rdoYesMode.Size = new System.Drawing.Size(125, 24);
            this.rdoYesMode.TabIndex = 28;
            this.rdoYesMode.TabStop = true;
            this.rdoYesMode.Tag = "YesMode";
            this.rdoYesMode.Text = "称重后人工确认";
            this.rdoYesMode.UseVisualStyleBackColor = true;
            // 
            // rdoNoMode
            // 
            this.rdoNoMode.AutoSize = true;
            this.rdoNoMode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoNoMode.Location = new System.Drawing.Point(227, 12);
            this.rdoNoMode.Name = "rdoNoMode";
            this.rdoNoMode.Size = new System.Drawing.Size(125, 24);
            this.rdoNoMode.TabIndex = 29;
            this.rdoNoMode.TabStop = true;
            this.rdoNoMode.Tag = "NoMode";
            this.rdoNoMode.Text = "称重后自动确认";
            this.rdoNoMode.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelTx6);
            this.panel1.Controls.Add(this.rdoNoMode);
            this.panel1.Controls.Add(this.rdoYesMode);
            this.panel1.Location = new System.Drawing.Point(221, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 48);
            this.panel1.TabIndex = 30;
            // 
            // labelTx6
            // 
            this.labelTx6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx6.LineDistance = 5;
            this.labelTx6.Location = new System.Drawing.Point(10, 12);
            this.labelTx6.Name = "labelTx6";
            this.labelTx6.Size = new System.Drawing.Size(80, 24);
            this.labelTx6.TabIndex = 27;
            this.labelTx6.Text = "称重方式：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelTx4);
            this.panel2.Controls.Add(this.rbstart);
            this.panel2.Controls.Add(this.rbstop);
            this.panel2.Location = new System.Drawing.Point(221, 431);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(198, 45);
            this.panel2.TabIndex = 31;
            // 
            // labelTx4
            // 
            this.labelTx4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx4.LineDistance = 5;
            this.labelTx4.Location = new System.Drawing.Point(10, 14);
            this.labelTx4.Name = "labelTx4";
            this.labelTx4.Size = new System.Drawing.Size(52, 24);
            this.labelTx4.TabIndex = 14;
            this.labelTx4.Text = "状态：";
            // 
            // labelTx1
            // 
            this.labelTx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx1.LineDistance = 5;
            this.labelTx1.Location = new System.Drawing.Point(565, 119);
            this.labelTx1.Name = "labelTx1";
            this.labelTx1.Size = new System.Drawing.Size(106, 24);
            this.labelTx1.TabIndex = 24;
            this.labelTx1.Text = "转换称重单位：";
            // 
            // labelTx5
            // 
            this.labelTx5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx5.LineDistance = 5;
            this.labelTx5.Location = new System.Drawing.Point(231, 119);
            this.labelTx5.Name = "labelTx5";
            this.labelTx5.Size = new System.Drawing.Size(123, 24);
            this.labelTx5.TabIndex = 23;
            this.labelTx5.Text = "接收称重单位：";
            // 
            // lblScaleType
            // 
            this.lblScaleType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScaleType.LineDistance = 5;
            this.lblScaleType.Location = new System.Drawing.Point(231, 46);
            this.lblScaleType.Name = "lblScaleType";
            this.lblScaleType.Size = new System.Drawing.Size(108, 24);
            this.lblScaleType.TabIndex = 21;
            this.lblScaleType.Text = "电子秤类型：";
            // 
            // btnClearData
            // 
            this.btnClearData.BackColor = System.Drawing.Color.Gray;
            this.btnClearData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearData.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClearData.FlatAppearance.BorderSize = 0;
            this.btnClearData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnClearData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnClearData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearData.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearData.ForeColor = System.Drawing.Color.White;
            this.btnClearData.Location = new System.Drawing.Point(354, 206);
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new System.Drawing.Size(100, 45);
            this.btnClearData.TabIndex = 20;
            this.btnClearData.Text = "清除数据";
            this.btnClearData.UseVisualStyleBackColor = false;
            this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(473, 483);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 45);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelTx3
            // 
            this.labelTx3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx3.LineDistance = 5;
            this.labelTx3.Location = new System.Drawing.Point(565, 80);
            this.labelTx3.Name = "labelTx3";
            this.labelTx3.Size = new System.Drawing.Size(68, 24);
            this.labelTx3.TabIndex = 11;
            this.labelTx3.Text = "波特率：";
            // 
            // labelTx2
            // 
            this.labelTx2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx2.LineDistance = 5;
            this.labelTx2.Location = new System.Drawing.Point(231, 80);
            this.labelTx2.Name = "labelTx2";
            this.labelTx2.Size = new System.Drawing.Size(68, 24);
            this.labelTx2.TabIndex = 10;
            this.labelTx2.Text = "串口号：";
            // 
            // btntest
            // 
            this.btntest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btntest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btntest.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btntest.FlatAppearance.BorderSize = 0;
            this.btntest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btntest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btntest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btntest.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btntest.ForeColor = System.Drawing.Color.White;
            this.btntest.Location = new System.Drawing.Point(235, 206);
            this.btntest.Name = "btntest";
            this.btntest.Size = new System.Drawing.Size(100, 45);
            this.btntest.TabIndex = 7;
            this.btntest.Text = "串口检测";
            this.btntest.UseVisualStyleBackColor = false;
            this.btntest.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = false;
            this.myPanel1.Controls.Add(this.txtReceived);
            this.myPanel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.myPanel1.Location = new System.Drawing.Point(235, 257);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(578, 170);
            this.myPanel1.TabIndex = 6;
            // 
            // txtReceived
            // 
            this.txtReceived.BackColor = System.Drawing.Color.White;
            this.txtReceived.Location = new System.Drawing.Point(1, 1);
            this.txtReceived.Multiline = true;
            this.txtReceived.Name = "txtReceived";
            this.txtReceived.ReadOnly = true;
            this.txtReceived.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceived.Size = new System.Drawing.Size(576, 168);
            this.txtReceived.TabIndex = 1;
            // 
            // cmbUnit
            // 
            this.cmbUnit.BackColor = System.Drawing.Color.White;
            this.cmbUnit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbUnit.Location = new System.Drawing.Point(342, 119);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.ReadOnly = true;
            this.cmbUnit.Size = new System.Drawing.Size(120, 26);
            this.cmbUnit.TabIndex = 32;
            // 
            // lbError
            // 
            this.lbError.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.LineDistance = 5;
            this.lbError.Location = new System.Drawing.Point(473, 220);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(280, 0);
            this.lbError.TabIndex = 59;
            // 
            // lbWeight
            // 
            this.lbWeight.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbWeight.Location = new System.Drawing.Point(426, 435);
            this.lbWeight.Name = "lbWeight";
            this.lbWeight.Size = new System.Drawing.Size(336, 37);
            this.lbWeight.TabIndex = 60;
            this.lbWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmScalesSeting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 678);
            this.Controls.Add(this.lbWeight);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbConvertUnit);
            this.Controls.Add(this.labelTx1);
            this.Controls.Add(this.labelTx5);
            this.Controls.Add(this.cmbScaleType);
            this.Controls.Add(this.lblScaleType);
            this.Controls.Add(this.btnClearData);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.combaudrand);
            this.Controls.Add(this.cmbCom);
            this.Controls.Add(this.labelTx3);
            this.Controls.Add(this.labelTx2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btntest);
            this.Controls.Add(this.myPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScalesSeting";
            this.Text = "PrintSetingControl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScalesSeting_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public MyControl.MyButton btntest;
        private MyControl.MyPanel myPanel1;
        private MyControl.LabelTx labelTx2;
        private MyControl.LabelTx labelTx3;
        private System.Windows.Forms.ComboBox cmbCom;
        private System.Windows.Forms.ComboBox combaudrand;
        private MyControl.LabelTx labelTx4;
        public MyControl.MyButton btnSave;
        private System.Windows.Forms.RadioButton rbstart;
        private System.Windows.Forms.RadioButton rbstop;
        public MyControl.MyButton btnClearData;
        private MyControl.LabelTx lblScaleType;
        private System.Windows.Forms.ComboBox cmbScaleType;
        private System.Windows.Forms.ComboBox cmbConvertUnit;
        private MyControl.LabelTx labelTx1;
        private MyControl.LabelTx labelTx5;
        private MyControl.LabelTx labelTx6;
        private System.Windows.Forms.RadioButton rdoYesMode;
        private System.Windows.Forms.RadioButton rdoNoMode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox cmbUnit;
        private System.Windows.Forms.TextBox txtReceived;
        private MyControl.LabelTx lbError;
        private System.Windows.Forms.Label lbWeight;
    }
}
