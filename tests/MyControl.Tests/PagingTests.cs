/*
 * Drives a PrevNextPage the way its owner does. An EventPaging handler returns the record total,
 * and the tests read back the page count, the current page and whether the previous and next
 * buttons are enabled. The first test also logs PageCurrent at each request, so it checks the
 * order in which pages are asked for as well as where the pager ends up.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MyControl;
using Xunit;

namespace MyControl.Tests
{
    /// <summary>
    /// 上一页/下一页控件(软件升级记录分页用): 页数, 按钮可用, 分页事件
    /// </summary>
    public class PagingTests
    {
        /// <summary>
        /// Invoking Control's protected OnClick raises Click without checking Enabled, so a
        /// disabled button still fires; the third next click below relies on this.
        /// </summary>
        private static void Click(Control c)
        {
            // 按钮不可选中, PerformClick不触发, 直接调OnClick
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Paging_AsksOwnerForEachPage_AndEnablesPrevNext()
        {
            PrevNextPage pager = new PrevNextPage();
            List<int> asked = new List<int>();
            pager.EventPaging += delegate (EventPagingArg e) { asked.Add(pager.PageCurrent); return 25; };
            pager.PageSize = 10;
            pager.PageCurrent = 1;
            pager.Bind();

            Assert.Equal(25, pager.NMax);
            // 25 records at 10 per page gives 3 pages, the last holding 5.
            Assert.Equal(3, pager.PageCount);
            Assert.False(pager.PagePrev.Enabled);
            Assert.True(pager.PageNext.Enabled);

            Click(pager.PageNext);
            Assert.Equal(2, pager.PageCurrent);
            Assert.True(pager.PagePrev.Enabled);
            Assert.True(pager.PageNext.Enabled);

            // The first of these reaches page 3. The second lands on a disabled button, still asks
            // again and stays on 3, which is why 3 appears twice in the log.
            Click(pager.PageNext);
            Click(pager.PageNext);
            Assert.Equal(3, pager.PageCurrent);
            Assert.True(pager.PagePrev.Enabled);
            Assert.False(pager.PageNext.Enabled);

            Click(pager.PagePrev);
            Assert.Equal(new[] { 1, 2, 3, 3, 2 }, asked);
        }

        [Fact]
        public void Paging_NoRecords_DisablesBoth_AndShrinkingCountClampsPage()
        {
            PrevNextPage pager = new PrevNextPage();
            int total = 0;
            pager.EventPaging += delegate (EventPagingArg e) { return total; };
            pager.PageSize = 10;
            pager.PageCurrent = 1;
            pager.Bind();
            Assert.Equal(0, pager.PageCount);
            Assert.False(pager.PagePrev.Enabled);
            Assert.False(pager.PageNext.Enabled);

            total = 45;
            pager.PageCurrent = 5;
            pager.Bind();
            total = 12;
            pager.Bind();
            // With 12 records there are only 2 pages, so the page 5 set above is expected to be
            // pulled back to 2, the last one.
            Assert.Equal(2, pager.PageCount);
            Assert.Equal(2, pager.PageCurrent);
            Assert.False(pager.PageNext.Enabled);
        }
    }
}
