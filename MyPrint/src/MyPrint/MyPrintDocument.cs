/*
 * Holds the data for one print job as a PrintDocument subclass: bill, dish, payment, delivery,
 * member recharge, shift and product-sales records, printer and paper widths, flags, and a loose
 * parameter table. Every property only stores and returns its backing field, with no checks or
 * defaults, so a value set once stays until replaced. The constructor creates a component
 * container that Dispose later releases before handing off to the base class. Nothing here draws a
 * page; the values are read elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MyCommon;
using MyModel;
using System.Collections;
using System.Drawing.Printing;

namespace MyPrint
{
    /// <summary>
    /// Adds no print logic of its own; it inherits PrintDocument's printing events and adds fields
    /// for the data a page may need.
    /// </summary>
    public class MyPrintDocument : PrintDocument
    {
        /// <summary>
        /// Held while a no-driver print checks and claims BeiYangOPOS.isStart, so two prints of
        /// any kind cannot both take the port.
        /// </summary>
        internal static readonly object noDriverPortLock = new object();
        /// <summary>
        /// Each reference field starts as null until its property is set, so a reader must allow
        /// for null on any unset part.
        /// </summary>
        private NorralinBill bill_;
        private List<NorralinBillDishes> dishesList_;
        private List<NorralinBillPayment> billPayment_;
        private NorralinBillDelivery billDelivery_;
        private BasicInfo basicInfo_;
        private MemberRechargeOrder memberRechargeOrder_;
        private NorralinPrinterSetting printerSetting_;
        private NorralinShiftRecord shiftRecord_;
        /// <summary>
        /// These three flags default to false until set.
        /// </summary>
        private Boolean isGiveTicketToGuest_;
        private Boolean isReprint_;
        private Boolean isDeliveryOrderedCheckOut_;
        /// <summary>
        /// Backs the printWith property; both ints default to zero until set.
        /// </summary>
        private int printerWith;
        private int paperWith_;
        private List<ProductSales> productSalesList_;
        private ProductSalesDetailRecord productSalesDetailRecord_;
        /// <summary>
        /// These fields describe one dish inside a set. The parent values are held as strings,
        /// including the number.
        /// </summary>
        private NorralinBillDishes billDish_;
        private string billDishParentName_;
        private string billDishParentUnitName_;
        private string billDishParentRemark_;
        private string billDishParentNum_;
        private string isNoPrintDishSetName_;
        /// <summary>
        /// Created with each instance, so it is not null unless a caller replaces it; keys and
        /// values are untyped, so a reader must cast whatever it takes out.
        /// </summary>
        public Hashtable hsParameter = new Hashtable();

        public MyPrintDocument()
        {
            // Must run before Dispose can release the container, since it is the only place
            // components is assigned.
            InitializeComponent();
        }

        public NorralinBill bill
        {
            set { bill_ = value; }
            get { return bill_; }
        }

        public List<NorralinBillDishes> dishesList
        {
            set { dishesList_ = value; }
            get { return dishesList_; }
        }

        public List<NorralinBillPayment> billPayment
        {
            set { billPayment_ = value; }
            get { return billPayment_; }
        }

        public NorralinBillDelivery billDelivery
        {
            set { billDelivery_ = value; }
            get { return billDelivery_; }
        }

        public BasicInfo bascInfo
        {
            set { basicInfo_ = value; }
            get { return basicInfo_; }
        }

        public MemberRechargeOrder memberRechargerOrder
        {
            set { memberRechargeOrder_ = value; }
            get { return memberRechargeOrder_; }
        }

        public NorralinPrinterSetting printerSetting
        {
            set { printerSetting_ = value; }
            get { return printerSetting_; }
        }

        public NorralinShiftRecord shiftRecord
        {
            set { shiftRecord_ = value; }
            get { return shiftRecord_; }
        }

        public Boolean isGiveTicketToGuest
        {
            set { isGiveTicketToGuest_ = value; }
            get { return isGiveTicketToGuest_; }
        }

        public Boolean isReprint
        {
            set { isReprint_ = value; }
            get { return isReprint_; }
        }

        public Boolean isDeliveryOrderedCheckOut
        {
            set { isDeliveryOrderedCheckOut_ = value; }
            get { return isDeliveryOrderedCheckOut_; }
        }

        /// <summary>
        /// Reads and writes printerWith, whose name differs from this property's in more than a
        /// suffix.
        /// </summary>
        public int printWith
        {
            set { printerWith = value; }
            get { return printerWith; }
        }

        public int paperWith
        {
            set { paperWith_ = value; }
            get { return paperWith_; }
        }

        public List<ProductSales> productSalesList
        {
            set { productSalesList_ = value; }
            get { return productSalesList_; }
        }

        public ProductSalesDetailRecord productSalesDetailRecord
        {
            set { productSalesDetailRecord_ = value; }
            get { return productSalesDetailRecord_; }
        }

        //菜品套餐打印新增
        public NorralinBillDishes billDish
        {
            // Set only for printing a dish inside a set, together with the four parent properties
            // below.
            set { billDish_ = value; }
            get { return billDish_; }
        }
        //菜品套餐打印新增
        public string billDishParentName
        {
            set { billDishParentName_ = value; }
            get { return billDishParentName_; }
        }
        //菜品套餐打印新增
        public string billDishParentUnitName
        {
            set { billDishParentUnitName_ = value; }
            get { return billDishParentUnitName_; }
        }
        //菜品套餐打印新增
        public string billDishParentRemark
        {
            set { billDishParentRemark_ = value; }
            get { return billDishParentRemark_; }
        }
        //菜品套餐打印新增
        public string billDishParentNum
        {
            set { billDishParentNum_ = value; }
            get { return billDishParentNum_; }
        }

        /// <summary>
        /// Though named like a flag, it is a string, so a reader compares text rather than testing
        /// a Boolean.
        /// </summary>
        public string isNoPrintDishSetName
        {
            set { isNoPrintDishSetName_ = value; }
            get { return isNoPrintDishSetName_; }
        }

        #region 组件设计器生成的代码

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
            // When disposing is false, no managed objects are touched; with a null container, the
            // release step is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, so PrintDocument's own cleanup is never skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
