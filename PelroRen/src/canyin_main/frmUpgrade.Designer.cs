namespace PelroRen.canyin_main
{
    partial class frmUpgrade
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pagerUp = new MyControl.PrevNextPage();
            this.labelTx14 = new MyControl.LabelTx(this.components);
            this.labelTx3 = new MyControl.LabelTx(this.components);
            this.labelTx2 = new MyControl.LabelTx(this.components);
            this.labelTx9 = new MyControl.LabelTx(this.components);
            this.gridViewUpgrade = new System.Windows.Forms.DataGridView();
            this.latest_version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.current_version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.create_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUpgrade)).BeginInit();
            this.SuspendLayout();
            // 
            // pagerUp
            // 
            this.pagerUp.Location = new System.Drawing.Point(242, 583);
            this.pagerUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pagerUp.Name = "pagerUp";
            this.pagerUp.NMax = 0;
            this.pagerUp.PageCount = 0;
            this.pagerUp.PageCurrent = 0;
            this.pagerUp.PageSize = 30;
            this.pagerUp.Size = new System.Drawing.Size(535, 25);
            this.pagerUp.TabIndex = 10;
            this.pagerUp.EventPaging += new MyControl.EventPageHandler(this.pagerUp_EventPaging);
            // 
            // labelTx14
            // 
            this.labelTx14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx14.LineDistance = 5;
            this.labelTx14.Location = new System.Drawing.Point(14, 9);
            this.labelTx14.Name = "labelTx14";
            this.labelTx14.Size = new System.Drawing.Size(211, 24);
            this.labelTx14.TabIndex = 29;
            this.labelTx14.Text = "首页>基础信息>软件升级记录";
            // 
            // labelTx3
            // 
            this.labelTx3.BackColor = System.Drawing.Color.White;
            this.labelTx3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelTx3.LineDistance = 5;
            this.labelTx3.Location = new System.Drawing.Point(804, 60);
            this.labelTx3.Name = "labelTx3";
            this.labelTx3.Size = new System.Drawing.Size(74, 27);
            this.labelTx3.TabIndex = 9;
            this.labelTx3.Text = "升级日期";
            // 
            // labelTx2
            // 
            this.labelTx2.BackColor = System.Drawing.Color.White;
            this.labelTx2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelTx2.LineDistance = 5;
            this.labelTx2.Location = new System.Drawing.Point(484, 60);
            this.labelTx2.Name = "labelTx2";
            this.labelTx2.Size = new System.Drawing.Size(59, 27);
            this.labelTx2.TabIndex = 8;
            this.labelTx2.Text = "原版本";
            // 
            // labelTx9
            // 
            this.labelTx9.BackColor = System.Drawing.Color.White;
            this.labelTx9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelTx9.LineDistance = 5;
            this.labelTx9.Location = new System.Drawing.Point(145, 60);
            this.labelTx9.Name = "labelTx9";
            this.labelTx9.Size = new System.Drawing.Size(94, 27);
            this.labelTx9.TabIndex = 7;
            this.labelTx9.Text = "升级后版本";
            // 
            // gridViewUpgrade
            // 
            this.gridViewUpgrade.AllowUserToAddRows = false;
            this.gridViewUpgrade.AllowUserToDeleteRows = false;
            this.gridViewUpgrade.AllowUserToResizeColumns = false;
            this.gridViewUpgrade.AllowUserToResizeRows = false;
            this.gridViewUpgrade.BackgroundColor = System.Drawing.Color.White;
            this.gridViewUpgrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridViewUpgrade.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridViewUpgrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewUpgrade.ColumnHeadersVisible = false;
            this.gridViewUpgrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.latest_version,
            this.current_version,
            this.create_time});
            this.gridViewUpgrade.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.gridViewUpgrade.Location = new System.Drawing.Point(17, 93);
            this.gridViewUpgrade.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridViewUpgrade.Name = "gridViewUpgrade";
            this.gridViewUpgrade.ReadOnly = true;
            this.gridViewUpgrade.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridViewUpgrade.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridViewUpgrade.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridViewUpgrade.RowTemplate.Height = 23;
            this.gridViewUpgrade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridViewUpgrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewUpgrade.Size = new System.Drawing.Size(990, 479);
            this.gridViewUpgrade.TabIndex = 34;
            // 
            // latest_version
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.latest_version.DefaultCellStyle = dataGridViewCellStyle2;
            this.latest_version.HeaderText = "latest_version";
            this.latest_version.Name = "latest_version";
            this.latest_version.ReadOnly = true;
            this.latest_version.Width = 330;
            // 
            // current_version
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.current_version.DefaultCellStyle = dataGridViewCellStyle3;
            this.current_version.HeaderText = "current_version";
            this.current_version.Name = "current_version";
            this.current_version.ReadOnly = true;
            this.current_version.Width = 330;
            // 
            // create_time
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.create_time.DefaultCellStyle = dataGridViewCellStyle4;
            this.create_time.HeaderText = "create_time";
            this.create_time.Name = "create_time";
            this.create_time.ReadOnly = true;
            this.create_time.Width = 330;
            // 
            // frmUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 704);
            this.Controls.Add(this.gridViewUpgrade);
            this.Controls.Add(this.pagerUp);
            this.Controls.Add(this.labelTx3);
            this.Controls.Add(this.labelTx2);
            this.Controls.Add(this.labelTx9);
            this.Controls.Add(this.labelTx14);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpgrade";
            this.Load += new System.EventHandler(this.UpgradeControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUpgrade)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MyControl.LabelTx labelTx14;
        private MyControl.LabelTx labelTx9;
        private MyControl.LabelTx labelTx3;
        private MyControl.LabelTx labelTx2;
        private MyControl.PrevNextPage pagerUp;
        private System.Windows.Forms.DataGridView gridViewUpgrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn latest_version;
        private System.Windows.Forms.DataGridViewTextBoxColumn current_version;
        private System.Windows.Forms.DataGridViewTextBoxColumn create_time;
    }
}
