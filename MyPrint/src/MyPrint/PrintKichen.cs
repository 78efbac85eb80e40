/*
 * Prints kitchen tickets and food labels for one bill on a background thread. PrintKichenTicket
 * drops the configured printers that do not accept the bill's data source and bill type, then
 * places the bill data in a PrintKichenModel and starts PrintKichenMethod. For each printer,
 * PrintKichenMethod picks the dishes whose category that printer covers. Label printers then get
 * one label per portion. Other printers get one ticket per dish line, one per portion, or one for
 * the whole order. Ticket pages are laid out by PrintInfo from a template DataTable, drawn through
 * GDI+ in the PrintPage handlers or sent to a port-attached printer through NoDriverPrintKichen.
 * Page values travel in the document's hsParameter table keyed by "[name]", so that table must be
 * filled before each Print call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyModel;
using MyCommon;
using static MyCommon.EnumClass;
using System.Drawing.Printing;
using System.Threading;

namespace MyPrint
{
    /// <summary>
    /// Shared kitchen printer. Its only state is the static instance. Each print job carries its
    /// data in a PrintKichenModel and builds its own MyPrintDocument per printer, so jobs started
    /// on different threads do not share page values.
    /// </summary>
    public class PrintKichen
    {
        /// <summary>
        /// Holds the shared instance that Instance() creates on first use. The field is public, so
        /// callers can also read or replace it directly.
        /// </summary>
        public static PrintKichen myPrintKichen = null;
        /// <summary>
        /// Returns the shared instance, creating it on the first call when the field is still null.
        /// </summary>
        public static PrintKichen Instance()
        {
            if (myPrintKichen == null)
            {
                myPrintKichen = new PrintKichen();
            }
            return myPrintKichen;
        }

        /// <summary>
        /// 打印后厨
        /// </summary>
        /// <param name="bascInfo">门店基础信息</param>
        /// <param name="printingProductionLineList">出品线</param>
        /// <param name="bill">单据</param>
        /// <param name="billDishesList">菜品明细</param>
        /// <param name="norralinBillDelivery">外送信息</param>
        /// <param name="isNoPrintDishSetName">是否不打印套餐名称 1不打印</param>
        /// <param name="kichenTicketSeq">门店配置的后厨打印顺序</param>
        /// <param name="errorInfo">错误信息</param>
        /// <returns>是否已开始打印</returns>
        public bool PrintKichenTicket(BasicInfo bascInfo, List<NorralinPrintingProductionLine> printingProductionLineList, NorralinBill bill, List<NorralinBillDishes> billDishesList, NorralinBillDelivery norralinBillDelivery, string isNoPrintDishSetName, string kichenTicketSeq, ref string errorInfo)
        {
            // isHasPrintmachine fills this list with NorralinPrinterSetting entries for the given
            // production lines. When it returns false, errorInfo holds its message and no thread
            // is started.
            ArrayList alUserPrintMachine = new ArrayList();
            if (!(Forms.Instance().isHasPrintmachine(ref alUserPrintMachine, printingProductionLineList, ref errorInfo)))
            {
                return false;
            }
            // This clears remarks on the caller's own bill object, before the copy for the print
            // thread is made. Later remark merging for labels and the ticket's [remarkNameArray]
            // row therefore see an empty value for these sources.
            if (bill.dataFrom == ((int)DataFrom.ELEME_SYSTEM).ToString() || bill.dataFrom == ((int)DataFrom.MEITUAN_SYSTEM).ToString())
            {//外卖平台订单时无备注
                bill.remarkNameArray = "";
            }
            // Printers that pass the source and type checks are collected here, and this list then
            // replaces alUserPrintMachine.
            ArrayList alTemporaryPrintMachineTemp = new ArrayList();//临时打印机
            // A printer is kept only if its flag for this data source and bill type equals "1". A
            // bill whose dataFrom matches none of the sources checked below keeps every printer.
            foreach (NorralinPrinterSetting printerSetting in alUserPrintMachine)
            {
                // For in-store bills, label printers are checked against the flag for billType 0,
                // 1 or 2, and a label printer is kept for any other billType. All other printers
                // depend on isPrintStoreSystem.
                if (bill.dataFrom == ((int)DataFrom.STORE_SYSYTEM).ToString())
                {
                    if (printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.标签打印)
                    {
                        if (bill.billType == 0)
                        {
                            if (printerSetting.labelIsPrintEat == "1")
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (bill.billType == 1)
                        {
                            if (printerSetting.labelIsPrintPack == "1")
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (bill.billType == 2)
                        {
                            if (printerSetting.labelIsPrintDelivery == "1")
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        if (printerSetting.isPrintStoreSystem == "1")
                        { }
                        else
                        {
                            continue;
                        }
                    }
                }
                else if (bill.dataFrom == ((int)DataFrom.WX_SYSTEM).ToString())
                {
                    // For WX bills, billType 0 and 5 are checked against isPrintWxEatOrSince and
                    // billType 3 against isPrintWxTakeout. Any other billType drops every printer
                    // for this bill.
                    if (bill.billType == 0 || bill.billType == 5)
                    {
                        if (printerSetting.isPrintWxEatOrSince == "1")
                        {
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (bill.billType == 3)
                    {
                        if (printerSetting.isPrintWxTakeout == "1")
                        {
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    { continue; }

                }
                else if (bill.dataFrom == ((int)DataFrom.MEITUAN_SYSTEM).ToString() || bill.dataFrom == ((int)DataFrom.ELEME_SYSTEM).ToString())
                {
                    // Platform orders go only to printers with isPrintTakeoutSystem set, whatever
                    // the printer type. Label printers get no separate check here.
                    if (printerSetting.isPrintTakeoutSystem == "1")
                    {
                    }
                    else
                    {
                        continue;
                    }
                }
                alTemporaryPrintMachineTemp.Add(printerSetting);
            }
            // From here on, only the filtered printers take part in counting and printing.
            alUserPrintMachine = alTemporaryPrintMachineTemp;
            // Returns false without setting errorInfo when the filter removed every printer, so
            // the caller cannot tell this case from an error by the message alone.
            if (alUserPrintMachine.Count == 0)
            {
                return false;
            }
            // The model is the only argument the print thread receives. The bill, dish list,
            // delivery info and the two strings pass through CloneObject.Clone. bascInfo and the
            // printer list are assigned as they are.
            PrintKichenModel printKichenModel = new PrintKichenModel();
            printKichenModel.alUserPrintMachine = alUserPrintMachine;
            printKichenModel.bill = (NorralinBill)CloneObject.Clone(bill);
            printKichenModel.isNoPrintDishSetName = (string)CloneObject.Clone(isNoPrintDishSetName);
            printKichenModel.kichenTicketSeq = (string)CloneObject.Clone(kichenTicketSeq);
            printKichenModel.billDishesList = (List<NorralinBillDishes>)CloneObject.Clone(billDishesList);
            printKichenModel.bascInfo = bascInfo;
            printKichenModel.billDelivery = (NorralinBillDelivery)CloneObject.Clone(norralinBillDelivery);

            // A background thread does not keep the process alive, so printing in progress stops
            // if the application exits. The method returns true once the thread starts, not once
            // pages are out.
            Thread printKichen = new Thread(PrintKichenMethod);
            printKichen.IsBackground = true;
            printKichen.Start(printKichenModel);
            return true;
        }

        /// <summary>
        /// 打印后厨
        /// </summary>
        /// <param name="printParm"></param>
        private void PrintKichenMethod(Object printParm)
        {
            // Any exception in this run is logged once by the catch at the end. Printers after the
            // one that failed get no output for this bill.
            try
            {
                PrintKichenModel printKichenModel = (PrintKichenModel)printParm;
                //后厨小票打印顺序 1先打菜品单，0或空为先打桌子单。
                string printTicketSeq = printKichenModel.kichenTicketSeq;
                // This counts the tickets the bill produces on all non-label printers and is the
                // denominator of "[identification]" when dish tickets print first. Example: a
                // per-portion single-dish printer with dishes of unitNum 2 and 1 adds 3, and a
                // whole-order printer with a matching dish adds 1. The tickets then read 1/4 up to
                // 4/4. With any other sequence value the total stays 0 and is not used.
                int sumOfFoodAndMachine = 0;//菜品类别及打印机数量总和
                #region 菜品类别及打印机数量总和
                if (printTicketSeq == "1")
                {
                    foreach (object obj in printKichenModel.alUserPrintMachine)
                    {
                        NorralinPrinterSetting printerSetting = (NorralinPrinterSetting)obj;
                        if (printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.标签打印)//标签机不计算
                        {

                        }
                        else if (printerSetting.singleDish == true)
                        {
                            foreach (NorralinBillDishes item in printKichenModel.billDishesList)
                            {
                                NorralinBillDishes obj1 = item;
                                // The dish's "categoryId," is searched in the printer's comma list
                                // with a trailing comma added. Set headers (dishSetDiv 2) are
                                // never counted, because their tickets are not printed separately.
                                if ((printerSetting.disheCategory + ",").IndexOf(obj1.categoryId + ",") > -1 && obj1.dishSetDiv != 2 && obj1.dishSatus != 1)//赠送菜品不打印
                                {
                                    // OneConfirm prints one ticket per dish line, so each line
                                    // counts 1. Other modes print one ticket per portion, except
                                    // weighed dishes, which count 1.
                                    if (printerSetting.printMode == ((int)PrintMode.OneConfirm).ToString())
                                    {
                                        sumOfFoodAndMachine += 1;
                                    }
                                    else
                                    {
                                        if (obj1.isWeigh)//称重法菜品一样只打印一份 
                                        {
                                            sumOfFoodAndMachine += 1;
                                        }
                                        else
                                        {
                                            // unitNum is formatted without decimals and parsed
                                            // back. For example, a dish with 3 portions adds 3
                                            // tickets.
                                            sumOfFoodAndMachine += int.Parse(obj1.unitNum.ToString("F0"));
                                        }
                                    }

                                }
                            }
                        }
                        else//否则，只打印一张
                        {
                            // A whole-order printer adds exactly one ticket when at least one of
                            // its dishes is printed.
                            foreach (NorralinBillDishes item in printKichenModel.billDishesList)
                            {
                                // Uses the same category and status test as the single-dish
                                // branch, and stops at the first match so each whole-order printer
                                // adds at most 1.
                                if ((printerSetting.disheCategory + ",").IndexOf(item.categoryId + ",") > -1 && item.dishSetDiv != 2 && item.dishSatus != 1)
                                {
                                    sumOfFoodAndMachine += 1;
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion

                // Running ticket number for the whole bill, paired with sumOfFoodAndMachine. It is
                // never reset between printers, so numbering continues from one printer to the
                // next.
                int addCount = 0;//增加菜品类别及打印机
                foreach (object obj in printKichenModel.alUserPrintMachine)
                {
                    NorralinPrinterSetting printerSetting = (NorralinPrinterSetting)obj;

                    // Becomes true when this label printer's label type for the bill's type is
                    // PackagPrint. In that case only dishes whose remarks contain the exact item
                    // 打包 get labels.
                    bool isLabelTemplateOne = false;//标签机类型是否一样
                    // Repeats the billType flag checks done in PrintKichenTicket for label
                    // printers. A billType other than 0, 1 or 2 keeps the printer with
                    // isLabelTemplateOne false.
                    if (printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.标签打印)
                    {
                        if (printKichenModel.bill.billType == 0)
                        {
                            if (printerSetting.labelIsPrintEat == "1")
                            {
                            }
                            else
                            {
                                continue;
                            }
                            if (printerSetting.labelPrintEatType == ((int)LabelPrintType.PackagPrint).ToString())
                            {
                                isLabelTemplateOne = true;
                            }
                        }
                        else if (printKichenModel.bill.billType == 1)
                        {
                            if (printerSetting.labelIsPrintPack == "1")
                            {
                            }
                            else
                            {
                                continue;
                            }
                            if (printerSetting.labelPrintPackType == ((int)LabelPrintType.PackagPrint).ToString())
                            {
                                isLabelTemplateOne = true;
                            }
                        }
                        else if (printKichenModel.bill.billType == 2)
                        {
                            if (printerSetting.labelIsPrintDelivery == "1")
                            {
                            }
                            else
                            {
                                continue;
                            }
                            if (printerSetting.labelPrintDeliveryType == ((int)LabelPrintType.PackagPrint).ToString())
                            {
                                isLabelTemplateOne = true;
                            }
                        }
                    }
                    //每个菜品类别或每个打印机对应的可以打印的菜品不一样
                    MyPrintDocument printDocument = new MyPrintDocument();
                    // A new document per printer, because each printer gets its own dish subset
                    // and its own PrintPage handler. Bill, dish list and delivery data are shared
                    // by reference between these documents.
                    printDocument.billDelivery = printKichenModel.billDelivery;
                    printDocument.bill = printKichenModel.bill;
                    printDocument.dishesList = printKichenModel.billDishesList;
                    printDocument.bascInfo = printKichenModel.bascInfo;
                    printDocument.printerSetting = printerSetting;
                    printDocument.hsParameter = printKichenModel.hsParameter;
                    printDocument.isNoPrintDishSetName = printKichenModel.isNoPrintDishSetName;
                    printDocument.DefaultPageSettings.Landscape = false;
                    // StandardPrintController prints without the progress dialog that the default
                    // controller shows. This matters because the code runs on a background thread.
                    printDocument.PrintController = new StandardPrintController();
                    // With OriginAtMargins true and every margin set to 0, drawing coordinates
                    // start at the top-left corner of the paper.
                    printDocument.OriginAtMargins = true;
                    printDocument.DefaultPageSettings.Margins.Left = 0;
                    printDocument.DefaultPageSettings.Margins.Top = 0;
                    printDocument.DefaultPageSettings.Margins.Right = 0;
                    printDocument.DefaultPageSettings.Margins.Bottom = 0;

                    List<NorralinBillDishes> dishesListTemp = new List<NorralinBillDishes>();
                    // Set headers can be added to the list without setting this flag. A printer
                    // whose only matches are headers is skipped below.
                    bool hasDish = false;
                    //打印称重菜品
                    int weighUnitNum = 0;//称重菜品称重为1
                    int weighUnitNum2 = 0;//起到number_category作用

                    #region 赠单菜品的处理（判断是否存在存在称重菜品）
                    // Maps a set header's bdId to its remark text, so set items (dishSetDiv 3,
                    // linked by parentBdId) can add it to their own remark. An item only finds a
                    // header listed before it. A bdId that appears twice makes Add throw, and the
                    // outer catch then ends the run.
                    Hashtable htParentBdIdRemark = new Hashtable();
                    foreach (NorralinBillDishes item in printDocument.dishesList)
                    {
                        NorralinBillDishes obj1 = item;
                        string rdcNameArray = "";
                        // Price remarks and plain remarks are joined with "；" only when both are
                        // present. For example, "P" and "R" give "P；R", and when one side is empty
                        // the other is used alone.
                        if (!string.IsNullOrEmpty(obj1.rdcNameArray) && !string.IsNullOrEmpty(obj1.rdcNameArraysPrice))
                        {
                            rdcNameArray = obj1.rdcNameArraysPrice + "；" + obj1.rdcNameArray;
                        }
                        else
                        {
                            rdcNameArray = obj1.rdcNameArraysPrice + obj1.rdcNameArray;
                        }
                        // Builds the full remark from the dish's own remark, the bill remark and
                        // the parent set's remark. The dish is kept only if one "；"-separated item
                        // equals 打包 exactly, so "A；打包" passes and "打包盒" does not.
                        if (isLabelTemplateOne)
                        {
                            if (obj1.dishSetDiv == 2)
                            {
                                // The header's remark is stored before the 打包 check, so a header
                                // that is itself skipped still passes its remark to its items.
                                htParentBdIdRemark.Add(obj1.bdId, rdcNameArray);
                            }
                            string newRemark = rdcNameArray;
                            if (!string.IsNullOrEmpty(printDocument.bill.remarkNameArray))
                            {
                                newRemark += "；" + printDocument.bill.remarkNameArray;
                            }
                            if (obj1.dishSetDiv == 3 && htParentBdIdRemark.ContainsKey(obj1.parentBdId))
                            {
                                string parentBdIdRemark = htParentBdIdRemark[obj1.parentBdId] + "";
                                if (!string.IsNullOrEmpty(parentBdIdRemark))
                                {
                                    newRemark += "；" + parentBdIdRemark;
                                }
                            }

                            bool contaiss2 = false;
                            foreach (string remarkTemp in newRemark.Split(new char[] { '；' }))
                            {
                                if (remarkTemp == "打包")
                                {
                                    contaiss2 = true;
                                    break;
                                }
                            }
                            if (!contaiss2)
                            {
                                continue;
                            }
                        }
                        // Stored on the dish object for the label loop and for PrintInfo. The dish
                        // objects belong to the model's list that every printer reads, so each
                        // printer rewrites this value for its own pass.
                        obj1.rdcNameArrayTemp = rdcNameArray;
                        //找出需要打印的菜品
                        if (((printDocument.printerSetting.disheCategory + ",").IndexOf(obj1.categoryId + ",") > -1 || obj1.dishSetDiv == 2) && obj1.dishSatus != 1)//赠送菜品不打印
                        {
                            // Set headers enter the printer's list whatever their category, so
                            // their name, quantity and remark are available to their items. They
                            // add nothing to the dish counts.
                            if (obj1.dishSetDiv == 2)
                            { }
                            else
                            {
                                // weighUnitNum2 counts dish lines and weighUnitNum counts
                                // portions. For example, a plain dish with unitNum 2 plus a
                                // weighed single dish gives 2 lines and 3 portions (2 + 1).
                                weighUnitNum2++;
                                hasDish = true;
                                if (obj1.isWeigh && obj1.dishSetDiv == 1)//套餐单菜不判断称重，只计算一份
                                {
                                    weighUnitNum += 1;
                                }
                                else
                                {
                                    weighUnitNum += int.Parse(obj1.unitNum.ToString("F0"));
                                }
                            }
                            dishesListTemp.Add(obj1);//打印机市场类型配置了某个菜品类别集合
                        }
                    }
                    // The printer is skipped when none of its categories appear among the bill's
                    // printable dishes.
                    if (dishesListTemp.Count == 0 || !hasDish)
                    {
                        continue;
                    }
                    #endregion
                    // From here on, the document holds only this printer's dishes and set headers,
                    // in bill order.
                    printDocument.dishesList = dishesListTemp;
                    #region 标签机打印
                    if (printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.标签打印)//标签打印机打印
                    {
                        // No labels are produced for bills with billStatus 3, but the printer
                        // still leaves through the continue below instead of falling through to
                        // ticket printing.
                        if (printDocument.bill.billStatus == 3)//部分款式 退菜退单没有退钱 logo为退单
                        {
                        }
                        else
                        {
                            Hashtable parameterTemp1 = new Hashtable();
                            // The numeric billType is parsed into the BillType enum so that its
                            // description can head the label as 【type】number.
                            string billType1 = EnumDescriptionClass.GetDescription((BillType)System.Enum.Parse(typeof(BillType), printDocument.bill.billType.ToString(), true));
                            // Later non-empty sources override earlier ones: number overrides
                            // callNo for every bill. For non-store bills, tableNo, takeTicketNo
                            // and meiTuanNo follow in that order, so meiTuanNo wins whenever it is
                            // set.
                            string number1 = "";
                            if (!string.IsNullOrEmpty(printDocument.bill.callNo))
                            {
                                number1 = printDocument.bill.callNo;
                            }
                            if (!string.IsNullOrEmpty(printDocument.bill.number))
                            {
                                number1 = printDocument.bill.number;
                            }
                            if (printDocument.bill.dataFrom != ((int)DataFrom.STORE_SYSYTEM).ToString())//非POS订单 可能是微信或新订单 网站订单 根据单据类型显示
                            {
                                if (!string.IsNullOrEmpty(printDocument.bill.tableNo))
                                {
                                    number1 = printDocument.bill.tableNo;
                                }
                                if (!string.IsNullOrEmpty(printDocument.bill.takeTicketNo))
                                {
                                    number1 = printDocument.bill.takeTicketNo;
                                }
                                if (!string.IsNullOrEmpty(printDocument.bill.meiTuanNo))
                                {
                                    number1 = printDocument.bill.meiTuanNo;
                                }
                            }
                            // [identification] and [currentTime] are placeholders that are
                            // overwritten before every label. [remarkNameArray] and [dishName] are
                            // set per dish.
                            parameterTemp1.Add("[billType]", string.Format("【{0}】{1}", billType1, number1));
                            parameterTemp1.Add("[identification]", "1/1");
                            parameterTemp1.Add("[shopName]", printDocument.bascInfo.restName);
                            parameterTemp1.Add("[remarkNameArray]", "");
                            parameterTemp1.Add("[dishName]", "");
                            parameterTemp1.Add("[currentTime]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            parameterTemp1.Add("[footnote]", printerSetting.footnote + "");
                            // parentBdIdTemp and parendRarkTemp track the latest set header that
                            // has a remark, so its items can merge that remark. parendCountTemp is
                            // the running label number shown over weighUnitNum.
                            string parentBdIdTemp = "";
                            string parendRarkTemp = "";
                            int parendCountTemp = 0;
                            // The handler is attached once per document, before any Print call, so
                            // every label on this printer is drawn by printDocument_Label.
                            printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_Label);
                            foreach (NorralinBillDishes item in dishesListTemp)
                            {
                                NorralinBillDishes obj1 = item;
                                // Set headers print no label. A header without a remark clears
                                // parentBdIdTemp, so its items inherit nothing.
                                if (obj1.dishSetDiv == 2)
                                {
                                    if (!string.IsNullOrEmpty(obj1.rdcNameArrayTemp))
                                    {
                                        parendRarkTemp = obj1.rdcNameArrayTemp;
                                        parentBdIdTemp = obj1.bdId;
                                    }
                                    else
                                    {
                                        parentBdIdTemp = "";
                                    }
                                }
                                else
                                {
                                    string remarkNameArray = "";
                                    if (!string.IsNullOrEmpty(obj1.rdcNameArrayTemp))
                                    {
                                        remarkNameArray = obj1.rdcNameArrayTemp;
                                    }
                                    // Adds each parent remark item that is not already present.
                                    // For example, own "A" with parent "A；B" becomes "A；" and then
                                    // "A；B；", which is trimmed to "A；B".
                                    if (parentBdIdTemp != "" && obj1.parentBdId == parentBdIdTemp)
                                    {
                                        if (!string.IsNullOrEmpty(remarkNameArray))
                                        {
                                            remarkNameArray += "；";

                                            foreach (string remarkitem in (parendRarkTemp + "；").Split(new char[] { '；' }))
                                            {
                                                if (!string.IsNullOrEmpty(remarkitem ?? ""))
                                                {
                                                    // Wrapping both strings in "；" makes the search
                                                    // match whole items only, so "B" is not found inside
                                                    // "AB".
                                                    if (("；" + remarkNameArray).IndexOf("；" + remarkitem + "；") == -1)
                                                    {
                                                        remarkNameArray += remarkitem + "；";
                                                    }
                                                }
                                            }
                                            remarkNameArray = remarkNameArray.TrimEnd(new char[] { '；' });
                                        }
                                        else
                                        {
                                            remarkNameArray = parendRarkTemp;
                                        }
                                    }
                                    // Bill remarks are merged in the same way, after the parent
                                    // remarks, so the label lists the dish's own remark first.
                                    if (!string.IsNullOrEmpty(printDocument.bill.remarkNameArray))
                                    {
                                        if (!string.IsNullOrEmpty(remarkNameArray))
                                        {
                                            remarkNameArray += "；";
                                            foreach (string remarkitem in (printDocument.bill.remarkNameArray + "；").Split(new char[] { '；' }))
                                            {
                                                if (!string.IsNullOrEmpty(remarkitem ?? ""))
                                                {
                                                    if (("；" + remarkNameArray).IndexOf("；" + remarkitem + "；") == -1)
                                                    {
                                                        remarkNameArray += remarkitem + "；";
                                                    }
                                                }
                                            }
                                            remarkNameArray = remarkNameArray.TrimEnd(new char[] { '；' });
                                        }
                                        else
                                        {
                                            remarkNameArray = printDocument.bill.remarkNameArray;
                                        }
                                    }
                                    parameterTemp1["[remarkNameArray]"] = remarkNameArray;
                                    parameterTemp1["[dishName]"] = obj1.dishName;
                                    parendCountTemp++;
                                    // A weighed dish takes one label number and prints exactly one
                                    // label.
                                    if (obj1.isWeigh)
                                    {
                                        parameterTemp1["[identification]"] = parendCountTemp + "/" + weighUnitNum;
                                        parameterTemp1["[currentTime]"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        //称重菜品默认只打印1份，与后台设置的打印份数无关
                                        printDocument.hsParameter = parameterTemp1;
                                        printDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                                        printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                                        // Print raises PrintPage synchronously with the current
                                        // hsParameter. The table can therefore be changed for the
                                        // next label as soon as Print returns.
                                        printDocument.Print();
                                        Thread.Sleep(100);//连续打印时留间隔，避免格式错乱
                                    }
                                    else
                                    {
                                        // Prints one label per whole portion, taken as the floor
                                        // of unitNum. Example with weighUnitNum 5: a first dish of
                                        // 2 prints 1/5 and 2/5, and a following dish of 3 prints
                                        // 3/5, 4/5 and 5/5.
                                        for (int j = 0; j < Convert.ToInt32(Math.Floor(obj1.unitNum).ToString()); j++)
                                        {
                                            if (j > 0)
                                            {
                                                parendCountTemp++;
                                            }
                                            parameterTemp1["[identification]"] = parendCountTemp + "/" + weighUnitNum;
                                            parameterTemp1["[currentTime]"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            printDocument.hsParameter = parameterTemp1;
                                            printDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                                            printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                                            printDocument.Print();
                                            Thread.Sleep(100);//连续打印时留间隔，避免格式错乱
                                        }
                                    }


                                }
                            }
                        }
                        // Label printers never fall through to kitchen ticket printing, whatever
                        // happened above.
                        continue;
                    }
                    #endregion
                    #region 后厨打印  （单菜打印）
                    // Header text depends on the data source. Any other source leaves the header
                    // empty.
                    string billType = "";
                    if (printDocument.bill.dataFrom == ((int)DataFrom.STORE_SYSYTEM).ToString())
                    {
                        billType = string.Format("[{0}]", EnumDescriptionClass.GetDescription((BillType)Enum.Parse(typeof(BillType), printDocument.bill.billType.ToString(), true)));
                    }
                    else if (printDocument.bill.dataFrom == ((int)DataFrom.WX_SYSTEM).ToString())
                    {
                        billType = string.Format("[微信{0}]", EnumDescriptionClass.GetDescription((BillType)System.Enum.Parse(typeof(BillType), printDocument.bill.billType.ToString(), true)));
                    }
                    else if (printDocument.bill.dataFrom == ((int)DataFrom.MEITUAN_SYSTEM).ToString())
                    {
                        billType = string.Format("{0}", "美团外卖");
                    }
                    else if (printDocument.bill.dataFrom == ((int)DataFrom.ELEME_SYSTEM).ToString())
                    {
                        billType = string.Format("{0}", "饿了么");
                    }
                    #region 单菜打印 请勿随意修改(謹慎此代碼)

                    // Single-dish printers print one ticket per dish line (OneConfirm) or one per
                    // portion. Every ticket is drawn by printDocument_Kichen while billDish points
                    // at the current dish.
                    if (printerSetting.singleDish == true)
                    {
                        // One parameter table is reused for every ticket of this printer. Only
                        // [identification] changes between tickets.
                        Hashtable parameterTemp1 = new Hashtable();
                        parameterTemp1.Add("[billType]", billType);
                        string logoTitle1 = "";
                        if (printDocument.bill.billStatus == 3)//部分款式 退菜退单没有退钱 logo为退单
                        {
                            logoTitle1 = "退单";
                        }
                        parameterTemp1.Add("[title]", logoTitle1);
                        parameterTemp1.Add("[billNo]", printDocument.bill.billNo);
                        parameterTemp1.Add("[Timing]", printDocument.bill.timing);
                        parameterTemp1.Add("[remarkNameArray]", printDocument.bill.remarkNameArray);
                        parameterTemp1.Add("[identification]", ("1/1"));
                        parameterTemp1.Add("[payTime]", printDocument.bill.payTime);
                        parameterTemp1.Add("[printerName]", printerSetting.Name);

                        printDocument.hsParameter = parameterTemp1;
                        // Ticket number within this printer. When tables print first, it is shown
                        // over weighUnitNum2 or weighUnitNum.
                        int unitNumCategory = 0;//number_category作用
                        // Attached once, before the loop, so each Print call on the driver path
                        // draws exactly one ticket.
                        printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_Kichen);
                        foreach (NorralinBillDishes item in printDocument.dishesList)
                        {
                            NorralinBillDishes obj1 = item;

                            // A plain dish clears billDishParentNum and a set header sets it. Set
                            // items leave it alone, so the items that follow a header keep that
                            // header's quantity until the next plain dish or header.
                            if (obj1.dishSetDiv == 1)//套内单菜父菜的数量
                            {
                                printDocument.billDishParentNum = "";//备注当前菜品的父菜关闭时的数量
                            }
                            // Headers only store their name, unit, remark and quantity for the
                            // items that follow them. They produce no ticket themselves.
                            if (obj1.dishSetDiv == 2)//套餐
                            {
                                printDocument.billDishParentName = obj1.dishName ?? "";//备注当前菜品的父菜名称
                                printDocument.billDishParentUnitName = obj1.unitName ?? "";//备注当前菜品的父菜名称unitName
                                printDocument.billDishParentRemark = obj1.rdcNameArrayTemp ?? "";//备注当前菜品的父菜备注
                                printDocument.billDishParentNum = obj1.unitNum.ToString("0.##");//备注当前菜品的父菜数量

                            }
                            else
                            {
                                // billDish is read by the [dishName] row in PrintInfo while Print
                                // runs.
                                printDocument.billDish = obj1;
                                unitNumCategory++;
                                addCount++;
                                if (printDocument.printerSetting.printMode == ((int)PrintMode.OneConfirm).ToString())
                                {
                                    // With sequence "1", the number counts across the whole bill.
                                    // With "" or "0", it counts within this printer. Any other
                                    // value keeps the previous text, which starts as "1/1".
                                    if (printTicketSeq == "1")//先打菜品单 则菜品单的格式为x/总数量
                                    {
                                        printDocument.hsParameter["[identification]"] = addCount + "/" + sumOfFoodAndMachine;//无垃圾做法的后厨打印机的标识(第几张/总张数)
                                    }
                                    else if (printTicketSeq == "" || printTicketSeq == "0")//先打桌子单
                                    {
                                        printDocument.hsParameter["[identification]"] = unitNumCategory + "/" + weighUnitNum2;//本打印机内第几份/总份数
                                    }
                                    // Printers with a driver print through PrintDocument. Others
                                    // receive the page through NoDriverPrintKichen, which calls
                                    // PrintInfo directly. Both paths pause 500 ms after each
                                    // ticket.
                                    if (printerSetting.isDriver)
                                    {
                                        printDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                                        printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                                        printDocument.Print();
                                        Thread.Sleep(500);
                                    }
                                    else
                                    {
                                        NoDriverPrintKichen(printDocument);
                                        Thread.Sleep(500);
                                    }
                                }
                                else//垂直 打印垂直不支持，执行一次打印一次,按照菜品的份数打印菜品单
                                {
                                    // Copies to print: 1 for a weighed dish, the whole part of the
                                    // set header's quantity for a set item, and otherwise the
                                    // whole part of the dish's own unitNum. For example, an item
                                    // under a header with quantity 2 prints twice.
                                    int parameterCount = 0;//防止称重菜品
                                    if (obj1.isWeigh)
                                    {
                                        parameterCount = 1;
                                    }
                                    else
                                    {
                                        parameterCount = string.IsNullOrEmpty(printDocument.billDishParentNum) ? Convert.ToInt32(Math.Floor(obj1.unitNum).ToString()) : Convert.ToInt32(Math.Floor(Convert.ToDecimal(printDocument.billDishParentNum)));
                                    }
                                    for (int j = 0; j < parameterCount; j++)
                                    {
                                        // The first copy already used the increments above, so
                                        // only the extra copies advance both counters.
                                        if (j > 0)
                                        {
                                            unitNumCategory++;
                                            addCount++;
                                        }

                                        if (printTicketSeq == "1")//先打菜品单 则菜品单的格式为x/总数量
                                        {
                                            printDocument.hsParameter["[identification]"] =
                                                 addCount + "/" + sumOfFoodAndMachine;//无垃圾做法的后厨打印机的标识(第几张/总张数)
                                        }
                                        else if (printTicketSeq == "" || printTicketSeq == "0")//先打桌子单
                                        {
                                            // Shows the number within this printer over the
                                            // printer's portion total, for example 2/3.
                                            printDocument.hsParameter["[identification]"] =
                                                 unitNumCategory + "/" + weighUnitNum;//本打印机内第几份/总份数
                                        }

                                        if (printerSetting.isDriver)
                                        {
                                            printDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                                            printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                                            printDocument.Print();
                                            Thread.Sleep(500);
                                        }
                                        else
                                        {
                                            NoDriverPrintKichen(printDocument);
                                            Thread.Sleep(500);
                                        }
                                    }
                                }
                            }

                        }
                    }
                    #endregion
                    #region 整单打印 请勿随意修改(謹慎此代碼) 
                    else
                    {
                        // The whole order becomes one ticket, counted once in addCount to match
                        // the single count added to sumOfFoodAndMachine.
                        addCount++;
                        Hashtable parameterTemp1 = new Hashtable();
                        parameterTemp1.Add("[billType]", billType);
                        string logoTitle1 = "";
                        if (printDocument.bill.billStatus == 3)//部分款式 退菜退单没有退钱 logo为退单
                        {
                            logoTitle1 = "退单";
                        }
                        parameterTemp1.Add("[title]", logoTitle1);
                        parameterTemp1.Add("[billNo]", printDocument.bill.billNo);
                        parameterTemp1.Add("[Timing]", printDocument.bill.timing);
                        if (printTicketSeq == "1")//先打菜品单 则菜品单的格式为x/总数量
                        {
                            parameterTemp1.Add("[identification]", addCount + "/" + sumOfFoodAndMachine);//无垃圾做法的后厨打印机的标识(第几张/总张数)
                        }
                        else if (printTicketSeq == "" || printTicketSeq == "0")//先打桌子单 则菜品单的格式为1/1
                        {
                            parameterTemp1.Add("[identification]", ("1/1"));
                        }
                        parameterTemp1.Add("[payTime]", printDocument.bill.payTime);
                        parameterTemp1.Add("[remarkNameArray]", printDocument.bill.remarkNameArray);
                        parameterTemp1.Add("[printerName]", printerSetting.Name);

                        printDocument.hsParameter = parameterTemp1;

                        // The PrintPage handler is attached only on the driver path. The port path
                        // does not raise PrintPage.
                        if (printerSetting.isDriver)
                        {
                            printDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                            printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                            printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_Kichen);
                            printDocument.Print();
                            Thread.Sleep(500);
                        }
                        else
                        {
                            NoDriverPrintKichen(printDocument);
                            Thread.Sleep(500);
                        }
                    }
                    #endregion
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The exception text is logged, and remaining printers for this bill are not
                // processed.
                Log.BugInfo("后厨打印失败!", ex.ToString(), "");
            }
        }
        /// <summary>
        /// Sends one ticket to a printer without a driver over a COM or network port through the
        /// BeiYangOPOS wrapper. The static isStart flag lets only one such job hold a port at a
        /// time across print threads.
        /// </summary>
        private void NoDriverPrintKichen(MyPrintDocument printDocument)
        {
            // Under the lock, waiting for isStart to clear and then setting it happen as one step,
            // so two threads cannot both see false. Waiting threads poll every 100 ms.
            lock (MyPrintDocument.noDriverPortLock)
            {
                while (true)
                {
                    if (BeiYangOPOS.isStart)
                    {
                        Thread.Sleep(100);
                    }
                    else
                    {
                        break;
                    }
                }
                // Every exit path below clears isStart again, and the finally block also clears
                // it.
                BeiYangOPOS.isStart = true;
            }
            BeiYangOPOS beiYangOPOS = new BeiYangOPOS();
            try
            {
                string portName = "";
                int baudRate = 0;

                // For a COM port, the name is noDrivePortName and baudRate is parsed from the
                // setting, giving 0 when it cannot be parsed. For a network port, the printer IP
                // replaces the name and baudRate stays 0.
                portName = printDocument.printerSetting.noDrivePortName;
                if (printDocument.printerSetting.noDrivePortType == ((int)NoDrivePortType.comPort).ToString())
                {
                    int.TryParse(printDocument.printerSetting.baudRate, out baudRate);//波特率
                }
                else if (printDocument.printerSetting.noDrivePortType == ((int)NoDrivePortType.netPort).ToString())
                {
                    portName = printDocument.printerSetting.printerIp;
                }

                // Tries to open the port up to four times, closing it and waiting 300 ms between
                // tries. After the fourth failure, the job is logged and dropped.
                int cycleCount = 4;//执行打开端口循环次数
                bool isOpen;
                while (cycleCount > 0)
                {
                    isOpen = beiYangOPOS.OpenPort(portName, baudRate);//端口或IP
                    if (!isOpen && cycleCount == 1)
                    {
                        BeiYangOPOS.isStart = false;
                        Log.BugInfo("后厨小票打开端口：" + portName + " 失败!", "", "");
                        return;
                    }
                    if (isOpen)
                    {
                        break;
                    }
                    else
                    {
                        beiYangOPOS.ClosePrinterPort();
                        Thread.Sleep(300);
                        cycleCount--;
                    }
                }

                // The return value of mode 0 is compared with POS_SUCCESS as text. On a mismatch,
                // the ticket is dropped without a log entry.
                IntPtr ret = BeiYangOPOS.POS_SetMode(0);
                if (ret.ToString() != beiYangOPOS.POS_SUCCESS.ToString())
                {
                    BeiYangOPOS.isStart = false;
                    return;
                }
                // The spacing, page buffer and printer state are reset before PrintInfo sends the
                // template rows. After that, three lines are fed and the paper is cut.
                BeiYangOPOS.POS_SetRightSpacing(0);
                BeiYangOPOS.POS_PL_Clear();
                BeiYangOPOS.POS_Reset();
                int topLocation = 0;
                // graphic is null and beiYangOPOS is set, which makes PrintMoreColumn take its
                // port branch.
                PrintInfo(beiYangOPOS, null, printDocument, ref topLocation);
                BeiYangOPOS.POS_FeedLines(3);
                Thread.Sleep(300);
                BeiYangOPOS.POS_CutPaper(1, 10);
            }
            catch (Exception ex)
            {
                Log.BugInfo("打印失败!", ex.ToString(), "");
            }
            finally
            {
                // Also runs after the early returns inside try, so the port is closed and isStart
                // cleared on every path.
                beiYangOPOS.ClosePrinterPort();
                BeiYangOPOS.isStart = false;
                GC.Collect();
            }
        }
        /// <summary>
        /// PrintPage handler for kitchen tickets. It draws the whole template on one page, then a
        /// 1-point "." 15 units below the last line.
        /// </summary>
        private void printDocument_Kichen(object sender, PrintPageEventArgs e)
        {
            MyPrintDocument printDocument = (MyPrintDocument)sender;
            Graphics graphic = e.Graphics;
            int topLocation = 0;
            PrintInfo(null, graphic, printDocument, ref topLocation);
            PrintCommand.Instance().DrawStringWrap(graphic, new Font("Tahoma", 1f, FontStyle.Regular), ".",
                        new Rectangle(0, topLocation + 15, 50, 50), StringAlignment.Near, false);
            // Each Print call produces exactly one page.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Walks the rows of the 80 mm or 58 mm kitchen template and prints each one, taking the
        /// new topLocation from PrintLine or PrintMoreColumn. Rows without a parameter print fixed
        /// text. One-column rows print label plus value. The [dishName] row prints the dish lines,
        /// and other rows print up to three columns.
        /// </summary>
        private void PrintInfo(BeiYangOPOS beiYangOPOS, Graphics graphic, MyPrintDocument printDocument, ref int topLocation)
        {
            DataTable dtKichen = new DataTable();

            // Right edge used to work out column widths: 271 for the 80 mm template and 187 for 58
            // mm. Any other template value leaves an empty table, so nothing is printed.
            int baseLocation_X = 0;//原点X坐标
            int shopName_5 = 0;
            if (printDocument.printerSetting.template == ((int)PrintTemplate._80mm).ToString())
            {
                // Copy() gives this call its own table, so writing font_size below does not change
                // the shared template.
                dtKichen = Forms.Instance().dtKichen_80.Copy();
                baseLocation_X = 271;
                shopName_5 = 271;
            }
            else if (printDocument.printerSetting.template == ((int)PrintTemplate._58mm).ToString())
            {
                dtKichen = Forms.Instance().dtKichen_58.Copy();
                baseLocation_X = 187;
                shopName_5 = 187;
            }

            // Custom settings apply only when the printer has a ptId and at least one template
            // setting.
            bool isSetPrint = false;//是否走设置打印
            if (!string.IsNullOrEmpty(printDocument.printerSetting.ptId))//以前打印机没有设置打印模板 为空走系统默认打印
            {
                if (printDocument.printerSetting.templateSettingList.Count > 0)
                {
                    isSetPrint = true;
                }
            }

            topLocation = 0;
            //按打印模板逐行打印
            foreach (DataRow dr in dtKichen.Rows)
            {
                string text1 = string.Concat(dr["text1"]);
                string parameter_name1 = string.Concat(dr["parameter_name1"]);
                string noDriveFontSize = string.Concat(dr["no_drive_font_size"]);
                uint lines = 0;
                uint.TryParse(string.Concat(dr["lines"]), out lines);
                // location_x1 must parse as an int. Otherwise the exception reaches the caller's
                // catch and the ticket stops.
                int text1_x = int.Parse(string.Concat(dr["location_x1"]));
                //水平对齐方式
                StringAlignment strAlign = Forms.Instance().GetTextHorizontalAlignment(string.Concat(dr["horizontal_alignment"]));
                if (isSetPrint)//走设置中心的打印
                {
                    #region 打印自定义设置打印单据中心的内容
                    // Only the font size comes from the custom setting. Rows without a matching
                    // setting keep the template's font.
                    if (printDocument.printerSetting.templateSettingList.ContainsKey(parameter_name1))//有设置这项则print_yes_or_no为1
                    {
                        NorralinPrintTemplateSetting printTemplateSetting = (NorralinPrintTemplateSetting)printDocument.printerSetting.templateSettingList[parameter_name1];
                        //字体使用自定义设置的字体大小
                        dr["font_size"] = printTemplateSetting.driveFontSize;
                    }
                    #endregion
                }
                //获取Drawing文字字体
                Font textFont = Forms.Instance().GetTextFont(
                  string.Format("{0},{1},{2}",
                  string.Concat(dr["font_family"]),
                  string.Concat(dr["font_size"]),
                  string.Concat(dr["font_style"])));
                string parameter_name2 = string.Concat(dr["parameter_name2"]);
                string parameter_name3 = string.Concat(dr["parameter_name3"]);

                //无传值的情况//一行数据打印 一列
                if (string.IsNullOrEmpty(parameter_name1))
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text1,
                                          new Rectangle(text1_x, topLocation, shopName_5, 1000), strAlign, false, 1, 0, lines,
                                          true, noDriveFontSize);
                }
                else
                {
                    //宽度值
                    int column_count = 0;
                    int.TryParse(string.Concat(dr["column_count"]), out column_count);
                    // A missing or zero column_count is treated as one column.
                    if (column_count == 0)
                    {
                        column_count = 1;
                    }
                    int text2_x = int.Parse(string.Concat(dr["location_x2"]));
                    int text3_x = int.Parse(string.Concat(dr["location_x3"]));

                    // Each column runs up to the next column's x, and the last one up to
                    // baseLocation_X. For example, on 80 mm with x values 0, 180 and 230 the
                    // widths are 180, 50 and 41. With x3 equal to 0, column 2 gets 91.
                    int textWidth1 = baseLocation_X - text1_x;
                    int textWidth2 = 0;
                    int textWidth3 = 0;
                    if (text2_x > 0)
                    {
                        textWidth1 = text2_x - text1_x;
                    }
                    if (text2_x > 0 && text3_x > 0)
                    {
                        textWidth2 = text3_x - text2_x;
                    }
                    else if (text2_x > 0 && text3_x == 0)
                    {
                        textWidth2 = baseLocation_X - text2_x;
                    }
                    if (text3_x > 0)
                    {
                        textWidth3 = baseLocation_X - text3_x;
                    }

                    //判断外部是否传值进来 如果传进来则以传进来的值作为打印
                    string text2 = "";//打印1
                    // The three values come from hsParameter by the row's parameter names. A name
                    // missing from the table leaves its value empty.
                    if (!string.IsNullOrEmpty(parameter_name1) && printDocument.hsParameter.ContainsKey(parameter_name1))
                    {
                        text2 = string.Concat(printDocument.hsParameter[parameter_name1]);
                    }
                    string text3 = "";//打印2
                    if (!string.IsNullOrEmpty(parameter_name2) && printDocument.hsParameter.ContainsKey(parameter_name2))
                    {
                        text3 = string.Concat(printDocument.hsParameter[parameter_name2]);
                    }
                    string parameterValue = "";//打印3
                    if (!string.IsNullOrEmpty(parameter_name3) && printDocument.hsParameter.ContainsKey(parameter_name3))
                    {
                        parameterValue = string.Concat(printDocument.hsParameter[parameter_name3]);
                    }

                    #region 一列数据打印

                    if (column_count == 1)
                    {
                        // Remark and title rows are skipped when empty. Since the title is set
                        // only for billStatus 3, it appears only on those tickets.
                        if ((parameter_name1 == "[remarkNameArray]" || parameter_name1 == "[title]") && string.IsNullOrEmpty(text2))
                        {
                            continue;
                        }
                        // Chooses label and value with the same order used for label headers.
                        // Non-store bills with none of these numbers skip the row, and store bills
                        // with none print the template text alone.
                        if (parameter_name1 == "[number]")
                        {
                            if (!string.IsNullOrEmpty(printDocument.bill.callNo))
                            {
                                text2 = printDocument.bill.callNo;
                                text1 = "叫号：";
                            }
                            if (!string.IsNullOrEmpty(printDocument.bill.number))
                            {
                                text2 = printDocument.bill.number;
                                text1 = "牌号：";
                            }
                            if (printDocument.bill.dataFrom != ((int)DataFrom.STORE_SYSYTEM).ToString())//非POS订单 可能是微信或新订单 网站订单 根据单据类型显示
                            {
                                if (!string.IsNullOrEmpty(printDocument.bill.tableNo))
                                {
                                    text2 = printDocument.bill.tableNo;
                                    text1 = "桌号：";
                                }
                                if (!string.IsNullOrEmpty(printDocument.bill.takeTicketNo))
                                {
                                    text2 = printDocument.bill.takeTicketNo;
                                    text1 = "取票号：";
                                }
                                if (!string.IsNullOrEmpty(printDocument.bill.meiTuanNo))
                                {
                                    text2 = printDocument.bill.meiTuanNo;
                                    text1 = "";
                                }
                                if (string.IsNullOrEmpty(text2))//没有值就不打印了
                                {
                                    continue;
                                }
                            }
                        }

                        string datetimeFormat = string.Concat(dr["datetime_format"]);
                        // Values are reformatted with the row's datetime_format, except for
                        // [Timing]. A value that is not a date throws, which ends this ticket
                        // through the caller's catch.
                        if (!string.IsNullOrEmpty(text2) && !string.IsNullOrEmpty(datetimeFormat) && parameter_name1 != "[Timing]")
                        {
                            text2 = Convert.ToDateTime(text2).ToString(datetimeFormat);
                        }
                        // With delivery info, a deliveryId switches the label to delivery or
                        // pickup time. billType Since then overrides with the raw deliveryTime,
                        // and WXTAKEOUT with the formatted one. An unparsable time keeps the
                        // earlier text, and an empty result skips the row.
                        if (parameter_name1 == "[Timing]")
                        {
                            if (printDocument.billDelivery != null)
                            {
                                if (!string.IsNullOrEmpty(printDocument.billDelivery.deliveryId))
                                {
                                    text1 = "送餐时间:";
                                    if (printDocument.billDelivery.mealWay == (int)MealWay.pickup)
                                    {
                                        text1 = "取餐时间:";
                                    }
                                    try
                                    {
                                        text2 = Convert.ToDateTime(printDocument.billDelivery.deliveryTime).ToString(datetimeFormat);
                                    }
                                    catch { }
                                }
                                if (printDocument.bill.billType == (int)BillType.Since)
                                {
                                    text1 = "自提时间:";
                                    text2 = printDocument.billDelivery.deliveryTime;
                                }
                                else if (printDocument.bill.billType == (int)BillType.WXTAKEOUT)//微信外卖
                                {
                                    text1 = "送餐时间:";
                                    try
                                    {
                                        text2 = Convert.ToDateTime(printDocument.billDelivery.deliveryTime).ToString(datetimeFormat);
                                    }
                                    catch { }
                                }
                            }
                            if (string.IsNullOrEmpty(text2))//没有值就不打印了
                            {
                                continue;
                            }
                        }
                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text1 + text2,
                                                                 new Rectangle(text1_x, topLocation, shopName_5, 1000), strAlign, false, 1, 0, lines,
                                                                 true, noDriveFontSize);
                    }
                    #endregion
                        #region 以下单据列的格式固定不变
                    //菜名 备注 折扣 原因
                    else if (parameter_name1 == "[dishName]")
                    {

                        // In single-dish mode, the row shows only billDish. OneConfirm shows the
                        // dish's full quantity, and for set items the header's quantity.
                        // Per-portion mode shows 1 per ticket, except weighed dishes, which show
                        // their weight.
                        if (printDocument.printerSetting.singleDish)
                        {
                            string billDishName = printDocument.billDish.dishName;
                            string billDishUnitNum = "";
                            string parentNum2 = "";
                            if (printDocument.printerSetting.printMode == ((int)PrintMode.OneConfirm).ToString())
                            {
                                parentNum2 = printDocument.billDishParentNum;
                                billDishUnitNum = printDocument.billDish.unitNum.ToString("0.###");
                            }
                            else
                            {
                                parentNum2 = "1";
                                if (printDocument.billDish.isWeigh)//称重法菜品一样只打印一份 
                                {
                                    billDishUnitNum = printDocument.billDish.unitNum.ToString("0.###");
                                }
                                else
                                {
                                    billDishUnitNum = "1";
                                }
                            }


                            // Set items are first preceded by the header name, centered in a fixed
                            // size-9 font, unless isNoPrintDishSetName is "1". They are then
                            // printed indented with "   - ".
                            if (printDocument.billDish.dishSetDiv == 3)
                            {
                                if ((printDocument.isNoPrintDishSetName ?? "") != "1")
                                {
                                    Font textFont2 = Forms.Instance().GetTextFont(
                                  string.Format("{0},{1},{2}", string.Concat(dr["font_family"]),
                                  "9", "False,False,False,False"));
                                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont2, printDocument.billDishParentName,
                                                                              new Rectangle(text1_x, topLocation, shopName_5, 1000), StringAlignment.Center, false, 1, 0, lines,
                                                                              true, "12");
                                }
                                PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, "   - " + billDishName, parentNum2, parameterValue,

                                           text1_x, text2_x, text3_x, textWidth1, textWidth2, textWidth3, strAlign, shopName_5, ref topLocation, lines, noDriveFontSize);
                            }
                            else
                            {
                                PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, billDishName, billDishUnitNum, parameterValue,
                                       text1_x, text2_x, text3_x, textWidth1, textWidth2, textWidth3, strAlign, shopName_5, ref topLocation, lines, noDriveFontSize);

                            }
                            // The remark line is indented two spaces for plain dishes and five for
                            // set items, which also get the header's remark first. It prints only
                            // when something besides spaces remains, with the trailing "；"
                            // removed.
                            string rdcNameArrayTemp = "  ";
                            if (printDocument.billDish.dishSetDiv == 3)
                            {
                                rdcNameArrayTemp = "     ";
                                if (!string.IsNullOrEmpty(printDocument.billDishParentRemark))
                                {
                                    rdcNameArrayTemp += printDocument.billDishParentRemark + "；";
                                }
                            }
                            rdcNameArrayTemp += printDocument.billDish.rdcNameArrayTemp;
                            if (!string.IsNullOrEmpty(rdcNameArrayTemp.Replace(" ", "").Trim()))
                            {
                                topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, rdcNameArrayTemp.TrimEnd(new char[] { '；' })
                                                                 , new Rectangle(text1_x, topLocation, shopName_5, 1000), strAlign, false, 1, 0, lines,
                                                                 true, noDriveFontSize);
                            }

                        }
                        else
                        {
                            // Maps a set header's bdId to the header so that its items can read
                            // the header's quantity and remark. A header is printed only if at
                            // least one of its items is in this printer's list.
                            Hashtable htDishSetCategory = new Hashtable();
                            foreach (NorralinBillDishes item in printDocument.dishesList)
                            {
                                string billDishName = item.dishName;
                                string remark = "";
                                if (item.dishSetDiv == 2)
                                {
                                    if (!htDishSetCategory.Contains(item.bdId))
                                    {
                                        htDishSetCategory.Add(item.bdId, item);
                                    }
                                    bool bool11 = false;
                                    foreach (NorralinBillDishes item2 in printDocument.dishesList)
                                    {
                                        if (item2.dishSetDiv == 3 && item2.parentBdId == item.bdId)
                                        {
                                            bool11 = true;
                                            break;
                                        }
                                    }
                                    if (!bool11)
                                    {
                                        continue;
                                    }
                                    if ((printDocument.isNoPrintDishSetName ?? "") != "1")
                                    {
                                        Font textFont2 = Forms.Instance().GetTextFont(
                                          string.Format("{0},{1},{2}", string.Concat(dr["font_family"]),
                                          "9", "False,False,False,False"));
                                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont2, billDishName,
                                                                                   new Rectangle(text1_x, topLocation, shopName_5, 1000), StringAlignment.Center, false, 1, 0, lines,
                                                                                   true, "12");
                                    }
                                }
                                else
                                {
                                    if (item.dishSetDiv == 3)
                                    {
                                        // Set items show the header's quantity instead of their
                                        // own and take the header's remark in front of theirs.
                                        NorralinBillDishes dishSetTemp = (NorralinBillDishes)htDishSetCategory[item.parentBdId];
                                        remark = dishSetTemp.rdcNameArrayTemp;
                                        PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, "   - " + billDishName, dishSetTemp.unitNum.ToString("0.##"), parameterValue,
                                           text1_x, text2_x, text3_x, textWidth1, textWidth2, textWidth3, strAlign, shopName_5, ref topLocation, lines, noDriveFontSize);

                                    }
                                    else if (item.dishSetDiv == 1)
                                    {
                                        // Plain dishes show their own quantity with up to three
                                        // decimals. Any other dishSetDiv value prints only its
                                        // remark line.
                                        PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, billDishName, item.unitNum.ToString("0.###"), parameterValue,
                                           text1_x, text2_x, text3_x, textWidth1, textWidth2, textWidth3, strAlign, shopName_5, ref topLocation, lines, noDriveFontSize);
                                    }

                                    string rdcNameArrayTemp = "  ";
                                    if (item.dishSetDiv == 3)
                                    {
                                        rdcNameArrayTemp = "     ";
                                        if (!string.IsNullOrEmpty(remark))
                                        {
                                            rdcNameArrayTemp += remark + "；";
                                        }
                                    }
                                    rdcNameArrayTemp += item.rdcNameArrayTemp;
                                    if (!string.IsNullOrEmpty(rdcNameArrayTemp.Replace(" ", "").Trim()))
                                    {
                                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, rdcNameArrayTemp.TrimEnd(new char[] { '；' })
                                                                         , new Rectangle(text1_x, topLocation, shopName_5, 1000), strAlign, false, 1, 0, lines,
                                                                         true, noDriveFontSize);
                                    }
                                }


                            }
                        }


                    }
                    #endregion

                    else
                    {
                        // Every other row prints its mapped values in up to three columns.
                        PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, text2, text3, parameterValue,
                                        text1_x, text2_x, text3_x, textWidth1, textWidth2, textWidth3, strAlign, shopName_5, ref topLocation, lines, noDriveFontSize);
                    }
                }
            }
        }
        /// <summary>
        /// Prints up to three label-plus-value columns as one row. With graphics, each column is
        /// drawn in its own rectangle and topLocation becomes the lowest bottom among them. On a
        /// port printer, the texts are cut into pieces by Get88Str, merged into text rows by
        /// GetRowData, and printed one line at a time.
        /// </summary>
        private void PrintMoreColumn(BeiYangOPOS beiYangOPOS, Graphics graphic, int column_count, DataRow drItem,
                                     Font textFont, string textContext1, string textContext2, string textContext3,
                                     int location_x1, int location_x2, int location_x3,
                                     int textWidth1, int textWidth2, int textWidth3, StringAlignment strAlign, int paperWith,
                                     ref int topLocation, uint nlines, string noDriveFontSize)
        {
            //text1代表类型列名称
            //text2代表类型列名称
            //text3代表类型列名称
            string text1 = string.Concat(drItem["text1"]);
            string text2 = string.Concat(drItem["text2"]);
            string text3 = string.Concat(drItem["text3"]);
            if (beiYangOPOS == null)
            {

                #region 多列数据打印

                // Unused columns stay 0, so they never raise the maximum computed below.
                int printLine1 = 0;
                int printLine2 = 0;
                int printLine3 = 0;

                printLine1 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text1 + textContext1,
                                     new Rectangle(location_x1, topLocation, textWidth1, 1000), strAlign, false, 1, 0, nlines,
                                     true, noDriveFontSize);
                if (column_count >= 2)
                {
                    // The [identification] column is right-aligned. strAlign stays changed, so
                    // column 3 uses the same alignment.
                    if (string.Concat(drItem["parameter_name2"]) == "[identification]")
                    {
                        strAlign = StringAlignment.Far;
                    }
                    printLine2 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text2 + textContext2,
                                          new Rectangle(location_x2, topLocation, textWidth2, 1000), strAlign, false, 2, 0, nlines,
                                          true, noDriveFontSize);
                }
                if (column_count == 3)
                {
                    printLine3 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text3 + textContext3,
                                          new Rectangle(location_x3, topLocation, textWidth3, 1000), strAlign, false, 3, 0, nlines,
                                          true, noDriveFontSize);
                }

                // For example, columns ending at 40, 58 and 40 move topLocation to 58, so a column
                // that wraps pushes the next row down.
                int maxPrintLine = printLine1;
                if (maxPrintLine < printLine2)
                {
                    maxPrintLine = printLine2;
                }
                if (maxPrintLine < printLine3)
                {
                    maxPrintLine = printLine3;
                }
                topLocation = maxPrintLine;
                #endregion

            }
            else
            {
                // Character limits come from the template row and are passed doubled. A missing
                // value gives 0.
                int most_char1 = 0, most_char2 = 0, most_char3 = 0;
                int.TryParse(string.Concat(drItem["most_char1"]), out most_char1);
                int.TryParse(string.Concat(drItem["most_char2"]), out most_char2);
                int.TryParse(string.Concat(drItem["most_char3"]), out most_char3);
                ArrayList getStr1 = PrintCommand.Get88Str(text1 + textContext1, most_char1 * 2, 0);
                ArrayList getStr2 = new ArrayList();
                if (string.Concat(drItem["parameter_name2"]) == "[identification]")
                {
                    // The [identification] column is cut with mode argument 2, while the other
                    // columns use 0.
                    getStr2 = PrintCommand.Get88Str(text2 + textContext2, most_char2 * 2, 2);
                }
                else
                {
                    getStr2 = PrintCommand.Get88Str(text2 + textContext2, most_char2 * 2, 0);
                }

                ArrayList getStr3 = PrintCommand.Get88Str(text3 + textContext3, most_char3 * 2, 0);
                ArrayList rowData = PrintCommand.GetRowData(getStr1, getStr2, getStr3, most_char1 * 2, most_char2 * 2, most_char3 * 2);
                foreach (string printstr in rowData)
                {
                    // Every merged row starts at location_x1 and spans the full paperWith width.
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, printstr, new Rectangle(location_x1, topLocation, paperWith, 1000),
                                           strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                }
            }
        }

        /// <summary>
        /// PrintPage handler for labels. It draws one label from the dtLable_40_30 template with
        /// the values in hsParameter. Rows with column_count 0 are skipped, and the type, time and
        /// shop-name rows have their own layout.
        /// </summary>
        private void printDocument_Label(object sender, PrintPageEventArgs e)
        {
            try
            {
                MyPrintDocument printDocument = (MyPrintDocument)sender;
                int topLocation = 0;
                int printWith = printDocument.printWith;
                printWith = 170;//写死打横40mm的纸
                DataTable dtLable = new DataTable();
                dtLable = Forms.Instance().dtLable_40_30;
                Graphics graphic = e.Graphics;
                topLocation += 10;//留点高度空间给下一个标签
                foreach (DataRow dr in dtLable.Rows)
                {

                    int column_count = 0;
                    int.TryParse(string.Concat(dr["column_count"]), out column_count);
                    if (column_count == 0)
                    {

                    }
                    else
                    {
                        string text1 = string.Concat(dr["text1"]);
                        int text1_x = int.Parse(string.Concat(dr["location_x1"]));
                        StringAlignment strAlign = Forms.Instance().GetTextHorizontalAlignment(string.Concat(dr["horizontal_alignment"]));

                        //获取Drawing文字字体
                        Font textFont = Forms.Instance().GetTextFont(
                          string.Format("{0},{1},{2}",
                        string.Concat(dr["font_family"]),
                        string.Concat(dr["font_size"]),
                        string.Concat(dr["font_style"])));
                        string parameter_name1 = string.Concat(dr["parameter_name1"]);
                        string parameter_name2 = string.Concat(dr["parameter_name2"]);
                        string parameter_name3 = string.Concat(dr["parameter_name3"]);


                        int text1_0 = 0;//标签打印的是文本时才有效
                        int text2_0 = 0;//标签打印的是文本时才有效
                        int text3_0 = 0;//标签打印的是文本时才有效
                        int text2_x = int.Parse(string.Concat(dr["location_x2"]));
                        int text3_x = int.Parse(string.Concat(dr["location_x3"]));

                        // Column widths follow the same rule as in PrintInfo, with the fixed width
                        // as the right edge. For example, x values 0 and 100 give widths 100 and
                        // 70.
                        int textWidth1 = printWith - text1_x;
                        int textWidth2 = 0;
                        int textWidth3 = 0;
                        if (text2_x > 0)
                        {
                            textWidth1 = text2_x - text1_x;
                        }
                        if (text2_x > 0 && text3_x > 0)
                        {
                            textWidth2 = text3_x - text2_x;
                        }
                        else if (text2_x > 0 && text3_x == 0)
                        {
                            textWidth2 = printWith - text2_x;
                        }
                        if (text3_x > 0)
                        {
                            textWidth3 = printWith - text3_x;
                        }
                        string text2 = "";
                        if (!string.IsNullOrEmpty(parameter_name1) && printDocument.hsParameter.ContainsKey(parameter_name1))
                        {
                            text2 = string.Concat(printDocument.hsParameter[parameter_name1]);
                        }
                        string text3 = "";
                        if (!string.IsNullOrEmpty(parameter_name2) && printDocument.hsParameter.ContainsKey(parameter_name2))
                        {
                            text3 = string.Concat(printDocument.hsParameter[parameter_name2]);
                        }
                        string text4 = "";
                        if (!string.IsNullOrEmpty(parameter_name3) && printDocument.hsParameter.ContainsKey(parameter_name3))
                        {
                            text4 = string.Concat(printDocument.hsParameter[parameter_name3]);
                        }

                        #region 一行数据打印

                        // The type row prints the type and number on the left and column 2
                        // right-aligned, 10 units narrower. The next row starts below column 2
                        // only.
                        if (parameter_name1 == "[billType]")
                        {
                            string text32 = string.Concat(dr["text2"]);
                            PrintCommand.Instance().DrawStringWrap(graphic, textFont, text1 + text2,
                                                                   new Rectangle(text1_x, topLocation, textWidth1, 1000), strAlign, false);
                            topLocation = PrintCommand.Instance().DrawStringWrap(graphic, textFont, text32 + text3,
                                                                   new Rectangle(text2_x, topLocation, textWidth2 - 10, 1000), StringAlignment.Far, false);
                            topLocation += 5;//时间和大单头之间留点空间
                        }
                        else if (parameter_name1 == "[currentTime]")
                        {
                            // Without a footnote, the time row jumps to the template's location_y
                            // and stays at a fixed height. An empty value or format draws nothing.
                            string datetime_format = string.Concat(dr["datetime_format"]);
                            if (!string.IsNullOrEmpty(text2) && !string.IsNullOrEmpty(datetime_format))
                            {
                                text2 = Convert.ToDateTime(text2).ToString(datetime_format);
                                if ((printDocument.printerSetting.footnote ?? "") == "")
                                {
                                    topLocation = int.Parse(string.Concat(dr["location_y"]));//没有脚注时按模板配置的位置定位
                                }
                                topLocation = PrintCommand.Instance().DrawStringWrap(graphic, textFont, text1 + text2,
                                                                   new Rectangle(text1_x, topLocation, textWidth1, 1000), strAlign, false);
                            }

                        }
                        else
                        {
                            //没有脚注时 门店名称按模板配置的位置定位
                            if (parameter_name1 == "[shopName]")
                            {
                                // Without a footnote, the shop name is drawn at location_y and the
                                // row ends there, so the next row continues from that height.
                                if ((printDocument.printerSetting.footnote ?? "") == "")
                                {
                                    topLocation = int.Parse(string.Concat(dr["location_y"]));//没有脚注时按模板配置的位置定位
                                    PrintCommand.Instance().DrawStringWrap(graphic, textFont, text1 + text2,
                                                                                new Rectangle(text1_x, topLocation, textWidth1, 1000), strAlign, false, 1);
                                    continue;
                                }
                                else
                                {
                                    topLocation += 3;//门店名称或备注距离其他区域有3个像素点
                                }
                            }

                            if (parameter_name1 == "[remarkNameArray]" && !string.IsNullOrEmpty(text2))
                            {
                                topLocation += 3;//门店名称或备注距离其他区域有3个像素点
                            }
                            // Each column returns its bottom edge. The lowest of them becomes the
                            // start of the next row.
                            text1_0 = PrintCommand.Instance().DrawStringWrap(graphic, textFont, text1 + text2,
                                                                  new Rectangle(text1_x, topLocation, textWidth1, 1000), strAlign, false, 1);

                            #region 多列数据打印
                            //多条数据打印
                            if (column_count >= 2)
                            {
                                string text32 = string.Concat(dr["text2"]);

                                text2_0 = PrintCommand.Instance().DrawStringWrap(graphic, textFont, text32 + text3,
                                                             new Rectangle(text2_x, topLocation, textWidth2, 1000), strAlign, false, 1);
                            }
                            if (column_count == 3)
                            {
                                string text33 = string.Concat(dr["text3"]);
                                text3_0 = PrintCommand.Instance().DrawStringWrap(graphic, textFont, text33 + text4,
                                                              new Rectangle(text3_x, topLocation, textWidth3, 1000), strAlign, false, 1);
                            }
                            int max44 = text1_0;//目前找出高度最高的
                            if (max44 < text2_0)
                            {
                                max44 = text2_0;
                            }
                            if (max44 < text3_0)
                            {
                                max44 = text3_0;
                            }
                            topLocation = max44;
                            #endregion
                        }
                        #endregion
                    }
                }
                // Each Print call produces one label page.
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                // Errors are logged here inside the handler, so Print returns normally and the
                // loop goes on to the next label.
                Log.BugInfo("打印失败!", ex.ToString(), "");
            }
        }
    }
}
