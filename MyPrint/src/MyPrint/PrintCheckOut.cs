/*
 * Prints a bill's checkout slip on the front-desk printers. PrintFrontDeskTicket picks the
 * printers and hands a model to a background thread. PrintFrontDeskMethod then fills one Hashtable
 * of placeholder values, works out how many copies each printer gets, and prints each copy either
 * through a Windows driver (the PrintPage handler) or straight to a port (NoDriverPrintFrontDesk).
 * Both routes call PrintInfo, which walks the rows of a layout table and skips or relabels rows by
 * bill state, while topLocation tracks the vertical position. The port route is serialized across
 * threads by the static isStart flag.
 */
namespace MyPrint
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.Collections;
    using MyCommon;
    using MyModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Drawing.Drawing2D;
    using System.Data;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// 打印结账单
    /// </summary>
    public class PrintCheckOut
    {
    
        /// <summary>
        /// The shared instance that Instance() returns. It stays null until the first call.
        /// </summary>
        public static PrintCheckOut myPrintCheckOut = null;
        /// <summary>
        /// Creates the instance on the first call; every later call returns that same object.
        /// </summary>
        public static PrintCheckOut Instance()
        {
            if (myPrintCheckOut == null)
            {
                myPrintCheckOut = new PrintCheckOut();
            }
            return myPrintCheckOut;
        }

        /// <summary>
        /// Returns false when no printer is available or when the filter leaves none. Returns true
        /// once the print thread has started, which does not mean printing succeeded, since errors
        /// after that point are only logged. errorInfo is set only by isHasPrintmachine.
        /// </summary>
        public bool PrintFrontDeskTicket(BasicInfo bascInfo, List<NorralinPrinterSetting> frontDeskPrintList, NorralinBill bill, List<NorralinBillDishes> billDishesList, List<NorralinBillPayment> billPayment, NorralinBillDelivery billDelivery, bool isReprint, bool isDeliveryOrderedCheckOut, ref string errorInfo)
        {
            ArrayList alUserPrintMachine = new ArrayList();
            // isHasPrintmachine fills alUserPrintMachine from frontDeskPrintList. When it fails,
            // its errorInfo is passed back unchanged.
            if (!Forms.Instance().isHasPrintmachine(ref alUserPrintMachine, frontDeskPrintList, ref errorInfo))
            {
                return false;
            }
            // A reprint skips the source filter below and uses every printer that
            // isHasPrintmachine returned.
            if (!isReprint)
            {
                ArrayList alPrintMachine = new ArrayList();
                foreach (NorralinPrinterSetting userprintmachine in alUserPrintMachine)
                {
                    // Each bill source has its own opt-in flag on the printer. Only the string "1"
                    // enables it, and a null flag counts as "" and so excludes the printer.
                    if (bill.dataFrom == ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                    {
                        if ((userprintmachine.isPrintStoreSystem ?? "") != "1")
                        {
                            continue;
                        }
                    }
                    else if (bill.dataFrom == ((int)EnumClass.DataFrom.WX_SYSTEM).ToString())
                    {
                        // For WX_SYSTEM bills the flag depends on bill type: Eat or Since need
                        // isPrintWxEatOrSince, WXTAKEOUT needs isPrintWxTakeout, and any other
                        // type drops the printer.
                        if ((bill.billType == (int)EnumClass.BillType.Eat || bill.billType == (int)EnumClass.BillType.Since))
                        {
                            if ((userprintmachine.isPrintWxEatOrSince ?? "") != "1")
                            {
                                continue;
                            }
                        }
                        else if (bill.billType == (int)EnumClass.BillType.WXTAKEOUT)
                        {
                            if ((userprintmachine.isPrintWxTakeout ?? "") != "1")
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString())
                    {
                        // Both platform sources share the single isPrintTakeoutSystem flag.
                        if ((userprintmachine.isPrintTakeoutSystem ?? "") != "1")
                        {
                            continue;
                        }
                    }
                    // Sources that match none of the branches above, such as SELF_SYSYTEM, keep
                    // every printer.
                    alPrintMachine.Add(userprintmachine);
                }
                // The list is replaced with the filtered printers, so the model below receives
                // only those.
                alUserPrintMachine = alPrintMachine;
                // When the filter leaves no printer, the method returns false and leaves errorInfo
                // as isHasPrintmachine set it.
                if (alUserPrintMachine.Count == 0)
                {
                    return false;
                }
            }
            PrintFrontDeskModel printFrontDeskModel = new PrintFrontDeskModel();
            printFrontDeskModel.alUserPrintMachine = alUserPrintMachine;
            // The model stores the results of CloneObject.Clone rather than the caller's
            // references, and the print thread reads only the model.
            printFrontDeskModel.bascInfo = (BasicInfo)CloneObject.Clone(bascInfo);
            printFrontDeskModel.bill = (NorralinBill)CloneObject.Clone(bill);
            printFrontDeskModel.billDishesList = (List<NorralinBillDishes>)CloneObject.Clone(billDishesList);
            printFrontDeskModel.billPayment = (List<NorralinBillPayment>)CloneObject.Clone(billPayment);
            printFrontDeskModel.billDelivery = (NorralinBillDelivery)CloneObject.Clone(billDelivery);
            printFrontDeskModel.isReprint = isReprint;
            printFrontDeskModel.isDeliveryOrderedCheckOut = isDeliveryOrderedCheckOut;
            // Printing runs on its own thread, so the caller returns at once. A background thread
            // does not keep the process alive, so a print still running at exit can be cut off.
            Thread threadPrintFrontDesk = new Thread(new ParameterizedThreadStart(PrintFrontDeskMethod));
            threadPrintFrontDesk.IsBackground = true; //设置为后台线程
            threadPrintFrontDesk.Start(printFrontDeskModel);
            return true;
        }

        /// <summary>
        /// Thread entry point that takes a PrintFrontDeskModel. Any exception is logged and ends
        /// the remaining printers and copies, because the catch surrounds the whole loop.
        /// </summary>
        private void PrintFrontDeskMethod(object printParm)
        {
            try
            {
                PrintFrontDeskModel printModel = (PrintFrontDeskModel)printParm;        //打印所需要的参数对象
                Hashtable hsParameter = new Hashtable();
                // This is a placeholder value; it is replaced with each printer's title at the top
                // of the printer loop.
                hsParameter.Add("[ShopName]", "");

                //显示视图类型
                string billTypeStr = "";
                // The source chooses the prefix. Store bills show the BillType description alone,
                // WX and self-service bills prefix it with "微信", "自助" or "DIY" (DIY when isDiyBill
                // is "1"), the platform sources use fixed names, and any other source leaves the
                // prefix empty.
                if (printModel.bill.dataFrom == ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                {
                    billTypeStr = EnumDescriptionClass.GetDescription((EnumClass.BillType)Enum.Parse(typeof(EnumClass.BillType), printModel.bill.billType.ToString(), true));
                }
                else if (printModel.bill.dataFrom == ((int)EnumClass.DataFrom.WX_SYSTEM).ToString())
                {
                    billTypeStr = string.Format("微信{0}", EnumDescriptionClass.GetDescription((EnumClass.BillType)Enum.Parse(typeof(EnumClass.BillType), printModel.bill.billType.ToString(), true)));
                }
                else if (printModel.bill.dataFrom == ((int)EnumClass.DataFrom.SELF_SYSYTEM).ToString() && printModel.bill.isDiyBill == "0")
                {
                    billTypeStr = string.Format("自助{0}", EnumDescriptionClass.GetDescription((EnumClass.BillType)Enum.Parse(typeof(EnumClass.BillType), printModel.bill.billType.ToString(), true)));
                }
                else if (printModel.bill.dataFrom == ((int)EnumClass.DataFrom.SELF_SYSYTEM).ToString() && printModel.bill.isDiyBill == "1")
                {
                    billTypeStr = string.Format("DIY{0}", EnumDescriptionClass.GetDescription((EnumClass.BillType)Enum.Parse(typeof(EnumClass.BillType), printModel.bill.billType.ToString(), true)));
                }
                else if (printModel.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString())
                {
                    billTypeStr = string.Format("{0}", "美团外卖");
                }
                else if (printModel.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString())
                {
                    billTypeStr = string.Format("{0}", "饿了么");
                }
                // The heading starts as "结账单" (checkout slip). An ordered bill whose delivery
                // mealWay is send becomes "派送单" (delivery slip). The return-order, advance-order
                // and reminder statuses then override it, so at most one of the later three
                // applies.
                string printCheckOutStr = "结账单";
                if (printModel.bill.billStatus == (int)EnumClass.BillStatus.ordered && printModel.billDelivery != null)
                {
                    if (printModel.billDelivery.mealWay == (int)EnumClass.MealWay.send)
                    {
                        printCheckOutStr = "派送单";
                    }
                }
                if (printModel.bill.billStatus == (int)EnumClass.BillStatus.retrunOrder)
                {
                    printCheckOutStr = "退单";
                }
                else if (printModel.bill.billStatus == (int)EnumClass.BillStatus.advanceOrder)
                {
                    printCheckOutStr = "预订单提醒";
                }
                else if (printModel.bill.billStatus == (int)EnumClass.BillStatus.reminder)
                {
                    printCheckOutStr = "催单";
                }
                // For example, a store Eat bill in checkout state gives "[<Eat description>]结账单",
                // while a store return order gives "[<type description>]退单".
                hsParameter.Add("[billType]", string.Format("[{0}]{1}", billTypeStr, printCheckOutStr));
                hsParameter.Add("[billNo]", printModel.bill.billNo);
                // deviceNo is read through a cast to NorralinChain. PrintInfo shows it only for
                // store bills.
                hsParameter.Add("[deviceNo]", ((NorralinChain)printModel.bill).deviceNo);
                hsParameter.Add("[userName]", printModel.bill.name);

                hsParameter.Add("[payTime]", printModel.bill.payTime);
                // Delivery fields are added only for bill types other than Eat and Pack.
                // PrintInfo's [Delivery] rows skip Eat and Pack in the same way, so those keys are
                // never looked up for them.
                if (printModel.bill.billType != (int)EnumClass.BillType.Eat && printModel.bill.billType != (int)EnumClass.BillType.Pack)
                {
                    hsParameter.Add("[deliveryRemark]", printModel.billDelivery.deliveryRemark);
                    hsParameter.Add("[mealWay]", EnumDescriptionClass.GetDescription((EnumClass.MealWay)Enum.Parse(typeof(EnumClass.MealWay), printModel.billDelivery.mealWay.ToString(), true)));
                    hsParameter.Add("[contactPerson]", printModel.billDelivery.contactPerson);
                    hsParameter.Add("[contactTel]", printModel.billDelivery.contactTel);
                    hsParameter.Add("[deliveryTime]", printModel.billDelivery.deliveryTime);

                    //自提单没有送货地址
                    if (printModel.billDelivery.mealWay == (int)EnumClass.MealWay.send || printModel.bill.dataFrom != ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                    {
                        hsParameter.Add("[deliveryAddress]", printModel.billDelivery.deliveryAddress);
                    }

                    //配送员显示在派送单
                    if (printModel.bill.billStatus == (int)EnumClass.BillStatus.ordered)
                    {
                        hsParameter.Add("[cptName]", printModel.billDelivery.cptName + "(未结账)");
                    }

                    //配送员(运营平台)
                    if (printModel.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || printModel.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString())
                    {
                        hsParameter["[cptName]"] = printModel.billDelivery.cptName;
                    }
                }
                hsParameter.Add("[remarkNameArray]", printModel.bill.remarkNameArray);

                // Amounts use "0.##", so 12.50 prints "12.5" and 0 prints "0". The zero text "0"
                // is what PrintInfo compares against to hide zero-amount rows.
                hsParameter.Add("[oriTotalCost]", printModel.bill.oriTotalCost.ToString("0.##"));
                // Discounts, coupons and points are negated so they print as deductions. For
                // example, discountCost 3 plus manualDiscount 2 gives -5.
                hsParameter.Add("[discountCost]", ((printModel.bill.discountCost + printModel.bill.manualDiscount) * -1).ToString("0.##"));
                hsParameter.Add("[memberPriceDiscountMoney]", (printModel.bill.memberPriceDiscountMoney * -1).ToString("0.##"));
                hsParameter.Add("[memberDiscountMoney]", (printModel.bill.memberDiscountMoney * -1).ToString("0.##"));
                hsParameter.Add("[realCouponMoney]", (printModel.bill.realCouponMoney * -1).ToString("0.##"));

                hsParameter.Add("[molingModeCost]", printModel.bill.molingModeCost.ToString("0.##"));
                hsParameter.Add("[payableCost]", printModel.bill.payableCost.ToString("0.##"));
                hsParameter.Add("[realCost]", printModel.bill.realCost.ToString("0.##"));
                hsParameter.Add("[oddChange]", printModel.bill.oddChange.ToString("0.##"));

                hsParameter.Add("[packageCost]", printModel.bill.packageCost.ToString("0.##"));
                hsParameter.Add("[deliverCost]", printModel.bill.deliverCost.ToString("0.##"));
                hsParameter.Add("[realIntegralMoney]", (printModel.bill.realIntegralMoney * -1).ToString("0.##"));

                //遮掩手机号码
                string tel = printModel.bill.mbMobile ?? "";
                // Numbers of 11 or more characters keep the first 3 characters and everything from
                // index 7 onward; for example, 12345678901 becomes 123****8901. Shorter numbers
                // print unmasked. PrintInfo may swap the full number back in for non-guest copies.
                if (tel.Length >= 11)
                {
                    tel = tel.Substring(0, 3) + "****" + tel.Substring(7);
                }
                hsParameter.Add("[mbMobile]", tel);

                hsParameter.Add("[currentBalance]", printModel.bill.currentBalance.ToString("0.##"));
                hsParameter.Add("[currentIntegral]", printModel.bill.currentIntegral.ToString());

                //遮掩会员卡号码
                string ccNo = printModel.bill.ccNo ?? "";
                // Card numbers of 13 or more characters keep the first 4 characters and everything
                // from index 12 onward; for example, 1234567890123456 becomes 1234********3456.
                // Shorter numbers stay as they are.
                if (ccNo.Length >= 13)
                {
                    ccNo = ccNo.Substring(0, 4) + "********" + ccNo.Substring(12);
                }
                hsParameter.Add("[ccNo]", ccNo);
                hsParameter.Add("[ccCurrentBalance]", printModel.bill.ccCurrentBalance.ToString("0.##"));

                // This is a placeholder value; each copy later sets it to its printer's footnote.
                hsParameter.Add("[footnote]", "");
                hsParameter.Add("[reaName]", printModel.bill.reaName);

                // Every document for every printer shares this one Hashtable. Only [ShopName] and
                // [footnote] change between printers, and they are written in place before each
                // print.
                foreach (NorralinPrinterSetting userprintmachine in printModel.alUserPrintMachine)
                {
                    hsParameter["[ShopName]"] = userprintmachine.title;
                    int copyNum = 0;

                    // For Eat and Pack bills the printer flags decide the count: customer and
                    // restaurant copies give 2, either one alone gives 1, and neither gives 0, so
                    // that printer prints nothing. A reprint always gives 1, even when both flags
                    // are off.
                    if (printModel.bill.billType == (int)EnumClass.BillType.Eat || printModel.bill.billType == (int)EnumClass.BillType.Pack)
                    {
                        if (userprintmachine.isPrintCustomer && userprintmachine.isPrintRest)
                        {
                            copyNum = 2;
                        }
                        else if ((userprintmachine.isPrintCustomer && !userprintmachine.isPrintRest) || (!userprintmachine.isPrintCustomer && userprintmachine.isPrintRest))
                        {
                            copyNum = 1;
                        }
                        else if (!userprintmachine.isPrintCustomer && !userprintmachine.isPrintRest)
                        {
                            copyNum = 0;
                        }
                        if (printModel.isReprint)
                        {
                            copyNum = 1;
                        }
                    }
                    else
                    {
                        // For other bill types, a first print gives 2 copies, or 1 for a
                        // delivery-ordered checkout sent out for delivery. A reprint gives 1, or 2
                        // for a delivery-ordered checkout picked up by the customer.
                        copyNum = 1;
                        if (!printModel.isReprint)
                        {
                            copyNum = 2;
                            if (printModel.billDelivery != null)
                            {
                                if (printModel.isDeliveryOrderedCheckOut && printModel.billDelivery.mealWay == (int)EnumClass.MealWay.send)
                                {
                                    copyNum = 1;
                                }
                            }
                        }
                        else
                        {
                            if (printModel.billDelivery != null)
                            {
                                if (printModel.isDeliveryOrderedCheckOut && printModel.billDelivery.mealWay == (int)EnumClass.MealWay.pickup)
                                {
                                    copyNum = 2;
                                }
                            }
                        }
                    }

                    //运营平台未结账的订单只打印一联
                    if ((printModel.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || printModel.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString()) && printModel.bill.billStatus != (int)EnumClass.BillStatus.checkOut)
                    {
                        // A platform bill that is not yet checked out gets exactly one copy,
                        // overriding every count chosen above.
                        copyNum = 1;
                    }
                    //打印联数
                    for (int j = 0; j < copyNum; j++)
                    {
                        // Each copy gets a new document. Per-copy fields such as
                        // isGiveTicketToGuest therefore start fresh.
                        MyPrintDocument printDocument = new MyPrintDocument();

                        printDocument.isGiveTicketToGuest = false;
                        printDocument.isReprint = printModel.isReprint;
                        printDocument.bill = printModel.bill;
                        printDocument.billDelivery = printModel.billDelivery;
                        printDocument.dishesList = printModel.billDishesList;
                        printDocument.billPayment = printModel.billPayment;
                        printDocument.bascInfo = printModel.bascInfo;

                        printDocument.isDeliveryOrderedCheckOut = printModel.isDeliveryOrderedCheckOut;
                        printDocument.printerSetting = userprintmachine;
                        printDocument.DefaultPageSettings.Landscape = false;
                        // StandardPrintController prints without showing the print-progress
                        // dialog.
                        printDocument.PrintController = new StandardPrintController();
                        hsParameter["[footnote]"] = userprintmachine.footnote;

                        printDocument.hsParameter = hsParameter;

                        // The guest copy is always copy 0. For Eat and Pack it needs the printer's
                        // customer flag; for other types it needs more than one copy, so a single
                        // copy is never the guest copy. PrintInfo uses this flag for the "顾客留存"
                        // ending and for phone masking.
                        if (printModel.bill.billType == (int)EnumClass.BillType.Eat || printModel.bill.billType == (int)EnumClass.BillType.Pack)
                        {
                            if (userprintmachine.isPrintCustomer && j == 0 && copyNum >= 1)
                            {
                                printDocument.isGiveTicketToGuest = true;
                            }
                            else
                            {
                                printDocument.isGiveTicketToGuest = false;
                            }
                        }
                        else
                        {
                            if (j == 0 && copyNum > 1)
                            {
                                printDocument.isGiveTicketToGuest = true;
                            }
                            else
                            {
                                printDocument.isGiveTicketToGuest = false;
                            }
                        }

                        // Driver printers use the Windows printer named sysName, the paper width
                        // from the default page size, and zero margins, with layout drawn in the
                        // PrintPage handler. Printers without a driver go to the port path
                        // instead.
                        if (userprintmachine.isDriver)
                        {
                            printDocument.PrinterSettings.PrinterName = userprintmachine.sysName;
                            printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                            printDocument.DefaultPageSettings.Margins.Left = 0;
                            printDocument.DefaultPageSettings.Margins.Top = 0;
                            printDocument.DefaultPageSettings.Margins.Right = 0;
                            printDocument.DefaultPageSettings.Margins.Bottom = 0;

                            printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintFrontDesk);
                            printDocument.Print();
                        }
                        else
                        {
                            NoDriverPrintFrontDesk(printDocument);
                        }
                        // Waits half a second after each copy before the next one is prepared.
                        Thread.Sleep(500);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The failure is only logged, so the caller, which already returned true, is never
                // told.
                Log.BugInfo("前台收银打印失败!", ex.ToString(), "");
            }
        }

        /// <summary>
        /// 无驱打印结账单
        /// </summary>
        /// <param name="printDocument">打印对象</param>
        private void NoDriverPrintFrontDesk(MyPrintDocument printDocument)
        {
            while (true)
            {
                if (!BeiYangOPOS.isStart)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            BeiYangOPOS.isStart = true;

            BeiYangOPOS opos = new BeiYangOPOS();
            try
            {
                // The port name defaults to noDrivePortName. A COM port also parses baudRate,
                // which becomes 0 if the text is not a number. A network port uses printerIp as
                // the port name and keeps the rate at 0.
                string portName = "";
                int bitRare = 0;
                portName = printDocument.printerSetting.noDrivePortName;
                if (printDocument.printerSetting.noDrivePortType == ((int)EnumClass.NoDrivePortType.comPort).ToString())
                {
                    int.TryParse(printDocument.printerSetting.baudRate, out bitRare);
                }
                else if (printDocument.printerSetting.noDrivePortType == ((int)EnumClass.NoDrivePortType.netPort).ToString())
                {
                    portName = printDocument.printerSetting.printerIp;
                }

                // Allows up to four attempts. Each failure closes the port and waits 300 ms. A
                // failure on the last attempt (nTry == 1) logs the port name and returns without
                // printing.
                int nTry = 4;
                while (nTry > 0)
                {
                    bool bRet = opos.OpenPort(portName, bitRare);
                    if (!bRet && nTry == 1)
                    {
                        BeiYangOPOS.isStart = false;
                        Log.BugInfo("结账小票打开端口：" + portName + " 失败!", "", "");
                        return;
                    }
                    else if (bRet)
                    {
                        break;
                    }
                    else
                    {
                        opos.ClosePrinterPort();
                        Thread.Sleep(300);
                        nTry--;
                    }
                }

                // The mode call's result is compared with POS_SUCCESS as strings. Any mismatch
                // returns without printing, and the finally block still closes the port.
                IntPtr iReturn = BeiYangOPOS.POS_SetMode(0);
                if (iReturn.ToString() != opos.POS_SUCCESS.ToString())
                {
                    BeiYangOPOS.isStart = false;
                    return;
                }
                // Resets spacing, clears state and resets the printer before any content is sent.
                BeiYangOPOS.POS_SetRightSpacing(0);
                BeiYangOPOS.POS_PL_Clear();
                BeiYangOPOS.POS_Reset();

                int topLocation = 0;
                // A null Graphics tells PrintInfo and PrintLine to send text to the port rather
                // than draw it.
                PrintInfo(opos, null, printDocument, ref topLocation);

                // Feeds three lines, waits 300 ms, then cuts the paper.
                BeiYangOPOS.POS_FeedLines(3);

                System.Threading.Thread.Sleep(300);
                BeiYangOPOS.POS_CutPaper(1, 10);
            }
            catch (Exception ex)
            {
                Log.BugInfo("打印失败!", ex.ToString(), "");
            }
            finally
            {
                // Runs on success, on exception and on both early returns, so the port is always
                // closed and the flag released.
                opos.ClosePrinterPort();
                BeiYangOPOS.isStart = false;
            }
        }

        /// <summary>
        /// 驱动程序打印结账单
        /// </summary>
        private void printDocument_PrintFrontDesk(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The sender is the MyPrintDocument that PrintFrontDeskMethod set up with the bill
            // data and the Hashtable.
            MyPrintDocument printDocument = (MyPrintDocument)sender;
            Graphics drawObject = e.Graphics;
            int topLocation = 0;

            // Starts from 0; PrintInfo returns the bottom of the drawn content through
            // topLocation.
            PrintInfo(null, drawObject, printDocument, ref topLocation);
            // Draws a single "." in 1-point Tahoma 15 units below the last content.
            PrintCommand.Instance().DrawStringWrap(drawObject, new System.Drawing.Font("Tahoma", 1, FontStyle.Regular), ".", new Rectangle(0, (topLocation + 15), 50, 50), StringAlignment.Near, false);

            // A slip is always exactly one page.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Shared by both print paths: one of beiYangOPOS or graphic is null, and PrintLine
        /// receives both. topLocation is reset to 0 and comes back as the position after the last
        /// printed line.
        /// </summary>
        private void PrintInfo(BeiYangOPOS beiYangOPOS, System.Drawing.Graphics graphic, MyPrintDocument printDocument, ref int topLocation)
        {
            DataTable dtPrint = new DataTable();                                           //取得需要打印的数据集合
            int paperWith = 0;             //设置打印纸张的宽度
            int textWidth = 0;             //设置打印内容的宽度
            bool isCustomPrint = false;
            // Custom layout applies only when ptId is set and templateSettingList has entries.
            if (!string.IsNullOrEmpty(printDocument.printerSetting.ptId))
            {
                if (printDocument.printerSetting.templateSettingList.Count > 0)
                {
                    isCustomPrint = true;
                }
            }
            bool isPrintImage = false;
            // The template chooses the layout table and the width: 280 for 80 mm and 187 for 58
            // mm. Any other template value leaves an empty table, so nothing is printed. Copy() is
            // used because rows are edited below (font_size, datetime_format) and the tables held
            // by Forms must stay unchanged.
            if (printDocument.printerSetting.template == ((int)EnumClass.PrintTemplate._80mm).ToString())
            {
                dtPrint = Forms.Instance().dtCheckOut_80.Copy();
                isPrintImage = true;
                paperWith = 280;
                textWidth = 280;
            }
            else if (printDocument.printerSetting.template == ((int)EnumClass.PrintTemplate._58mm).ToString())
            {
                dtPrint = Forms.Instance().dtCheckOut_58.Copy();
                paperWith = 187;
                textWidth = 187;
            }
            topLocation = 0;                                                     //设置打印内容从上往下的位置
            // These carry state across rows. dishNum is totalled by the [dishName] row and read by
            // a later [dishTotalNum] row, and isHasMemberMoney is set by the [payName] row and
            // read by a later [yocardBalance] row. The row order therefore matters.
            int dishNum = 0;
            bool isHasMemberMoney = false;
            foreach (DataRow drItem in dtPrint.Rows)
            {
                string textContent1 = string.Format("{0}", drItem["text1"]);
                string parameterName1 = string.Format("{0}", drItem["parameter_name1"]);
                // Device number and meal-way rows appear only on store bills.
                if (parameterName1 == "[deviceNo]" || parameterName1 == "[mealWay]")
                {
                    if (printDocument.bill.dataFrom != ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                    {
                        continue;
                    }
                }

                string printType = string.Format("{0}", drItem["print_type"]);
                string noDriveFontSize = string.Format("{0}", drItem["no_drive_font_size"]);
                uint spaceLine = 0;
                // When "lines" is missing or not a number, spaceLine stays 0.
                uint.TryParse(string.Format("{0}", drItem["lines"]), out spaceLine);      //设置文本指定行数后的换行数量

                string parameterName2 = string.Format("{0}", drItem["parameter_name2"]);
                string parameterName3 = string.Format("{0}", drItem["parameter_name3"]);
                // int.Parse throws when location_x1 is not a number. The exception ends the whole
                // slip and is caught by the caller's handler.
                int location1 = int.Parse(string.Format("{0}", drItem["location_x1"]));
                int columnCount = 0;
                int.TryParse(string.Format("{0}", drItem["column_count"]), out columnCount);

                StringAlignment printStringFormat = Forms.Instance().GetTextHorizontalAlignment(string.Format("{0}", drItem["horizontal_alignment"]));
                // With a custom template, a field listed in it prints only when its isDisplay is
                // "1", and uses the template's font sizes (driver and no-driver). Fields not listed
                // in the template print as the default layout sets them.
                if (isCustomPrint)
                {
                    if (printDocument.printerSetting.templateSettingList.ContainsKey(parameterName1))
                    {
                        NorralinPrintTemplateSetting ptSetting = (NorralinPrintTemplateSetting)printDocument.printerSetting.templateSettingList[parameterName1];
                        if ((ptSetting.isDisplay ?? "") != "1")
                        {
                            continue;
                        }
                        // This edit only touches the copied table, and it feeds the GetTextFont
                        // call below.
                        drItem["font_size"] = ptSetting.driveFontSize;
                        noDriveFontSize = ptSetting.noDriveFontSize.ToString();
                    }
                }
                Font textFont = Forms.Instance().GetTextFont(string.Format("{0},{1},{2}", drItem["font_family"], drItem["font_size"], drItem["font_style"]));      //设置打印内容的字体信息
                // A row with no parameters and no print type is static text: text1 is printed
                // as-is across the full text width.
                if (string.IsNullOrEmpty(parameterName1) && string.IsNullOrEmpty(parameterName2) && string.IsNullOrEmpty(parameterName3) && string.IsNullOrEmpty(printType))
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, textContent1, new Rectangle(location1, topLocation, textWidth, 1000), printStringFormat, false, 1, 0, spaceLine, true, noDriveFontSize);
                }
                else
                {
                    // When column_count is missing or 0, the row is treated as one column.
                    if (columnCount == 0)
                    {
                        columnCount = 1;
                    }
                    int location2 = int.Parse(string.Format("{0}", drItem["location_x2"]));
                    int location3 = int.Parse(string.Format("{0}", drItem["location_x3"]));
                    // Column widths run from each x position to the next, or to the paper edge.
                    // For example, on 80 mm paper with x1=0, x2=150 and x3=210, the widths are
                    // 150, 60 and 70. With x2=150 and x3=0, column two gets 280-150=130 and column
                    // three gets 0.
                    int textWidth1 = paperWith - location1;
                    int textWidth2 = 0;
                    int textWidth3 = 0;

                    if (location2 > 0)
                    {
                        textWidth1 = location2 - location1;
                    }
                    if (location2 > 0 && location3 > 0)
                    {
                        textWidth2 = location3 - location2;
                    }
                    else if (location2 > 0 && location3 == 0)
                    {
                        textWidth2 = paperWith - location2;
                    }
                    if (location3 > 0)
                    {
                        textWidth3 = paperWith - location3;
                    }

                    string printContext1 = "";                                  //设置打印内容
                    // Placeholders missing from the Hashtable print as an empty string.
                    if (!string.IsNullOrEmpty(parameterName1) && printDocument.hsParameter.ContainsKey(parameterName1))
                    {
                        printContext1 = string.Format("{0}", printDocument.hsParameter[parameterName1]);
                    }
                    string printContext2 = "";
                    if (!string.IsNullOrEmpty(parameterName2) && printDocument.hsParameter.ContainsKey(parameterName2))
                    {
                        printContext2 = string.Format("{0}", printDocument.hsParameter[parameterName2]);
                    }
                    string printContext3 = "";
                    if (!string.IsNullOrEmpty(parameterName3) && printDocument.hsParameter.ContainsKey(parameterName3))
                    {
                        printContext3 = string.Format("{0}", printDocument.hsParameter[parameterName3]);
                    }

                    if (columnCount == 1)                    //如果只有一列
                    {
                        //备注为空或运营平台订单，不打印
                        if (parameterName1 == "[remarkNameArray]")
                        {
                            // Remark rows are skipped when the remark is empty and always skipped
                            // for platform bills.
                            if (string.IsNullOrEmpty(printContext1) || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString())
                            {
                                continue;
                            }
                        }

                        //叫号、牌号、桌号、取票号
                        if (parameterName1 == "[number]")
                        {
                            // The checks run in order and each non-empty field overrides the
                            // previous one: callNo, then number, then, for non-store bills only,
                            // tableNo, takeTicketNo and finally meiTuanNo, which is shown without
                            // a label. A non-store bill with none of these skips the row.
                            if (!string.IsNullOrEmpty(printDocument.bill.callNo))
                            {
                                printContext1 = printDocument.bill.callNo;
                                textContent1 = "叫号：";
                            }
                            if (!string.IsNullOrEmpty(printDocument.bill.number))
                            {
                                printContext1 = printDocument.bill.number;
                                textContent1 = "牌号：";
                            }
                            if (printDocument.bill.dataFrom != ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                            {
                                if (!string.IsNullOrEmpty(printDocument.bill.tableNo))
                                {
                                    printContext1 = printDocument.bill.tableNo;
                                    textContent1 = "桌号：";
                                }
                                if (!string.IsNullOrEmpty(printDocument.bill.takeTicketNo))
                                {
                                    printContext1 = printDocument.bill.takeTicketNo;
                                    textContent1 = "取票号：";
                                }
                                if (!string.IsNullOrEmpty(printDocument.bill.meiTuanNo))
                                {
                                    printContext1 = printDocument.bill.meiTuanNo;
                                    textContent1 = "";
                                }
                                if (string.IsNullOrEmpty(printContext1))
                                {
                                    continue;
                                }
                            }
                        }

                        //金额为0，不打印
                        List<string> noPrintColumn = new List<string>();
                        // The skip works only because zero formats as exactly "0" under "0.##". A
                        // value such as 0.001 also rounds to "0" and is hidden.
                        noPrintColumn.Add("[realCouponMoney]");
                        noPrintColumn.Add("[discountCost]");
                        noPrintColumn.Add("[molingModeCost]");
                        noPrintColumn.Add("[packageCost]");
                        noPrintColumn.Add("[deliverCost]");
                        noPrintColumn.Add("[realIntegralMoney]");
                        noPrintColumn.Add("[realCost]");
                        noPrintColumn.Add("[oddChange]");
                        noPrintColumn.Add("[memberPriceDiscountMoney]");
                        noPrintColumn.Add("[memberDiscountMoney]");
                        if (noPrintColumn.Contains(parameterName1) && printContext1 == "0")
                        {
                            continue;
                        }

                        if (parameterName1 == "[ShopName]")
                        {
                            // The header image is drawn only on the driver path, only when the
                            // file exists, and never on return orders. An image wider than the
                            // paper is scaled to the paper width; for example, 400x200 on a
                            // 280-wide page is drawn 280x140. Narrower images are centred. The row
                            // then advances by the image height plus 15.
                            if (File.Exists(printDocument.printerSetting.headerImageUrl) && printDocument.bill.billStatus != ((int)EnumClass.BillStatus.retrunOrder))
                            {
                                if (beiYangOPOS == null)
                                {
                                    Image img = Image.FromFile(printDocument.printerSetting.headerImageUrl);         //定义获取到的图片
                                    int imgHeight = img.Height;
                                    if (img.Width > printDocument.DefaultPageSettings.PaperSize.Width)
                                    {
                                        int printWith = printDocument.DefaultPageSettings.PaperSize.Width;
                                        imgHeight = img.Height * printWith / img.Width;
                                        graphic.DrawImage(img, 0, topLocation, printWith, imgHeight);
                                    }
                                    else
                                    {
                                        graphic.DrawImage(img, (textWidth - img.Width) / 2, topLocation, img.Width, imgHeight);
                                    }
                                    topLocation += imgHeight + 15;
                                }
                            }
                            // An empty shop title skips the text line, but any header image above
                            // has already been drawn.
                            if (string.IsNullOrEmpty(printContext1))
                            {
                                continue;
                            }
                        }


                        if (parameterName1 == "[payTime]")
                        {
                            // Ordered bills and platform return orders label the time "操作时间"
                            // (operation time) instead of the row's own text.
                            if (printDocument.bill.billStatus == ((int)EnumClass.BillStatus.ordered) || ((printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString()) && printDocument.bill.billStatus == ((int)EnumClass.BillStatus.retrunOrder)))
                            {
                                textContent1 = "操作时间";
                            }
                        }

                        if (parameterName1 == "[mbMobile]")
                        {
                            // The unmasked number replaces the masked one only when
                            // isAllDisplayTel is "1" and the copy is not the guest copy or is a
                            // reprint.
                            if ((!printDocument.isGiveTicketToGuest || printDocument.isReprint) && (printDocument.bascInfo.isAllDisplayTel ?? "") == "1")
                            {
                                printContext1 = printDocument.bill.mbMobile;
                            }
                        }

                        if (printType == "[Delivery]")
                        {
                            // Delivery rows never print for Eat or Pack, matching the delivery
                            // keys that were never added for them.
                            if (printDocument.bill.billType == (int)EnumClass.BillType.Eat || printDocument.bill.billType == (int)EnumClass.BillType.Pack)
                            {
                                continue;
                            }

                            if (parameterName1 == "[deliveryRemark]" && string.IsNullOrEmpty(printContext1))
                            {
                                continue;
                            }
                            // For Since bills only the time row is kept, relabelled "自提时间："
                            // (self-pickup time) with one line of spacing; every other delivery
                            // row is dropped.
                            if (printDocument.bill.billType == (int)EnumClass.BillType.Since)
                            {
                                if (parameterName1 == "[deliveryTime]")
                                {
                                    textContent1 = "自提时间：";
                                    spaceLine = 1;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            if (parameterName1 == "[mealWay]")
                            {
                                if (printDocument.bill.dataFrom != ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                                {
                                    continue;
                                }
                            }
                            if (parameterName1 == "[deliveryTime]" || parameterName1 == "[deliveryAddress]")
                            {
                                // For pickup orders, "送" in the label is replaced with "取",
                                // turning a delivery label into a pickup label.
                                if (printDocument.billDelivery.mealWay == (int)EnumClass.MealWay.pickup)
                                {
                                    textContent1 = textContent1.Replace("送", "取");
                                }
                            }
                            if (parameterName1 == "[deliveryAddress]" && printDocument.billDelivery.mealWay == (int)EnumClass.MealWay.pickup && printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                            {
                                continue;
                            }
                            if (parameterName1 == "[cptName]")
                            {
                                if (!(printDocument.bill.billStatus == ((int)EnumClass.BillStatus.ordered) || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString()))
                                {
                                    continue;
                                }
                            }
                            // Clearing the date format makes the Convert.ToDateTime step below
                            // skip non-store delivery times and text containing "立即送达" (deliver at
                            // once).
                            if (parameterName1 == "[deliveryTime]" && (printDocument.bill.dataFrom != ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString() || printContext1.IndexOf("立即送达") > -1))
                            {
                                drItem["datetime_format"] = "";
                            }
                        }
                        // Payment rows are hidden for unpaid ordered bills and for all platform
                        // bills.
                        if ((printDocument.bill.billStatus == ((int)EnumClass.BillStatus.ordered) || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString()) && printType == "[PayMent]")
                        {
                            continue;
                        }

                        //设置免单后支付方式不再显示
                        if (printDocument.bill.isFreeBill && (printType == "[PayMent]" || printType == "[Member]" || printType == "[ReturnBill]"))
                        {
                            continue;
                        }

                        if (parameterName1 == "[billFree]" && !printDocument.bill.isFreeBill)
                        {
                            continue;
                        }

                        if (parameterName1 == "[payName]" && printDocument.billPayment != null)
                        {
                            // For checked-out or returned bills, this row prints one "name：amount"
                            // line per non-coupon payment and merges all coupons into a single
                            // "代金券" (voucher) line. For example, cash 50 plus coupons 10 and 5
                            // prints the cash line and then "代金券：15". The row's own text is not
                            // printed, and a null payment list falls through to the normal row
                            // below.
                            if (printDocument.bill.billStatus == ((int)EnumClass.BillStatus.checkOut) || printDocument.bill.billStatus == ((int)EnumClass.BillStatus.retrunOrder))
                            {
                                decimal couponMoney = 0;
                                foreach (NorralinBillPayment billPaymentItem in printDocument.billPayment)
                                {
                                    // Remembers a YOCARD payment so that the later [yocardBalance]
                                    // row is shown.
                                    if (billPaymentItem.paymentType == ((int)EnumClass.PaymentType.YOCARD).ToString())
                                    {
                                        isHasMemberMoney = true;
                                    }
                                    if (billPaymentItem.paymentType != ((int)EnumClass.PaymentType.COUPON).ToString())
                                    {
                                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, billPaymentItem.cptName + "：" + billPaymentItem.money.ToString("0.##"), new Rectangle(location1, topLocation, textWidth, 1000), printStringFormat, false, 1, 0, spaceLine, true, noDriveFontSize);
                                    }
                                    else
                                    {
                                        couponMoney += billPaymentItem.money;
                                    }
                                }
                                if (couponMoney > 0)
                                {
                                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, "代金券：" + couponMoney.ToString("0.##"), new Rectangle(location1, topLocation, textWidth, 1000), printStringFormat, false, 1, 0, spaceLine, true, noDriveFontSize);
                                }
                            }
                        }
                        else
                        {
                            //会员卡交易号
                            if (string.IsNullOrEmpty(printDocument.bill.memberTradeNo) && printType == "[Member]")
                            {
                                continue;
                            }

                            if (!string.IsNullOrEmpty(printDocument.bill.mbId) && printType == "[Member]")
                            {
                                if (parameterName1 == "[ccNo]" || parameterName1 == "[ccCurrentBalance]")
                                {
                                    continue;
                                }
                            }
                            if (!string.IsNullOrEmpty(printDocument.bill.ccId) && printType == "[Member]")
                            {
                                if (parameterName1 == "[mbMobile]" || parameterName1 == "[yocardBalance]" || parameterName1 == "[currentBalance]" || parameterName1 == "[currentIntegral]" || string.IsNullOrEmpty(printDocument.bill.ccNo))
                                {
                                    continue;
                                }
                            }
                            if (printType == "[Member]" && parameterName1 == "[yocardBalance]")
                            {
                                // The balance prints only when an earlier [payName] row saw a
                                // YOCARD payment; otherwise the flag is still false and the row is
                                // skipped.
                                if (!isHasMemberMoney)
                                {
                                    continue;
                                }
                                printContext1 = printDocument.bill.yocardBalance.ToString("0.##");                    //会员卡余额
                            }

                            // Return rows print only on return orders. The footnote row prints
                            // only when the printer has a footnote.
                            if (printDocument.bill.billStatus != ((int)EnumClass.BillStatus.retrunOrder) && printType == "[ReturnBill]")
                            {
                                continue;
                            }

                            if (string.IsNullOrEmpty(printDocument.printerSetting.footnote) && printType == "[footnote]")
                            {
                                continue;
                            }

                            if (printType == "[end]")
                            {
                                // Only a first-print guest copy relabels the ending "顾客留存"
                                // (customer copy) and, on the driver path, draws the footer image.
                                // The image is scaled or centred like the header, but uses
                                // nearest-neighbour interpolation with a half-pixel offset.
                                if (!printDocument.isReprint && printDocument.isGiveTicketToGuest)
                                {
                                    textContent1 = "顾客留存";   
                                    if (File.Exists(printDocument.printerSetting.footImageUrl) && printDocument.bill.billStatus != ((int)EnumClass.BillStatus.retrunOrder))
                                    {
                                        if (beiYangOPOS == null)
                                        {
                                            Image img = Image.FromFile(printDocument.printerSetting.footImageUrl);         //定义获取到的图片
                                            int imgHeight = img.Height;
                                            graphic.InterpolationMode = InterpolationMode.NearestNeighbor;
                                            graphic.PixelOffsetMode = PixelOffsetMode.Half;
                                            if (img.Width > printDocument.DefaultPageSettings.PaperSize.Width)
                                            {
                                                int printWith = printDocument.DefaultPageSettings.PaperSize.Width;
                                                imgHeight = img.Height * printWith / img.Width;
                                                graphic.DrawImage(img, 0, topLocation, printWith, imgHeight);
                                            }
                                            else
                                            {
                                                graphic.DrawImage(img, (textWidth - img.Width) / 2, topLocation, img.Width, imgHeight);
                                            }
                                            topLocation += imgHeight + 15;
                                        }
                                    }
                                }
                            }

                            string dateFormat = string.Format("{0}", drItem["datetime_format"]);
                            if (!string.IsNullOrEmpty(printContext1) && !string.IsNullOrEmpty(dateFormat))
                            {
                                // Convert.ToDateTime throws when the value is not a date. The
                                // exception ends the slip and is logged by the caller.
                                printContext1 = Convert.ToDateTime(printContext1).ToString(dateFormat);
                            }

                            if (parameterName1 == "[payableCost]")
                            {
                                // The payable amount of an unpaid ordered bill gets "(未结账)".
                                // Platform bills label it "支付金额：" (amount paid).
                                if (printDocument.bill.billStatus == ((int)EnumClass.BillStatus.ordered))
                                {
                                    printContext1 += "(未结账)";
                                }
                                if (printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.MEITUAN_SYSTEM).ToString() || printDocument.bill.dataFrom == ((int)EnumClass.DataFrom.ELEME_SYSTEM).ToString())
                                {
                                    textContent1 = "支付金额：";
                                }
                            }

                            // Prints the label and value across the full text width and moves
                            // topLocation down.
                            topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, textContent1 + printContext1, new Rectangle(location1, topLocation, textWidth, 1000), printStringFormat, false, 1, 0, spaceLine, true, noDriveFontSize);
                        }
                    }
                    else if (parameterName1 == "[dishName]")                   //菜品
                    {
                        // Each dish prints its own lines, and the same pass totals the dish count
                        // for a later [dishTotalNum] row.
                        foreach (NorralinBillDishes dishesItem in printDocument.dishesList)
                        {
                            //退菜不统计
                            if (dishesItem.dishSatus != (int)EnumClass.DishSatus.returnDish)
                            {
                                // Returned dishes are not counted. A weighed dish counts as 1, and
                                // set-dish components are not counted. Any other dish adds its
                                // unitNum rounded to a whole number by "F0", so a quantity of 2
                                // adds 2.
                                if (dishesItem.isWeigh)
                                {
                                    dishNum++;
                                }
                                else
                                {
                                    if (dishesItem.dishSetDiv != (int)EnumClass.DishSetDivEnum.SETDISH)
                                    {
                                        dishNum += int.Parse(dishesItem.unitNum.ToString("F0"));
                                    }
                                }
                            }

                            string dishSale = dishesItem.baseUnitPrice.ToString("0.##");
                            // Gift dishes print a price of "0".
                            if (dishesItem.dishSatus == (int)EnumClass.DishSatus.giveDish)
                            {
                                dishSale = "0";
                            }
                            string dishName = dishesItem.dishName.Trim();
                            // Set-dish components print as an indented single-column "   - name"
                            // line without quantity or price. Other dishes print name, quantity
                            // and price in columns, with a "※" prefix for day-special discounts.
                            if(dishesItem.dishSetDiv == (int)EnumClass.DishSetDivEnum.SETDISH)
                            {
                                dishName = "   - " + dishName;
                                topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, dishName, new Rectangle(location1, topLocation, textWidth, 1000), printStringFormat, false, 1, 0, spaceLine, true, noDriveFontSize);
                            }
                            else
                            {
                                string discountFlag = "";
                                if(dishesItem.discountType == (int)EnumClass.DishDiscountType.marketingActivityDaySpecial)
                                {
                                    discountFlag = "※";
                                }
                                PrintMoreColumn(beiYangOPOS, graphic, columnCount, drItem, textFont, discountFlag + dishName, dishesItem.unitNum.ToString("0.###"), dishSale, location1, location2, location3, textWidth1, textWidth2, textWidth3, printStringFormat, textWidth, ref topLocation, spaceLine, noDriveFontSize);
                            }
                            if(dishesItem.isHasRemarkDish == "1")
                            {
                                // Remark dishes print in columns under their dish, indented 2
                                // spaces, or 5 under a set-dish component.
                                foreach(NorralinBillDishes remarkDish in dishesItem.remarkDishList)
                                {
                                    string space = "  ";
                                    if (dishesItem.dishSetDiv == (int)EnumClass.DishSetDivEnum.SETDISH)
                                    {
                                        space = "     ";
                                    }
                                    PrintMoreColumn(beiYangOPOS, graphic, columnCount, drItem, textFont, space + remarkDish.dishName, remarkDish.unitNum.ToString("0.###"), remarkDish.baseUnitPrice.ToString("0.##"), location1, location2, location3, textWidth1, textWidth2, textWidth3, printStringFormat, textWidth, ref topLocation, spaceLine, noDriveFontSize);
                                }
                            }
                            // The dish's remark text prints on its own line, indented the same
                            // way.
                            if (!string.IsNullOrEmpty(dishesItem.rdcNameArray))
                            {
                                string space = "  ";
                                if (dishesItem.dishSetDiv == (int)EnumClass.DishSetDivEnum.SETDISH)
                                {
                                    space = "     ";
                                }
                                topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, space + dishesItem.rdcNameArray , new Rectangle(location1, topLocation, textWidth, 1000), printStringFormat, false, 1, 0, spaceLine, true, noDriveFontSize);
                            }
                        }
                    }
                    else                                             //如果有多列打印
                    {
                        if (parameterName2 == "[dishTotalNum]")
                        {
                            // Uses the count from a [dishName] row earlier in the table; if no
                            // such row came first, the total prints as 0.
                            printContext2 = dishNum.ToString();
                        }
                        PrintMoreColumn(beiYangOPOS, graphic, columnCount, drItem, textFont, printContext1, printContext2, printContext3, location1, location2, location3, textWidth1, textWidth2, textWidth3, printStringFormat, textWidth, ref topLocation, spaceLine, noDriveFontSize);
                    }
                }

            }
        }

        //打印多列
        private void PrintMoreColumn(BeiYangOPOS beiYangOPOS, System.Drawing.Graphics graphic, int column_count, DataRow drItem, Font textFont, string textContext1, string textContext2, string textContext3, int location_x1, int location_x2, int location_x3, int textWidth1, int textWidth2, int textWidth3, StringAlignment strAlign, int paperWith, ref int topLocation, uint nlines, string noDriveFontSize)
        {
            string textHead1 = string.Format("{0}", drItem["text1"]);
            string textHead2 = string.Format("{0}", drItem["text2"]);
            string textHead3 = string.Format("{0}", drItem["text3"]);
            if (beiYangOPOS == null)
            {
                int topLocation1 = 0;
                int topLocation2 = 0;
                int topLocation3 = 0;
                topLocation1 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, textHead1 + textContext1, new Rectangle(location_x1, topLocation, textWidth1, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                if (column_count >= 2)
                {
                    topLocation2 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, textHead2 + textContext2, new Rectangle(location_x2, topLocation, textWidth2, 1000), strAlign, false, 2, 0, nlines, true, noDriveFontSize);
                }
                if (column_count == 3)
                {
                    if (string.Format("{0}", drItem["parameter_name1"]) == "[dishName]")
                    {
                        // In dish rows the third column, the price, is right-aligned. This changes
                        // only the local copy of the alignment.
                        strAlign = StringAlignment.Far;                                 //将菜品金额右对齐
                    }
                    topLocation3 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, textHead3 + textContext3, new Rectangle(location_x3, topLocation, textWidth3, 1000), strAlign, false, 3, 0, nlines, true, noDriveFontSize);
                }
                int maxLocation = topLocation1;
                if (maxLocation < topLocation2)
                {
                    maxLocation = topLocation2;
                }
                if (maxLocation < topLocation3)
                {
                    maxLocation = topLocation3;
                }
                topLocation = maxLocation;
            }
            else
            {
                // On the port path, each column's text and its doubled most_char value go to
                // Get88Str, with an extra argument of 2 for the third column of dish rows.
                // GetRowData merges the three results into strings, and each string is printed
                // across the full paper width starting at location_x1.
                int textNum1 = 0;
                int textNum2 = 0;
                int textNum3 = 0;
                // When a most_char value is missing or not a number, it stays 0.
                int.TryParse(string.Format("{0}", drItem["most_char1"]), out textNum1);
                int.TryParse(string.Format("{0}", drItem["most_char2"]), out textNum2);
                int.TryParse(string.Format("{0}", drItem["most_char3"]), out textNum3);
                ArrayList alTemp1 = PrintCommand.Get88Str(textHead1 + textContext1, textNum1 * 2, 0);
                int dishIndex = 0;
                if (string.Format("{0}", drItem["parameter_name1"]) == "[dishName]")
                {
                    dishIndex = 2;
                }
                ArrayList alTemp2 = PrintCommand.Get88Str(textHead2 + textContext2, textNum2 * 2, 0);
                ArrayList alTemp3 = PrintCommand.Get88Str(textHead3 + textContext3, textNum3 * 2, dishIndex);
                ArrayList al = PrintCommand.GetRowData(alTemp1, alTemp2, alTemp3, textNum1 * 2, textNum2 * 2, textNum3 * 2);
                foreach (string printStr in al)
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, printStr, new Rectangle(location_x1, topLocation, paperWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                }
            }
        }
    }
}
