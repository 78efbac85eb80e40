/*
 * Shows generated sample rows in a grid one page at a time, driven by a pager control. On load the
 * form sets the pager to page 1 with 10 rows per page and calls its Bind. The pager's EventPaging
 * handler runs Bindgrv, which rebuilds the table for the pager's current page and assigns it to
 * the grid. The PrevNext view is the state passed from bind to Bindgrv.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using MyModel;
using MyBLL;
using MyCommon;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using MyControl;
namespace PelroRen
{
    public class PrevNextPage : System.Windows.Forms.Form
    {
        private System.Data.DataView PrevNext;
        private System.Windows.Forms.DataGridView dgvPrevNext;
         private MyControl.PrevNextPage prevNextPage1;

        private System.ComponentModel.IContainer components = null;
        public PrevNextPage()
        {
             InitializeComponent();  
        }
        private void PrevNextPage_Load(object sender, System.EventArgs e)
        {
            // Pages count from 1; the designer's PageCurrent of 0 would give rows -9 through 0.
            prevNextPage1.PageCurrent = 1;
            prevNextPage1.PageSize = 10;
            prevNextPage1.Bind();

        }
        private void bind()
        {
            DataTable table = new DataTable();

            table.Columns.Add("序号", typeof(int));
            table.Columns.Add("品名", typeof(string));
            table.Columns.Add("单价", typeof(string));
            table.Columns.Add("数量", typeof(string));

            // First and last row numbers of the page, e.g. PageSize 10, PageCurrent 3 gives rows
            // 21 through 30.
            string p1 = Convert.ToString(prevNextPage1.PageSize * (prevNextPage1.PageCurrent - 1) + 1);
            string p2 = Convert.ToString(prevNextPage1.PageSize * prevNextPage1.PageCurrent);
            System.Data.DataRow dr;
            for (int i = Convert.ToInt32(p1); i <= Convert.ToInt32(p2); i++)
            {
                dr = table.NewRow();
                dr["序号"] = i;
                dr["品名"] = "品名 " + i;
                dr["单价"] = "$" + i;
                dr["数量"] = "数量 " + i;

                table.Rows.Add(dr);
            }
            // Held in the field so Bindgrv can hand it to the grid after bind returns.
            PrevNext = table.DefaultView;

        
        }
        private int Bindgrv()
        {
            bind();
            dgvPrevNext.DataSource = PrevNext;
            // The pager receives a fixed 30 whatever the page.
            return 30;
        }


        private int prevNextPage1_EventPaging(MyControl.EventPagingArg e)
        {
            return Bindgrv();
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
            this.dgvPrevNext = new System.Windows.Forms.DataGridView();
            this.prevNextPage1 = new MyControl.PrevNextPage();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrevNext)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPrevNext
            // 
            this.dgvPrevNext.AllowUserToAddRows = false;
            this.dgvPrevNext.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrevNext.Location = new System.Drawing.Point(12, 12);
            this.dgvPrevNext.Name = "dgvPrevNext";
            this.dgvPrevNext.RowTemplate.Height = 23;
            this.dgvPrevNext.Size = new System.Drawing.Size(470, 194);
            this.dgvPrevNext.TabIndex = 0;
            // 
            // prevNextPage1
            // 
            this.prevNextPage1.Location = new System.Drawing.Point(300, 212);
            this.prevNextPage1.Name = "prevNextPage1";
            this.prevNextPage1.NMax = 0;
            this.prevNextPage1.PageCount = 0;
            this.prevNextPage1.PageCurrent = 0;
            this.prevNextPage1.PageSize = 10;
            this.prevNextPage1.Size = new System.Drawing.Size(182, 51);
            this.prevNextPage1.TabIndex = 1;
            this.prevNextPage1.EventPaging += new MyControl.EventPageHandler(this.prevNextPage1_EventPaging);
            // 
            // PrevNextPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 272);
            this.Controls.Add(this.prevNextPage1);
            this.Controls.Add(this.dgvPrevNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PrevNextPage";
            this.Text = "PrevNextPage";
            this.Load += new System.EventHandler(this.PrevNextPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrevNext)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
