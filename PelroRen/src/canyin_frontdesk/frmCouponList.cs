/*
 * Shows one member's coupons in a dialog, fetched page by page from the member service and written
 * into a grid of ten fixed rows. The constructor styles the grid, adds the rows and calls the
 * unused-tab handler. Each tab handler sets memberCouponStatus and calls SetCouponStatusTab, which
 * resets the page to 1, swaps the tab images and calls FillData. FillData picks a column layout,
 * posts the member id, status, page and page size, and writes each returned item into the row at
 * the same index, or blanks the rows with ClearData. Prev and Next change currentPageIndex and
 * call FillData again, and the link column opens a detail dialog for the id kept in the hidden
 * last column.
 */
using MyModel;
using MyCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// Coupon list dialog for one member, with tabs for unused, used and expired coupons, shown ten
    /// per page in a grid of fixed rows.
    /// </summary>
    public class frmCouponList : MyControl.MyFrmBox
    {
        private IContainer components = null;
        /// <summary>
        /// Releases the components container only when disposing and only if it was set, since
        /// InitializeComponent here never assigns it. base.Dispose runs in every case.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnExpired = new MyControl.ImageButton();
            this.btnUsed = new MyControl.ImageButton();
            this.btnNoUsed = new MyControl.ImageButton();
            this.btnNext = new MyControl.MyButton();
            this.btnPrev = new MyControl.MyButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lbErrorInfo = new System.Windows.Forms.Label();
            this.btnCancel = new MyControl.MyButton();
            this.lable89 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbCouponCount = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dgvCoupon = new System.Windows.Forms.DataGridView();
            this.couponType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validityDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.applyMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.restName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.mcoId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNoUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExpired
            // 
            this.btnExpired.BorderColor = System.Drawing.Color.Empty;
            this.btnExpired.ClickImage = null;
            this.btnExpired.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpired.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpired.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExpired.Location = new System.Drawing.Point(410, 62);
            this.btnExpired.MouseDownImage = null;
            this.btnExpired.MouseUpImage = null;
            this.btnExpired.MouseUpImageName = null;
            this.btnExpired.Name = "btnExpired";
            this.btnExpired.Size = new System.Drawing.Size(204, 63);
            this.btnExpired.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnExpired.TabIndex = 7;
            this.btnExpired.TabStop = false;
            this.btnExpired.Text = "已过期";
            this.btnExpired.TextAlignment = 1;
            this.btnExpired.Click += new System.EventHandler(this.btnExpired_Click);
            // 
            // btnUsed
            // 
            this.btnUsed.BorderColor = System.Drawing.Color.Empty;
            this.btnUsed.ClickImage = null;
            this.btnUsed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUsed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsed.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUsed.Location = new System.Drawing.Point(206, 62);
            this.btnUsed.MouseDownImage = null;
            this.btnUsed.MouseUpImage = null;
            this.btnUsed.MouseUpImageName = null;
            this.btnUsed.Name = "btnUsed";
            this.btnUsed.Size = new System.Drawing.Size(204, 63);
            this.btnUsed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnUsed.TabIndex = 6;
            this.btnUsed.TabStop = false;
            this.btnUsed.Text = "已使用";
            this.btnUsed.TextAlignment = 1;
            this.btnUsed.Click += new System.EventHandler(this.btnUsed_Click);
            // 
            // btnNoUsed
            // 
            this.btnNoUsed.BorderColor = System.Drawing.Color.Empty;
            this.btnNoUsed.ClickImage = null;
            this.btnNoUsed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoUsed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoUsed.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNoUsed.Location = new System.Drawing.Point(2, 62);
            this.btnNoUsed.MouseDownImage = null;
            this.btnNoUsed.MouseUpImage = null;
            this.btnNoUsed.MouseUpImageName = null;
            this.btnNoUsed.Name = "btnNoUsed";
            this.btnNoUsed.Size = new System.Drawing.Size(204, 63);
            this.btnNoUsed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnNoUsed.TabIndex = 5;
            this.btnNoUsed.TabStop = false;
            this.btnNoUsed.Text = "未使用";
            this.btnNoUsed.TextAlignment = 1;
            this.btnNoUsed.Click += new System.EventHandler(this.btnNoUsed_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(810, 597);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(57, 57);
            this.btnNext.TabIndex = 91;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrev.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.Location = new System.Drawing.Point(741, 597);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(57, 57);
            this.btnPrev.TabIndex = 90;
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(-751, 94);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 0;
            // 
            // lbErrorInfo
            // 
            this.lbErrorInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbErrorInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbErrorInfo.ForeColor = System.Drawing.Color.Red;
            this.lbErrorInfo.Location = new System.Drawing.Point(621, 63);
            this.lbErrorInfo.Name = "lbErrorInfo";
            this.lbErrorInfo.Size = new System.Drawing.Size(301, 62);
            this.lbErrorInfo.TabIndex = 99;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(402, 696);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 60);
            this.btnCancel.TabIndex = 101;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lable89
            // 
            this.lable89.AutoSize = true;
            this.lable89.BackColor = System.Drawing.Color.Transparent;
            this.lable89.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lable89.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.lable89.Location = new System.Drawing.Point(12, 605);
            this.lable89.Name = "lable89";
            this.lable89.Size = new System.Drawing.Size(26, 21);
            this.lable89.TabIndex = 102;
            this.lable89.Text = "共";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(0, 587);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(924, 2);
            this.label8.TabIndex = 103;
            // 
            // lbCouponCount
            // 
            this.lbCouponCount.BackColor = System.Drawing.Color.Transparent;
            this.lbCouponCount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.lbCouponCount.Location = new System.Drawing.Point(32, 604);
            this.lbCouponCount.Name = "lbCouponCount";
            this.lbCouponCount.Size = new System.Drawing.Size(60, 27);
            this.lbCouponCount.TabIndex = 104;
            this.lbCouponCount.Text = "3000";
            this.lbCouponCount.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.label10.Location = new System.Drawing.Point(88, 606);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(26, 21);
            this.label10.TabIndex = 105;
            this.label10.Text = "条";
            // 
            // dgvCoupon
            // 
            this.dgvCoupon.AllowUserToAddRows = false;
            this.dgvCoupon.AllowUserToDeleteRows = false;
            this.dgvCoupon.AllowUserToResizeColumns = false;
            this.dgvCoupon.AllowUserToResizeRows = false;
            this.dgvCoupon.BackgroundColor = System.Drawing.Color.White;
            this.dgvCoupon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCoupon.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dgvCoupon.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvCoupon.ColumnHeadersHeight = 40;
            this.dgvCoupon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCoupon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.couponType,
            this.couponName,
            this.couponMoney,
            this.validityDate,
            this.applyMoney,
            this.restName,
            this.operation,
            this.mcoId});
            this.dgvCoupon.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvCoupon.Location = new System.Drawing.Point(2, 143);
            this.dgvCoupon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvCoupon.Name = "dgvCoupon";
            this.dgvCoupon.ReadOnly = true;
            this.dgvCoupon.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvCoupon.RowHeadersVisible = false;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvCoupon.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvCoupon.RowTemplate.Height = 23;
            this.dgvCoupon.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCoupon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCoupon.Size = new System.Drawing.Size(920, 440);
            this.dgvCoupon.TabIndex = 108;
            this.dgvCoupon.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCoupon_CellContentClick);
            // 
            // couponType
            // 
            this.couponType.HeaderText = "类型";
            this.couponType.Name = "couponType";
            this.couponType.ReadOnly = true;
            this.couponType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // couponName
            // 
            this.couponName.HeaderText = "标题";
            this.couponName.Name = "couponName";
            this.couponName.ReadOnly = true;
            this.couponName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // couponMoney
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.couponMoney.DefaultCellStyle = dataGridViewCellStyle14;
            this.couponMoney.HeaderText = "面额/折扣";
            this.couponMoney.Name = "couponMoney";
            this.couponMoney.ReadOnly = true;
            this.couponMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // validityDate
            // 
            this.validityDate.HeaderText = "有效期";
            this.validityDate.Name = "validityDate";
            this.validityDate.ReadOnly = true;
            this.validityDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // applyMoney
            // 
            this.applyMoney.HeaderText = "使用条件";
            this.applyMoney.Name = "applyMoney";
            this.applyMoney.ReadOnly = true;
            this.applyMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // restName
            // 
            this.restName.HeaderText = "所在门店";
            this.restName.Name = "restName";
            this.restName.ReadOnly = true;
            this.restName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // operation
            // 
            this.operation.HeaderText = "操作";
            this.operation.Name = "operation";
            this.operation.ReadOnly = true;
            this.operation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // mcoId
            // 
            this.mcoId.HeaderText = "mcoId";
            this.mcoId.Name = "mcoId";
            this.mcoId.ReadOnly = true;
            this.mcoId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mcoId.Visible = false;
            // 
            // frmCouponList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 768);
            this.Controls.Add(this.dgvCoupon);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbCouponCount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lable89);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnExpired);
            this.Controls.Add(this.btnUsed);
            this.Controls.Add(this.btnNoUsed);
            this.Name = "frmCouponList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmCouponList";
            this.Controls.SetChildIndex(this.btnNoUsed, 0);
            this.Controls.SetChildIndex(this.btnUsed, 0);
            this.Controls.SetChildIndex(this.btnExpired, 0);
            this.Controls.SetChildIndex(this.btnPrev, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.lbErrorInfo, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lable89, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lbCouponCount, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.dgvCoupon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnExpired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNoUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The three tab buttons show which status is active by their image pair. Member_tab2 marks
        /// the active tab and Member_tab1 the other two. SetCouponStatusTab sets both images on all
        /// three buttons at each switch.
        /// </summary>
        private MyControl.ImageButton btnExpired;
        private MyControl.ImageButton btnUsed;
        private MyControl.ImageButton btnNoUsed;
        /// <summary>
        /// Paging buttons. Their clicks move currentPageIndex by one and reload through FillData.
        /// </summary>
        public MyControl.MyButton btnNext;
        public MyControl.MyButton btnPrev;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lbErrorInfo;
        public MyControl.MyButton btnCancel;
        private System.Windows.Forms.Label lable89;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Shows the total reported by the service. The designer text 3000 never stays on screen,
        /// because every path of the first FillData call sets this label, either to the service
        /// count or to 0.
        /// </summary>
        private System.Windows.Forms.Label lbCouponCount;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The columns are added in the order couponType, couponName, couponMoney, validityDate,
        /// applyMoney, restName, operation, mcoId. This gives the cell indices 0 to 7 that
        /// ClearData, FillData and the click handler use.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvCoupon;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponType;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponName;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn validityDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn applyMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn restName;
        private System.Windows.Forms.DataGridViewLinkColumn operation;
        /// <summary>
        /// Hidden column holding the coupon id at index 7. A null value here marks a row as empty.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn mcoId;

        /// <summary>
        /// Passed in by the constructor and sent with every query; it is never changed afterwards.
        /// </summary>
        private string mbId = "";//会员ID
        /// <summary>
        /// Chooses which tab is active. FillData sends it as an integer and uses it to pick the
        /// column layout. The constructor sets it to NoUsed again through its first load.
        /// </summary>
        private EnumClass.MemberCouponStatus memberCouponStatus = EnumClass.MemberCouponStatus.NoUsed;//优惠券状态
        /// <summary>
        /// Pages count from 1. Every tab switch resets this to 1.
        /// </summary>
        private int currentPageIndex = 1;//当前页码


        /// <summary>
        /// Styles the grid, creates the ten fixed rows and then loads the first page of unused
        /// coupons.
        /// </summary>
        public frmCouponList(string mbId)
        {
            // Must run first, because every line below configures controls that it creates.
            InitializeComponent();
            this.SetTitle("优惠券列表");
            this.mbId = mbId;//会员ID
            //设置Tab标签按钮的背景色
            this.btnNoUsed.BackColor = System.Drawing.Color.Transparent;
            // This image setup is the same one SetCouponStatusTab applies for NoUsed, so the first
            // load does not change how the tabs look.
            this.btnNoUsed.MouseDownImage = MyResources.ImageResources.Member_tab2;
            this.btnNoUsed.MouseUpImage = MyResources.ImageResources.Member_tab2;
            this.btnUsed.BackColor = System.Drawing.Color.Transparent;
            this.btnUsed.MouseDownImage = MyResources.ImageResources.Member_tab1;
            this.btnUsed.MouseUpImage = MyResources.ImageResources.Member_tab1;
            this.btnExpired.BackColor = System.Drawing.Color.Transparent;
            this.btnExpired.MouseDownImage = MyResources.ImageResources.Member_tab1;
            this.btnExpired.MouseUpImage = MyResources.ImageResources.Member_tab1;
            //上一页下一页按钮
            this.btnPrev.BackgroundImage = MyResources.ImageResources.Bill_PageLeft;
            this.btnNext.BackgroundImage = MyResources.ImageResources.Bill_PageRight;
            //表格样式设置
            //禁止拉伸列宽或行宽
            dgvCoupon.AllowUserToResizeColumns = false;
            dgvCoupon.AllowUserToResizeRows = false;
            dgvCoupon.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvCoupon.EnableHeadersVisualStyles = false;
            // Set before the rows are added below, so each new row is at least 40 px tall. Ten
            // rows of 40 px plus the 40 px header come to 440 px, which is the grid height set in
            // the designer.
            dgvCoupon.RowTemplate.MinimumHeight = 40;
            dgvCoupon.MultiSelect = false;           // 不能一次选择表格多行
            dgvCoupon.ColumnHeadersHeight = 40;
            dgvCoupon.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
            dgvCoupon.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvCoupon.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCoupon.RowHeadersVisible=false;      //表单行头不显示
            dgvCoupon.DefaultCellStyle.SelectionBackColor = System.Drawing.ColorTranslator.FromHtml("#FDBC74");
            dgvCoupon.DefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
            dgvCoupon.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            dgvCoupon.RowsDefaultCellStyle.Font = new Font("微软雅黑", 13, FontStyle.Regular, GraphicsUnit.Pixel);
            dgvCoupon.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
            //初始化界面
            for (int i = 0; i < 10; i++)
			{
                // The grid always keeps exactly ten rows, to match pageSize 10 in FillData. Data
                // is written into existing rows by index, so a page with more items than rows
                // would index past the last row.
                dgvCoupon.Rows.Add();	
			}
            // Called with null arguments for the first load. The tab handlers never read sender or
            // e.
            btnNoUsed_Click(null,null);

        }

        //设置优惠券状态选项卡
        void SetCouponStatusTab()
        {
            // The page index is reset before the new tab is fetched, so a tab always opens on its
            // first page.
            currentPageIndex = 1;
            // Each case gives Member_tab2 to the active tab and Member_tab1 to the others. A
            // status outside these three cases changes no images, but the data is still loaded
            // below.
            switch (memberCouponStatus)
            {
                case EnumClass.MemberCouponStatus.NoUsed:
                    {
                        this.btnNoUsed.MouseDownImage = MyResources.ImageResources.Member_tab2;
                        this.btnNoUsed.MouseUpImage = MyResources.ImageResources.Member_tab2;
                        this.btnUsed.MouseDownImage = MyResources.ImageResources.Member_tab1;
                        this.btnUsed.MouseUpImage = MyResources.ImageResources.Member_tab1;
                        this.btnExpired.MouseDownImage = MyResources.ImageResources.Member_tab1;
                        this.btnExpired.MouseUpImage = MyResources.ImageResources.Member_tab1;
                    }
                    break;
                case EnumClass.MemberCouponStatus.Used:
                    {
                        this.btnNoUsed.MouseDownImage = MyResources.ImageResources.Member_tab1;
                        this.btnNoUsed.MouseUpImage = MyResources.ImageResources.Member_tab1;
                        this.btnUsed.MouseDownImage = MyResources.ImageResources.Member_tab2;
                        this.btnUsed.MouseUpImage = MyResources.ImageResources.Member_tab2;
                        this.btnExpired.MouseDownImage = MyResources.ImageResources.Member_tab1;
                        this.btnExpired.MouseUpImage = MyResources.ImageResources.Member_tab1;
                    }
                    break;
                case EnumClass.MemberCouponStatus.Expired:
                    {
                        this.btnNoUsed.MouseDownImage = MyResources.ImageResources.Member_tab1;
                        this.btnNoUsed.MouseUpImage = MyResources.ImageResources.Member_tab1;
                        this.btnUsed.MouseDownImage = MyResources.ImageResources.Member_tab1;
                        this.btnUsed.MouseUpImage = MyResources.ImageResources.Member_tab1;
                        this.btnExpired.MouseDownImage = MyResources.ImageResources.Member_tab2;
                        this.btnExpired.MouseUpImage = MyResources.ImageResources.Member_tab2;
                    }
                    break;
            }
            // Loads page 1, which was just reset, for the status the caller set before this call.
            FillData();
        }

        //未使用按钮
        void btnNoUsed_Click(object sender, EventArgs e)
        {
            // The status must be set before SetCouponStatusTab, which reads it for both the images
            // and the query.
            memberCouponStatus = EnumClass.MemberCouponStatus.NoUsed;
            SetCouponStatusTab();
        }

        //已使用按钮
        void btnUsed_Click(object sender, EventArgs e)
        {
            memberCouponStatus = EnumClass.MemberCouponStatus.Used;
            SetCouponStatusTab();
        }

        //已过期按钮
        void btnExpired_Click(object sender, EventArgs e)
        {
            memberCouponStatus = EnumClass.MemberCouponStatus.Expired;
            SetCouponStatusTab();
        }

        //初始化数据表格
        void ClearData()
        {
            // Blanks the cell values but keeps the ten rows, so rows left over from a longer page
            // do not show stale data.
            foreach (DataGridViewRow row in dgvCoupon.Rows)
            {
                // Cells 0 to 6 get empty text in the column order set in InitializeComponent.
                row.Cells[0].Value = "";
                row.Cells[1].Value = "";
                row.Cells[2].Value = "";
                row.Cells[3].Value = "";
                row.Cells[4].Value = "";
                row.Cells[5].Value = "";
                row.Cells[6].Value = "";
                // A null id marks a row as empty. The detail click handler checks this and ignores
                // such rows.
                row.Cells[7].Value = null;
            }
            // Update and Refresh repaint the blanked grid at once instead of waiting for the next
            // paint cycle.
            dgvCoupon.Update();
            dgvCoupon.Refresh();
        }

        //填充表格
        void FillData()
        {
            #region 设置DataGridView
            // Each layout's widths add up to the grid's 920 px. The used tab gives 180 px to the
            // store column and takes it from the title: 60+210+80+190+120+180+80 = 920. The other
            // tabs hide the store column: 60+390+80+190+120+80 = 920.
            if (memberCouponStatus== EnumClass.MemberCouponStatus.Used)//选择已使用标签
            {
                this.dgvCoupon.Columns["couponType"].Width = 60;
                this.dgvCoupon.Columns["couponName"].Width = 210;
                this.dgvCoupon.Columns["couponMoney"].Width = 80;
                this.dgvCoupon.Columns["validityDate"].Width = 190;
                this.dgvCoupon.Columns["applyMoney"].Width = 120;
                // All three tabs share one grid, so this column is shown or hidden again on every
                // load. On the other tabs, cell 5 is still filled but stays hidden.
                this.dgvCoupon.Columns["restName"].Visible=true;
                this.dgvCoupon.Columns["restName"].Width = 180;
                this.dgvCoupon.Columns["operation"].Width = 80;
            }
            else
            {
                this.dgvCoupon.Columns["couponType"].Width = 60;
                this.dgvCoupon.Columns["couponName"].Width = 390;
                this.dgvCoupon.Columns["couponMoney"].Width = 80;
                this.dgvCoupon.Columns["validityDate"].Width = 190;
                this.dgvCoupon.Columns["applyMoney"].Width = 120;
                this.dgvCoupon.Columns["restName"].Visible = false;
                this.dgvCoupon.Columns["operation"].Width = 80;
            }
            #endregion

            // Cleared at the start of each load, so a message from the previous load does not stay
            // visible. Only the failure and null-list paths below set it again.
            lbErrorInfo.Text = "";
            //创建API参数结构
            ApiMember_SearchCoupon requestParams = new ApiMember_SearchCoupon();
            // The chain id comes from the shared BasicClass instance, not from this form.
            requestParams.chainId = BasicClass.Instance().basicInfo.chainId;//连锁ID
            requestParams.mbId = this.mbId;//会员ID
            // The status is sent as the enum's integer value in text form.
            requestParams.memberCouponStatus = ((int)memberCouponStatus).ToString();
            requestParams.pageNumber = currentPageIndex;//当前所在的页码数
            // Must match the ten rows created in the constructor, because FillData writes items by
            // row index. Changing one of these values requires changing the other.
            requestParams.pageSize = 10;//每一页显示的条数
            //调用会员中心API接口
            string sign = GetLanvetro8Link.createJsonParams(requestParams);
            string strReturn = "";
            // The address is the member API base from BasicClass plus the coupon search path from
            // Lanvetro8Config.
            string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.searchMemberCoupons;
            // On a transport failure, strReturn carries the error text, which is shown in the
            // error label below.
            if (SendDataToCloud.SendPostDataToCloud(url, sign, ref strReturn, true, 30))
            {
                #region
                // The reply text is parsed into ApiMember_ReciveCoupon. The fields read below are
                // resultCode, memberCouponCount, memberCouponList and resultDesc.
                ApiMember_ReciveCoupon billInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiMember_ReciveCoupon>(strReturn);
                // The result code is compared as a string, not as a number.
                if (billInfo.resultCode == "200")
                {
                    // Shows the total coupon count reported by the service, not the number of rows
                    // on this page.
                    lbCouponCount.Text = billInfo.memberCouponCount;

                    if (billInfo.memberCouponList != null)
                    {
                        // An empty first page means the member has no coupons in this status, so
                        // the grid is blanked.
                        if (billInfo.memberCouponList.Count == 0 && currentPageIndex == 1)
                        {
                            ClearData();
                        }
                        else if (billInfo.memberCouponList.Count == 0 && currentPageIndex > 1)
                        {
                            // An empty page past the first means Next went past the end. The index
                            // steps back to the page still on screen, and the grid is left
                            // unchanged.
                            currentPageIndex--;
                            BasicClass.Instance().MsgBox("已经是最后一页了！");
                        }
                        else
                        {
                            // Blanking first matters on a short page. For example, with 3 items,
                            // rows 0 to 2 are filled, and rows 3 to 9 keep empty text and a null
                            // id, so their links do nothing.
                            ClearData();
                            // Row cursor. It starts at 0 and follows the order of the list from
                            // the service.
                            int i = 0;

                            // Layout is suspended while the rows are filled, and resumed and
                            // refreshed once at the end.
                            dgvCoupon.SuspendLayout();
                            foreach (MemberCoupon item in billInfo.memberCouponList)
                            {
                                // The cell indices follow the column order: 0 type name, 1 title,
                                // 2 amount or discount, 3 validity, 4 condition, 5 store, 6 link,
                                // 7 id.
                                this.dgvCoupon.Rows[i].Cells[0].Value = item.couponTypeName;
                                this.dgvCoupon.Rows[i].Cells[1].Value = item.couponName;

                                //判断是否为折扣券，0：现金券 1：折扣券
                                if (item.couponType == ((int)EnumClass.CouponType.DiscountCoupon).ToString())
                                {
                                   
                                    decimal discount = new decimal(0);
                                    // If the text does not parse, discount stays 0 and the cell
                                    // reads "0折".
                                    decimal.TryParse(item.couponDiscount, out discount);
                                    // The discount is divided by 10 and shown with at most one
                                    // decimal. For example, "85" becomes "8.5折" and "80" becomes
                                    // "8折".
                                    this.dgvCoupon.Rows[i].Cells[2].Value = ((discount / 10).ToString("0.#") + "折");
                                }
                                else
                                {
                                    // Any coupon type other than the discount type shows the face
                                    // value text as the service sends it.
                                    this.dgvCoupon.Rows[i].Cells[2].Value = item.couponMoney;
                                }
                                // The validity range is built as text: the begin value, 至, then
                                // the end value, with no date formatting.
                                this.dgvCoupon.Rows[i].Cells[3].Value = item.validityDateBegin + "至" + item.validityDateEnd;
                                // The minimum spend is inserted as text, so whatever the service
                                // sends appears unchanged.
                                this.dgvCoupon.Rows[i].Cells[4].Value = "消费满" + item.applyMoney + "元可用";
                                this.dgvCoupon.Rows[i].Cells[5].Value = item.verifyRestName;
                                // Fills the link column, so the row shows a clickable 查看详情 in the
                                // operation cell.
                                this.dgvCoupon.Rows[i].Cells[6].Value = "查看详情";

                                // The hidden id column is what the detail link reads. Rows left
                                // without an id are treated as empty.
                                this.dgvCoupon.Rows[i].Cells[7].Value = item.mcoId;

                                // After the loop, i equals the number of items written.
                                i++;
                            }
                            // Matches the SuspendLayout call above. The Refresh that follows draws
                            // all the filled rows in one pass.
                            dgvCoupon.ResumeLayout();
                            dgvCoupon.Refresh();


                        }

                    }
                    else
                    {
                        // A null list, as opposed to an empty one, is reported to the user as no
                        // result.
                        lbErrorInfo.Text = "查无结果！";
                        ClearData();
                    }

                }
                else
                {
                    // On a service error, the count is reset to 0 and the grid is blanked, so no
                    // data from the previous tab or page stays visible.
                    lbCouponCount.Text = "0";
                    // The raw reply is logged so that the failing response can be inspected.
                    Log.BugInfo("查询优惠券失败！", strReturn,"");
                    // The service's own description of the error is shown to the user.
                    lbErrorInfo.Text = billInfo.resultDesc;
                    ClearData();
                }
                #endregion
            }
            else
            {
                // Same reset as above when the request itself fails.
                lbCouponCount.Text = "0";
                Log.BugInfo("查询优惠券失败！", strReturn, "");
                lbErrorInfo.Text = strReturn;
                ClearData();
            }


        }

        //上一页
        void btnPrev_Click(object sender, EventArgs e)
        {
            // The index never goes below 1.
            if (currentPageIndex == 1)
            {
                // On the first page, no request is sent and the grid stays as it is.
                BasicClass.Instance().MsgBox("已经是第一页啦！");
                return;
            }
            else
            {
                // Steps back one page and reloads it from the service rather than from a cache.
                currentPageIndex--;
                FillData();
            }

        }

        //下一页
        void btnNext_Click(object sender, EventArgs e)
        {
            // The index is raised without an upper bound. FillData steps it back if the requested
            // page comes back empty.
            currentPageIndex++;
            FillData();
        }

        //取消
        void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult.Cancel from the designer, so a caller using
            // ShowDialog gets Cancel as the result.
            this.Close();
        }

        /// <summary>
        /// Handles clicks on the link cells in the grid. Only column 6 on a row that has an id
        /// opens the detail dialog.
        /// </summary>
        private void dgvCoupon_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            // The id is read from the current row. With full-row selection, this is the row the
            // user selected.
            int rowIndex = this.dgvCoupon.CurrentRow.Index;
            // Rows blanked by ClearData have a null id, so a click on any part of them stops here.
            if(this.dgvCoupon.Rows[rowIndex].Cells["mcoId"].Value == null)
            {
                return ;
            }
            // The column comes from the event, while the row comes from CurrentRow above.
            int colIndex = e.ColumnIndex;
            // Index 6 is the link column "operation". It depends on the column order given in
            // InitializeComponent.
            if (colIndex == 6) //查看详情按钮
            {
                // The id is turned into a string by concatenation, so the value does not need to
                // be a string.
                FrmCouponUseNotice frm = new FrmCouponUseNotice(this.dgvCoupon.Rows[rowIndex].Cells["mcoId"].Value+"","", "优惠券详情");
                // The second argument is passed as an empty string, and the dialog is centered on
                // this form.
                frm.StartPosition = FormStartPosition.CenterParent;
                // Opens the detail dialog modally with this form as its owner, so this list waits
                // until the dialog is closed.
                frm.ShowDialog(this);
            }
        }
    }
}
