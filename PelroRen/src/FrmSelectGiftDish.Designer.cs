namespace PelroRen
{
    partial class FrmSelectGiftDish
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgView = new System.Windows.Forms.DataGridView();
            this.btnNext = new MyControl.MyButton();
            this.btnPrev = new MyControl.MyButton();
            this.lbLine1 = new System.Windows.Forms.Label();
            this.lbLine2 = new System.Windows.Forms.Label();
            this.lbLine3 = new System.Windows.Forms.Label();
            this.lbRechargeCount = new System.Windows.Forms.Label();
            this.btnOk = new MyControl.RoundButton();
            this.BtnCancel = new MyControl.RoundButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bdId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dishName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdcNameArray = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.AllowUserToResizeColumns = false;
            this.dgView.AllowUserToResizeRows = false;
            this.dgView.BackgroundColor = System.Drawing.Color.White;
            this.dgView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dgView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgView.ColumnHeadersHeight = 40;
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bdId,
            this.dishName,
            this.currentUnitPrice,
            this.unitNum,
            this.rdcNameArray});
            this.dgView.GridColor = System.Drawing.Color.Gainsboro;
            this.dgView.Location = new System.Drawing.Point(50, 95);
            this.dgView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgView.Name = "dgView";
            this.dgView.ReadOnly = true;
            this.dgView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgView.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgView.RowTemplate.Height = 23;
            this.dgView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgView.Size = new System.Drawing.Size(924, 440);
            this.dgView.TabIndex = 3;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(912, 543);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(57, 57);
            this.btnNext.TabIndex = 105;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrev.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.Location = new System.Drawing.Point(843, 543);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(57, 57);
            this.btnPrev.TabIndex = 104;
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lbLine1
            // 
            this.lbLine1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbLine1.Location = new System.Drawing.Point(50, 95);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new System.Drawing.Size(1, 440);
            this.lbLine1.TabIndex = 107;
            // 
            // lbLine2
            // 
            this.lbLine2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbLine2.Location = new System.Drawing.Point(974, 95);
            this.lbLine2.Name = "lbLine2";
            this.lbLine2.Size = new System.Drawing.Size(1, 440);
            this.lbLine2.TabIndex = 108;
            // 
            // lbLine3
            // 
            this.lbLine3.BackColor = System.Drawing.Color.Gainsboro;
            this.lbLine3.Location = new System.Drawing.Point(50, 535);
            this.lbLine3.Name = "lbLine3";
            this.lbLine3.Size = new System.Drawing.Size(924, 1);
            this.lbLine3.TabIndex = 109;
            // 
            // lbRechargeCount
            // 
            this.lbRechargeCount.AutoSize = true;
            this.lbRechargeCount.BackColor = System.Drawing.Color.Transparent;
            this.lbRechargeCount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbRechargeCount.ForeColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.lbRechargeCount.Location = new System.Drawing.Point(48, 543);
            this.lbRechargeCount.Name = "lbRechargeCount";
            this.lbRechargeCount.Size = new System.Drawing.Size(60, 21);
            this.lbRechargeCount.TabIndex = 110;
            this.lbRechargeCount.Text = "共10条";
            // 
            // btnOk
            // 
            this.btnOk.BeginColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.EndColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(424, 685);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 16;
            this.btnOk.Size = new System.Drawing.Size(100, 60);
            this.btnOk.TabIndex = 111;
            this.btnOk.Text = "确定用券";
            this.btnOk.TextAlignment = 1;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BeginColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.EndColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancel.ForeColor = System.Drawing.Color.White;
            this.BtnCancel.Location = new System.Drawing.Point(542, 685);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Radius = 16;
            this.BtnCancel.Size = new System.Drawing.Size(100, 60);
            this.BtnCancel.TabIndex = 112;
            this.BtnCancel.Text = "取消用券";
            this.BtnCancel.TextAlignment = 1;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(411, 348);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 0;
            // 
            // bdId
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.bdId.DefaultCellStyle = dataGridViewCellStyle2;
            this.bdId.HeaderText = "BdId";
            this.bdId.Name = "bdId";
            this.bdId.ReadOnly = true;
            this.bdId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.bdId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.bdId.Visible = false;
            this.bdId.Width = 92;
            // 
            // dishName
            // 
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dishName.DefaultCellStyle = dataGridViewCellStyle3;
            this.dishName.HeaderText = "品名";
            this.dishName.Name = "dishName";
            this.dishName.ReadOnly = true;
            this.dishName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dishName.Width = 300;
            // 
            // currentUnitPrice
            // 
            this.currentUnitPrice.HeaderText = "单价";
            this.currentUnitPrice.Name = "currentUnitPrice";
            this.currentUnitPrice.ReadOnly = true;
            this.currentUnitPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.currentUnitPrice.Width = 150;
            // 
            // unitNum
            // 
            this.unitNum.HeaderText = "数量";
            this.unitNum.Name = "unitNum";
            this.unitNum.ReadOnly = true;
            this.unitNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rdcNameArray
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.rdcNameArray.DefaultCellStyle = dataGridViewCellStyle4;
            this.rdcNameArray.HeaderText = "备注";
            this.rdcNameArray.Name = "rdcNameArray";
            this.rdcNameArray.ReadOnly = true;
            this.rdcNameArray.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rdcNameArray.Width = 374;
            // 
            // FrmSelectGiftDish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbRechargeCount);
            this.Controls.Add(this.lbLine3);
            this.Controls.Add(this.lbLine2);
            this.Controls.Add(this.lbLine1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.dgView);
            this.Controls.Add(this.textBox1);
            this.Name = "FrmSelectGiftDish";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMemberRechargeRecord";
            this.Load += new System.EventHandler(this.FrmMemberRechargeRecord_Load);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.dgView, 0);
            this.Controls.SetChildIndex(this.btnPrev, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.lbLine1, 0);
            this.Controls.SetChildIndex(this.lbLine2, 0);
            this.Controls.SetChildIndex(this.lbLine3, 0);
            this.Controls.SetChildIndex(this.lbRechargeCount, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.BtnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgView;
        public MyControl.MyButton btnNext;
        public MyControl.MyButton btnPrev;
        private System.Windows.Forms.Label lbLine1;
        private System.Windows.Forms.Label lbLine2;
        private System.Windows.Forms.Label lbLine3;
        private System.Windows.Forms.Label lbRechargeCount;
        private MyControl.RoundButton btnOk;
        private MyControl.RoundButton BtnCancel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bdId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dishName;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdcNameArray;
    }
}
