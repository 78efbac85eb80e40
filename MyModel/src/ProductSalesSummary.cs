/*
 * Models a server reply for per-product sales: a result code and description plus a list of
 * ProductSales rows, each carrying a category name, id, code and sales count, all as strings
 * passed through unchanged.
 */
using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 服务器返回单品销售数据响应内容
    /// </summary>
    public class ProductSalesSummary
    {
        private String _resultCode;
        private String _resultDesc;


        /// <summary>
        /// The list is never created here, so dataList is null until assigned and callers must
        /// check it before iterating.
        /// </summary>
        private List<ProductSales> _dataList;

        public String resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        public String resultDesc
        {
            get { return _resultDesc; }
            set { _resultDesc = value; }
        }
        public List<ProductSales> dataList
        {
            get { return _dataList; }
            set { _dataList = value; }
        }
    }


    /// <summary>
    /// 单品销售统计
    /// </summary>
    public class ProductSales
    {
        private String _categoryName;
        /// <summary>
        /// The sales count is text, not a number, so any sum or comparison needs a parse by the
        /// caller.
        /// </summary>
        private String _SalesNum;
        private String _categoryId;
        private String _categoryCode;

        public String categoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }
        public String SalesNum
        {
            get { return _SalesNum; }
            set { _SalesNum = value; }
        }
        public String categoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
        public String categoryCode
        {
            get { return _categoryCode; }
            set { _categoryCode = value; }
        }
    }
}
