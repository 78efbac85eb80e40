using System;

namespace MyControl
{
    /// <summary>
    /// 分页事件: 参数带要显示的页, 返回数据总条数
    /// </summary>
    /// <param name="e"></param>
    /// <returns>数据总条数</returns>
    public delegate int EventPageHandler(EventPagingArg e);

    /// <summary>
    /// 分页事件参数
    /// </summary>
    public class EventPagingArg : EventArgs
    {
        /// <summary>
        /// 要显示的页
        /// </summary>
        private int _pageIndex;

        public EventPagingArg(int pageIndex)
        {
            _pageIndex = pageIndex;
        }
    }
}
