/*
 * Describes product sales for one shift. ProductSalesDetailRecord carries the shift name and time,
 * a total and a list of ProductSalesDetail rows, and each row holds a product name, productNum,
 * cost and category as strings. Both classes only store values; nothing sums the rows into
 * totalNum or checks them.
 */
using System.Collections.Generic;
namespace MyModel
{
    public class ProductSalesDetailRecord
    {
        /// <summary>
        /// This list is null until assigned, so a reader must check for null before walking the
        /// rows.
        /// </summary>
        List<ProductSalesDetail> _productSalesDetailList = null;
        string _totalNum;
        string _shiftName;
        string _shiftTime;

        public List<ProductSalesDetail> productSalesDetailList
        {
            set { _productSalesDetailList = value; }
            get { return _productSalesDetailList; }
        }

        public string totalNum
        {
            set { _totalNum = value; }
            get { return _totalNum; }
        }

        public string shiftName
        {
            set { _shiftName = value; }
            get { return _shiftName; }
        }

        public string shiftTime
        {
            set { _shiftTime = value; }
            get { return _shiftTime; }
        }

    }

    public class ProductSalesDetail
    {
        string _productName;
        /// <summary>
        /// productNum and currentTotalCost are text, so adding rows up requires parsing them first.
        /// </summary>
        string _productNum;
        string _currentTotalCost;
        string _categoryName;

        public string productName
        {
            set { _productName = value; }
            get { return _productName; }
        }
        public string productNum
        {
            set { _productNum = value; }
            get { return _productNum; }
        }
        public string currentTotalCost
        {
            set { _currentTotalCost = value; }
            get { return _currentTotalCost; }
        }
        public string categoryName
        {
            set { _categoryName = value; }
            get { return _categoryName; }
        }
    }
}
