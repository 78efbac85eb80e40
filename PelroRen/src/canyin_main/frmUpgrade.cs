/*
 * Shows this restaurant's software upgrade history in a read-only grid, one page at a time. On
 * load it caches the total record count for the current chain and restaurant, then resets the
 * pager to page 1 with a page size of 10 and calls its Bind method. The pager's paging event calls
 * Pagebind, which fetches one page of rows and returns the cached count. The constructor restyles
 * the designer-built grid with row colours, a minimum row height and single-row selection.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MyCommon;
using MyBLL;

namespace PelroRen.canyin_main
{
    public partial class frmUpgrade : Form
    {
        /// <summary>
        /// Set once in the load handler; every page bind returns this cached value rather than
        /// querying the count again.
        /// </summary>
        private int TotalCount = 0;
        public frmUpgrade()
        {
            InitializeComponent();
            gridViewUpgrade.ForeColor = Color.Black;
            this.gridViewUpgrade.DefaultCellStyle.SelectionBackColor = System.Drawing.ColorTranslator.FromHtml("#FDBC74");
            this.gridViewUpgrade.DefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
            this.gridViewUpgrade.AllowUserToResizeColumns = false;
            this.gridViewUpgrade.AllowUserToResizeRows = false;
            this.gridViewUpgrade.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridViewUpgrade.EnableHeadersVisualStyles = false;
            this.gridViewUpgrade.RowTemplate.MinimumHeight = 46;
            this.gridViewUpgrade.ColumnHeadersHeight = 36;
            this.gridViewUpgrade.MultiSelect = false;
            this.gridViewUpgrade.RowHeadersVisible = false;
            this.gridViewUpgrade.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#ededed");
            this.gridViewUpgrade.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
        }
        private void UpgradeControl_Load(object sender, EventArgs e)
        {
            TotalCount = NorralinUpdateRecord_BLL.Instance().GetRecordCount(BasicClass.myBasicClass.basicInfo.chainId,BasicClass.myBasicClass.basicInfo.restId);
            // Replaces the designer's page size of 30.
            pagerUp.PageSize = 10;
            pagerUp.PageCurrent = 1;
            pagerUp.Bind();
        }
        private int Pagebind()
        {
            // Skips PageSize*(PageCurrent-1) records and asks for at most PageSize. For example,
            // page 3 with size 10 starts after 20 records.
            DataTable dt = NorralinUpdateRecord_BLL.Instance().GetRecordData(BasicClass.myBasicClass.basicInfo.chainId, BasicClass.myBasicClass.basicInfo.restId,pagerUp.PageSize * (pagerUp.PageCurrent - 1), pagerUp.PageSize);
            gridViewUpgrade.Rows.Clear();
            // Always adds PageSize grid rows. When the page has fewer records, the extra rows stay
            // blank.
            for (int i = 0; i < pagerUp.PageSize; i++)
            {
                gridViewUpgrade.Rows.Add();
                if(dt.Rows.Count - 1 >= i) 
                {
                    DataRow row = dt.Rows[i];
                    DataGridViewRow dataRow = gridViewUpgrade.Rows[gridViewUpgrade.Rows.Count - 1];
                    dataRow.Cells["current_version"].Value = row["current_version"].ToString();
                    dataRow.Cells["latest_version"].Value = row["latest_version"].ToString();
                    // Parses the stored text as a date and rewrites it in 24-hour yyyy-MM-dd
                    // HH:mm:ss form.
                    dataRow.Cells["create_time"].Value = Convert.ToDateTime(row["create_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            return TotalCount;
        }

        private int pagerUp_EventPaging(MyControl.EventPagingArg e)
        {
            return Pagebind();
        }
    }
}
