/*
 * Bundles the inputs for one kitchen print job: the user's printers, store info, bill, its dishes,
 * delivery details, general parameters, a set name and a ticket sequence. Each property reads or
 * writes its private field directly, with no checks or copies, so callers share any list or table
 * they assign. Every field stays null until set, and calls may come in any order.
 */
using MyModel;
using System.Collections;
using System.Collections.Generic;

public class PrintKichenModel
{
    /// <summary> 用戶可使用的出力機集合 </summary>
    private ArrayList userPrintMachines;
    /// <summary> 门店信息 </summary>
    private BasicInfo basicInfo;
    /// <summary> 账单資料 </summary>
    private NorralinBill billInfo;
    /// <summary> 账单菜肴集合 </summary>
    private List<NorralinBillDishes> dishesList;
    /// <summary> 账单宅配資訊 </summary>
    private NorralinBillDelivery deliveryInfo;
    /// <summary> 通用参数集合 </summary>
    private Hashtable parameters;
    /// <summary> 不印厨打的套餐名称 </summary>
    private string noPrintDishSetName;
    /// <summary> 厨打单号 </summary>
    private string ticketSeq;

    /// <summary>
    /// The list is untyped, so callers must cast each printer entry they read.
    /// </summary>
    public ArrayList alUserPrintMachine
    {
        get { return userPrintMachines; }
        set { userPrintMachines = value; }
    }
    public BasicInfo bascInfo
    {
        get { return basicInfo; }
        set { basicInfo = value; }
    }
    public NorralinBill bill
    {
        get { return billInfo; }
        set { billInfo = value; }
    }
    public List<NorralinBillDishes> billDishesList
    {
        get { return dishesList; }
        set { dishesList = value; }
    }
    public NorralinBillDelivery billDelivery
    {
        get { return deliveryInfo; }
        set { deliveryInfo = value; }
    }
    /// <summary>
    /// A Hashtable lookup of a missing key returns null, so callers need a fallback.
    /// </summary>
    public Hashtable hsParameter
    {
        get { return parameters; }
        set { parameters = value; }
    }
    /// <summary>
    /// Holds a string, not a flag, despite the name.
    /// </summary>
    public string isNoPrintDishSetName
    {
        get { return noPrintDishSetName; }
        set { noPrintDishSetName = value; }
    }
    public string kichenTicketSeq
    {
        get { return ticketSeq; }
        set { ticketSeq = value; }
    }
}
