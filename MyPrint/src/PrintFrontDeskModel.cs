/*
 * Carries everything a background print thread needs as one object, since ParameterizedThreadStart
 * passes a single argument. In the code shown, PrintDaySalesSummary.PrintTicket fills
 * alUserPrintMachine, productSalesList, bascInfo and hsParameter, and PrintMemberDeskMethod reads
 * them back. The remaining properties (bill, dishes, payments, delivery, recharge order, the two
 * flags and the sales detail record) are plain holders that stay null or false until a caller sets
 * them.
 */
using System.Collections.Generic;
using MyModel;
using System.Collections;

public class PrintFrontDeskModel
{
    private MyModel.NorralinBill _bill;
    public MyModel.NorralinBill bill
    {
        get { return _bill; }
        set { _bill = value; }
    }

    /// <summary>
    /// Holds NorralinPrinterSetting entries as filtered by Forms.isHasPrintmachine; the print
    /// thread's foreach casts each element back to that type.
    /// </summary>
    private ArrayList _alUserPrintMachine;
    public ArrayList alUserPrintMachine
    {
        get { return _alUserPrintMachine; }
        set { _alUserPrintMachine = value; }
    }
    private MyModel.BasicInfo _bascInfo;
    public MyModel.BasicInfo bascInfo
    {
        get { return _bascInfo; }
        set { _bascInfo = value; }
    }

    private MyModel.MemberRechargeOrder _memberRechargeOrder;
    public MyModel.MemberRechargeOrder memberRechargeOrder
    {
        get { return _memberRechargeOrder; }
        set { _memberRechargeOrder = value; }
    }

    private List<NorralinBillDishes> _billDishesList;
    public List<NorralinBillDishes> billDishesList
    {
        get { return _billDishesList; }
        set { _billDishesList = value; }
    }
    private List<NorralinBillPayment> _billPayment;
    public List<NorralinBillPayment> billPayment
    {
        get { return _billPayment; }
        set { _billPayment = value; }
    }
    private MyModel.NorralinBillDelivery _billDelivery;
    public MyModel.NorralinBillDelivery billDelivery
    {
        get { return _billDelivery; }
        set { _billDelivery = value; }
    }

    private bool _isReprint;
    public bool isReprint
    {
        get { return _isReprint; }
        set { _isReprint = value; }
    }

    private bool _isDeliveryOrderedCheckOut;
    public bool isDeliveryOrderedCheckOut
    {
        get { return _isDeliveryOrderedCheckOut; }
        set { _isDeliveryOrderedCheckOut = value; }
    }
    public PrintFrontDeskModel()
    { }

    /// <summary>
    /// Maps template parameter names such as [ShopName] to the values printed in their place.
    /// </summary>
    private Hashtable _hsParameter;
    public Hashtable hsParameter
    {
        get { return _hsParameter; }
        set { _hsParameter = value; }
    }

    private System.Collections.Generic.List<MyModel.ProductSales> _productSalesList;
    public System.Collections.Generic.List<MyModel.ProductSales> productSalesList
    {
        get { return _productSalesList; }
        set { _productSalesList = value; }
    }

    private MyModel.ProductSalesDetailRecord _productSalesDetailRecord;
    public MyModel.ProductSalesDetailRecord productSalesDetailRecord
    {
        get { return _productSalesDetailRecord; }
        set { _productSalesDetailRecord = value; }
    }
}
