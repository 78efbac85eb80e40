using System;
using System.Windows.Forms;
using System.Drawing;
using MyCommon;
using MyResources;

namespace MyControl
{
    /// <summary>
    /// 上一页和下一页的右键菜单出现，并且点击有事件执行
    /// </summary>
    public class PrevNextPage : UserControl
    {
        /// <summary>
        /// 分页事件
        /// </summary>
        private EventPageHandler _EventPaging;

        public MyButton PageNext;
        public MyButton PagePrev;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PrevNextPage()
        {
            InitializeComponent();

            PageNext.BackgroundImage = ImageResources.Bill_PageRight;
            PagePrev.BackgroundImage = ImageResources.Bill_PageLeft;
        }

        #region 属性
        /// <summary>
        /// 页面事件添加删除
        /// </summary>
        public event EventPageHandler EventPaging
        {
            add { _EventPaging += value; }
            remove { _EventPaging -= value; }
        }

        /// <summary>
        /// Assigning PageSize recomputes PageCount from the current NMax. A size of 0 with NMax
        /// above 0 divides to infinity, and Convert.ToInt32 then throws OverflowException.
        /// </summary>
        private int _pageSize = 10;

        /// <summary>
        /// 页面大小
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set 
            {
                _pageSize = value;
                this.GetPageCount();
            }
        }   
        private int _pageCount = 0;

        /// <summary>
        /// 页面总数
        /// </summary>
        public int PageCount
        {
            // Any value set here is replaced at the next assignment of NMax or PageSize.
            set { _pageCount = value; }
            get
            {
                return _pageCount;
            }
        }
        private int _pageCurrent = 0;

        /// <summary>
        /// 页面当前
        /// </summary>
        public int PageCurrent
        {
            // Not validated when set. Bind clamps it only from above.
            set { _pageCurrent = value; }
            get
            {
                return _pageCurrent;
            }
        }
        /// <summary>
        /// 计算总页数
        /// </summary>
        /// <returns></returns>
        private void GetPageCount()
        {
            if (NMax > 0)
            {
                // Rounds up, so 23 items at 10 per page give 2.3, which becomes 3 pages, and 20
                // items give exactly 2.
                this.PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(this.NMax) / Convert.ToDouble(this.PageSize)));
            }
            else
            {
                // A total of 0 or less gives 0 pages.
                this.PageCount = 0;
            }
           
        }

        private int _nMax = 0;

        /// <summary>
        /// 数据数量
        /// </summary>
        public int NMax
        {
            set
            {
                _nMax = value;
                this.GetPageCount();
            }
            get
            {
                return _nMax;
            }
        }
        #endregion

        /// <summary>
        /// 绑定显示事件,控制事件响应
        /// </summary>
        public void Bind()
        {
            //计算总页数
            int requestedPage = this.PageCurrent;
            if (this._EventPaging != null)
            {
                // The owner first gets the requested page, and is asked again below if the page
                // is clamped to another page; it returns the total item count. Assigning NMax recomputes
                // PageCount. If several handlers are attached, only the last one's return value
                // is kept.
                this.NMax = this._EventPaging(new EventPagingArg(this.PageCurrent));
            }

            // For example, while on page 3 the total drops to 15, so PageCount becomes 2. The page
            // is clamped to 2 and the handler is asked again for page 2.
            if (PageCurrent > PageCount)
            {
                PageCurrent = PageCount;
            }
            // A single page forces page 1, which also covers a PageCurrent of 0.
            if (PageCount == 1)
            {
                PageCurrent = 1;
            }
            // No second request is made when the page is unchanged or has fallen to 0 because
            // PageCount is 0.
            if (this._EventPaging != null && PageCurrent != requestedPage && PageCurrent > 0)
            {
                this.NMax = this._EventPaging(new EventPagingArg(this.PageCurrent));
            }
            PagePrev.Enabled = true;
            PagePrev.Enabled = true;
            // On page 1 Prev is disabled, and on the last page Next is disabled. The NMax check
            // below then disables both buttons when there are no items, whatever the page.
            if (PageCurrent == 1)
            {
                PagePrev.Enabled = false;
            }
            else
            {
                PagePrev.Enabled = true;
            }

            if (PageCurrent == PageCount)
            {
                PageNext.Enabled = false;
            }
            else
            {
                PageNext.Enabled = true;
            }
            if (this.NMax == 0)
            {
                PageNext.Enabled = false;
                PagePrev.Enabled = false;
            }
        }

        /// <summary>
        /// 上一页事件绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PagePrev_Click(object sender, EventArgs e)
        {
            // Steps back one page, but never below 1.
            PageCurrent -= 1;
            if (PageCurrent <= 0)
            {
                PageCurrent = 1;
            }
            Bind();
        }

        /// <summary>
        /// 下一页事件绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageNext_Click(object sender, EventArgs e)
        {
            // Steps forward one page, but never past PageCount. With 0 pages this leaves
            // PageCurrent at 0.
            PageCurrent += 1;
            if (PageCurrent > PageCount)
            {
                PageCurrent = PageCount;
            }
            Bind();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            this.PageNext = new MyButton();
            this.PagePrev = new MyButton();
            this.SuspendLayout();
            // 
            // PageNext
            // 
            this.PageNext.BackColor = Color.FromArgb(74, 74, 74);
            this.PageNext.Cursor = Cursors.Hand;
            this.PageNext.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.PageNext.FlatAppearance.BorderSize = 0;
            this.PageNext.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
            this.PageNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            this.PageNext.FlatStyle = FlatStyle.Flat;
            this.PageNext.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PageNext.ForeColor = Color.White;
            this.PageNext.Location = new Point(61, 0);
            this.PageNext.Margin = new Padding(3, 6, 3, 6);
            this.PageNext.Name = "PageNext";
            this.PageNext.Size = new Size(57, 58);
            this.PageNext.TabIndex = 6;
            this.PageNext.UseVisualStyleBackColor = false;
            this.PageNext.Click += new EventHandler(this.PageNext_Click);
            // 
            // PagePrev
            // 
            this.PagePrev.BackColor = Color.FromArgb(74, 74, 74);
            this.PagePrev.Cursor = Cursors.Hand;
            this.PagePrev.FlatAppearance.BorderColor = Color.FromArgb(74, 74, 74);
            this.PagePrev.FlatAppearance.BorderSize = 0;
            this.PagePrev.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 46, 46);
            this.PagePrev.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            this.PagePrev.FlatStyle = FlatStyle.Flat;
            this.PagePrev.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.PagePrev.ForeColor = Color.White;
            this.PagePrev.Location = new Point(1, 0);
            this.PagePrev.Margin = new Padding(3, 6, 3, 6);
            this.PagePrev.Name = "PagePrev";
            this.PagePrev.Size = new Size(57, 58);
            this.PagePrev.TabIndex = 5;
            this.PagePrev.UseVisualStyleBackColor = false;
            this.PagePrev.Click += new EventHandler(this.PagePrev_Click);
            // 
            // PrevNextPage
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.PageNext);
            this.Controls.Add(this.PagePrev);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "PrevNextPage";
            this.Size = new Size(119, 58);
            this.ResumeLayout(false);
        }

    }
}
