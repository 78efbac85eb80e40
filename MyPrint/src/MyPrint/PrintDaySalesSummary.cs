/*
 * Prints a daily sales summary by product category on every usable front-desk printer. PrintTicket
 * checks the printers through Forms.isHasPrintmachine, gathers the shop, device, user and time
 * values into a hashtable, and passes them with the sales list to a background thread inside a
 * PrintFrontDeskModel. The thread prints on each printer in turn: driver printers go through a
 * PrintDocument page event, and driverless ones go through a BeiYangOPOS port and take turns via
 * the static BeiYangOPOS.isStart flag. Both paths run PrintInfo, which walks the rows of
 * Forms.dtDaySalesSummary_80 or _58, loaded earlier by Forms.Init, and hands multi-column rows to
 * PrintMoreColumn.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Threading;
using System.Drawing.Printing;
using MyModel;
using MyCommon;

namespace MyPrint
{
    public class PrintDaySalesSummary
    {
        /// <summary>
        /// Created on the first Instance call and then shared; the instance has no fields of its
        /// own, since the per-ticket data travels in the thread argument.
        /// </summary>
        public static PrintDaySalesSummary myPrintDaySalesSummary = null;

        public static PrintDaySalesSummary Instance()
        {
            if (myPrintDaySalesSummary == null)
            {
                myPrintDaySalesSummary = new PrintDaySalesSummary();
            }
            return myPrintDaySalesSummary;
        }

        /// <summary>
        /// Refers only to the most recent print thread; each PrintTicket call replaces it without
        /// waiting for an earlier thread.
        /// </summary>
        private static Thread thFrontDeskTicket = null;

        /// <summary>
        /// 打印产品分类区域统计
        /// </summary>
        /// <param name="bascInfo"></param>
        /// <param name="frontDeskPrintList"></param>
        /// <param name="productSalesList"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public bool PrintTicket(BasicInfo bascInfo, List<NorralinPrinterSetting> frontDeskPrintList, List<ProductSales> productSalesList, ref string errorInfo)
        {
            // Returns false with errorInfo set, before any thread starts, when no printer is
            // usable; after that, true only means printing was started, and later failures are
            // only logged.
            ArrayList alUserPrintMachine = new ArrayList();
            if (!Forms.Instance().isHasPrintmachine(ref alUserPrintMachine, frontDeskPrintList, ref errorInfo))
            {
                return false;
            }
            // The keys match the parameter_name columns of the template, so a template field such
            // as [ShopName] is filled from this table; a name not present here prints as empty.
            Hashtable hsParameter = new Hashtable();
            hsParameter.Add("[ShopName]", bascInfo.restName);
            hsParameter.Add("[DeviceNo]", bascInfo.deviceNo);
            hsParameter.Add("[UserName]", bascInfo.name);
            hsParameter.Add("[CreateTime]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintFrontDeskModel printFrontDeskModel = new PrintFrontDeskModel();
            printFrontDeskModel.alUserPrintMachine = alUserPrintMachine;
            printFrontDeskModel.productSalesList = productSalesList;
            // The basic info goes through CloneObject.Clone, while the sales list is the caller's
            // own list object.
            printFrontDeskModel.bascInfo = CloneObject.Clone(bascInfo) as BasicInfo;
            printFrontDeskModel.hsParameter = hsParameter;
            thFrontDeskTicket = new Thread(new ParameterizedThreadStart(PrintMemberDeskMethod));
            // A background thread does not keep the process alive, so printing still in progress
            // can be cut off when the application exits.
            thFrontDeskTicket.IsBackground = true;
            thFrontDeskTicket.Start(printFrontDeskModel);
            return true;
        }
        private void PrintMemberDeskMethod(object printParm)
        {
            try
            {
                PrintFrontDeskModel printFrontDeskModel = (PrintFrontDeskModel)printParm;
                // An exception anywhere in the loop is caught outside it, so the remaining
                // printers are skipped and the error is only logged.
                foreach (NorralinPrinterSetting printerSetting in printFrontDeskModel.alUserPrintMachine)//获取该区域内打印机信息集合
                {
                    MyPrintDocument printDocument = new MyPrintDocument();
                    printDocument.hsParameter = printFrontDeskModel.hsParameter;
                    printDocument.printerSetting = printerSetting;
                    printDocument.DefaultPageSettings.Landscape = false;

                    printDocument.productSalesList = printFrontDeskModel.productSalesList;

                    printDocument.PrintController = new StandardPrintController();//设置打印时不出现打印进度提示框  
                    // Driver printers use the default page's paper width for both paperWith and
                    // printWith, with all margins at zero, and then print through the PrintPage
                    // handler below.
                    if (printerSetting.isDriver)
                    {
                        printDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                        printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                        printDocument.printWith = printDocument.DefaultPageSettings.PaperSize.Width;
                        printDocument.DefaultPageSettings.Margins.Left = 0;
                        printDocument.DefaultPageSettings.Margins.Top = 0;
                        printDocument.DefaultPageSettings.Margins.Right = 0;
                        printDocument.DefaultPageSettings.Margins.Bottom = 0;
                        printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintFrontDesk);
                        printDocument.Print();
                    }
                    else
                    {
                        // Driverless printers are written to synchronously on this thread.
                        NoDriverPrintFrontDesk(printDocument);
                    }
                    // Pauses 100 ms before moving on to the next printer.
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("今日产品分类销量统计打印失败!", ex.ToString(), "");
            }
        }

        void printDocument_PrintFrontDesk(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The sender is the MyPrintDocument built in PrintMemberDeskMethod, which carries the
            // printer setting, the parameters and the sales list.
            MyPrintDocument printDocument = (MyPrintDocument)sender;
            System.Drawing.Graphics graphic = e.Graphics;
            int intTopLocation = 0;
            // Passing null for the BeiYangOPOS selects the Graphics path of PrintLine, so
            // intTopLocation comes back as the Y below the last printed row.
            PrintInfo(null, graphic, printDocument, ref intTopLocation);

            // Draws a one-point "." 15 units below the last row, so the drawn content extends past
            // the final text line.
            PrintCommand.Instance().DrawStringWrap(graphic, new System.Drawing.Font("Tahoma", 1, System.Drawing.FontStyle.Regular), ".", new System.Drawing.Rectangle(0, intTopLocation + 15, 50, 50), System.Drawing.StringAlignment.Near, false);
            // The whole summary is laid out on a single page.
            e.HasMorePages = false;
        }

        private void NoDriverPrintFrontDesk(MyPrintDocument printDocument)
        {
            // isStart is a process-wide busy flag: this loop polls every 100 ms until no other
            // driverless job holds it, then claims it, and every exit path below clears it again.
            while (BeiYangOPOS.isStart)
            {
                Thread.Sleep(100);
            }
            BeiYangOPOS.isStart = true;

            BeiYangOPOS beiYangOPOS = new BeiYangOPOS();
            try
            {
                #region 没有驱动打印
                string printerAddress = "";
                int baudeRate = 0;
                // The port name is the default address: type "1" keeps it and reads a baud rate (0
                // if unparsable), and type "2" replaces it with printerIp.
                printerAddress = printDocument.printerSetting.noDrivePortName;

                if (printDocument.printerSetting.noDrivePortType == 1.ToString())//串口
                {
                    int.TryParse(printDocument.printerSetting.baudRate, out baudeRate);
                }
                else if (printDocument.printerSetting.noDrivePortType == 2.ToString())//网口
                {
                    printerAddress = printDocument.printerSetting.printerIp;
                }

                // Allows up to four open attempts, closing the port and waiting 300 ms between
                // them. Failures on attempts 1 to 3 followed by success on attempt 4 still print,
                // while a fourth failure logs and returns.
                int intTryOpenCOMCount = 4;//尝试打开串口次数

                while (intTryOpenCOMCount > 0)
                {
                    bool blIsOpen = beiYangOPOS.OpenPort(printerAddress, baudeRate);
                    if (!blIsOpen && intTryOpenCOMCount == 1)
                    {
                        BeiYangOPOS.isStart = false;
                        Log.BugInfo("产品分类小票打开端口：" + printerAddress + " 失败!", "", "");
                        return;
                    }
                    else if (blIsOpen)
                    {
                        break;
                    }
                    beiYangOPOS.ClosePrinterPort();
                    Thread.Sleep(300);
                    intTryOpenCOMCount--;
                }
                // The result of POS_SetMode is compared with POS_SUCCESS through their string
                // forms; any other value stops the job without printing, though the finally block
                // still closes the port.
                IntPtr ip = BeiYangOPOS.POS_SetMode(0);
                if (ip.ToString() != beiYangOPOS.POS_SUCCESS.ToString())
                {
                    BeiYangOPOS.isStart = false;
                    return;
                }
                // Right spacing, the buffer and the printer state are set before PrintInfo writes,
                // so the content starts from a reset printer.
                BeiYangOPOS.POS_SetRightSpacing(0);
                BeiYangOPOS.POS_PL_Clear();               //清除打印缓冲区
                BeiYangOPOS.POS_Reset();                 //初始化打印机
                int intTopLocation = 0;
                PrintInfo(beiYangOPOS, null, printDocument, ref intTopLocation);

                // Three lines are fed before the cut.
                BeiYangOPOS.POS_FeedLines(3);
                BeiYangOPOS.POS_CutPaper(1, 10);
                #endregion
            }
            catch (Exception ex)
            {
                Log.BugInfo("打印失败!", ex.ToString(), "");
            }
            finally
            {
                // The port is closed and the busy flag released even after an exception, so the
                // next driverless job is not left waiting.
                beiYangOPOS.ClosePrinterPort();
                BeiYangOPOS.isStart = false;
            }
        }
        private void PrintInfo(BeiYangOPOS beiYangOPOS, System.Drawing.Graphics graphic, MyPrintDocument printDocument, ref int topLocation)
        {
            DataTable dtTemplate = new DataTable();
            int printWithLocationX2 = 0;
            int printWithLocationX3 = 0;//TXT容器位置
            // The template and the usable width follow the printer's paper: 271 for 80 mm and 185
            // for 58 mm. Any other template value leaves an empty table, so nothing is printed and
            // topLocation ends at 0.
            if (printDocument.printerSetting.template == ((int)EnumClass.PrintTemplate._80mm).ToString())
            {
                dtTemplate = Forms.Instance().dtDaySalesSummary_80;
                printWithLocationX2 = 271;
                printWithLocationX3 = 271;//TXT容器位置
            }
            else if (printDocument.printerSetting.template == ((int)EnumClass.PrintTemplate._58mm).ToString())
            {
                dtTemplate = Forms.Instance().dtDaySalesSummary_58;
                printWithLocationX2 = 185;
                printWithLocationX3 = 185;//TXT容器位置
            }

            topLocation = 0;

            // Running sum of SalesNum from the [category_name] row, read later by the [total_num]
            // row; the total row must therefore follow the category row in the template, or it
            // prints 0.
            decimal intTotalNum = 0;
            foreach (DataRow dr in dtTemplate.Rows)
            {
                string strText1 = dr["text1"] + "";//文本1
                string strPName1 = dr["parameter_name1"] + "";//字段名称1
                string strNoDriveFontSize = dr["no_drive_font_size"] + "";//无驱打印机文本大小
                uint intLines = 0;
                uint.TryParse(dr["lines"] + "", out intLines);//文本与字段占几行 
                // location_x1, location_x2 and location_x3 go through int.Parse, so a missing or
                // non-numeric value throws and ends the whole print, and the caller logs the
                // error.
                int printLocationX1 = int.Parse(dr["location_x1"] + "");//字段起始位置
                System.Drawing.StringAlignment textalign = Forms.Instance().GetTextHorizontalAlignment(dr["horizontal_alignment"] + "");//对齐方式
                // Only three parts are joined here, so GetTextFont applies the template font only
                // when font_style itself holds the four comma-separated style flags; otherwise the
                // default 9pt font is used.
                System.Drawing.Font textFont = Forms.Instance().GetTextFont(string.Format("{0},{1},{2}", (dr["font_family"] + ""), (dr["font_size"] + ""), (dr["font_style"] + "")));//字体
                string strPName2 = dr["parameter_name2"] + "";//字段名称2
                string strPName3 = dr["parameter_name3"] + "";//字段名称3

                if (string.IsNullOrEmpty(strPName1))//当字段一为空时表示打印文本
                {
                    // Static text rows print as one column at x = location_x1, with the full
                    // usable width as the box width.
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, strText1, new System.Drawing.Rectangle(printLocationX1, topLocation, printWithLocationX3, 1000), textalign, false, 1, 0, intLines, true, strNoDriveFontSize);
                }
                else//打印字段文本
                {
                    int column_count = 0;//单行分为几列
                    int.TryParse(dr["column_count"] + "", out column_count);
                    // A missing or zero column_count counts as one column.
                    if (column_count == 0)
                    {
                        column_count = 1;
                    }
                    int printLocationX2 = int.Parse(dr["location_x2"] + "");//容器2的位置
                    int printLocationX3 = int.Parse(dr["location_x3"] + "");//容器3的位置
                    //字段宽度计算
                    int tWidth1 = printWithLocationX2 - printLocationX1;
                    int tWidth2 = 0;
                    int tWidth3 = 0;
                    // On 80 mm with x1 = 0, x2 = 150 and x3 = 210, the widths are 150, 60 and 271
                    // - 210 = 61. With x2 = 0, column one spans to 271 and column two gets 0; with
                    // x3 = 0, column two spans from x2 to 271.
                    if (printLocationX2 > 0)
                    {
                        tWidth1 = printLocationX2 - printLocationX1;
                    }
                    if (printLocationX2 > 0 && printLocationX3 > 0)
                    {
                        tWidth2 = printLocationX3 - printLocationX2;
                    }
                    else if (printLocationX2 > 0 && printLocationX3 == 0)
                    {
                        tWidth2 = printWithLocationX2 - printLocationX2;
                    }
                    if (printLocationX3 > 0)
                    {
                        tWidth3 = printWithLocationX2 - printLocationX3;
                    }
                    string strPContext1 = "";
                    // A parameter name that is not in hsParameter leaves its value empty rather
                    // than failing.
                    if (!string.IsNullOrEmpty(strPName1) && printDocument.hsParameter.ContainsKey(strPName1))
                    {
                        strPContext1 = printDocument.hsParameter[strPName1] + "";
                    }
                    string strPContext2 = "";
                    if (!string.IsNullOrEmpty(strPName2) && printDocument.hsParameter.ContainsKey(strPName2))
                    {
                        strPContext2 = printDocument.hsParameter[strPName2] + "";
                    }
                    string strPContext3 = "";
                    if (!string.IsNullOrEmpty(strPName3) && printDocument.hsParameter.ContainsKey(strPName3))
                    {
                        strPContext3 = printDocument.hsParameter[strPName3] + "";
                    }

                    if (column_count == 1)//只有一个字段
                    {
                        string strDatetimeFormat = dr["datetime_format"] + "";//日期格式

                        // A value with a datetime_format is reparsed with Convert.ToDateTime and
                        // reformatted, e.g. the format "HH:mm" keeps only the hours and minutes of
                        // [CreateTime]; an unparsable value throws.
                        if (!string.IsNullOrEmpty(strPContext1) && !string.IsNullOrEmpty(strDatetimeFormat))//判断是否需要进行日期转换
                        {
                            strPContext1 = Convert.ToDateTime(strPContext1).ToString(strDatetimeFormat);
                        }
                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, strText1 + strPContext1, new System.Drawing.Rectangle(printLocationX1, topLocation, printWithLocationX3, 1000), textalign, false, 1, 0, intLines, true, strNoDriveFontSize);
                    }
                    else//多个字段
                    {
                        // The [category_name] row repeats: it prints once per ProductSales entry,
                        // with the category name in column one, SalesNum in column two, and column
                        // three from the row's third parameter.
                        if (strPName1 == "[category_name]")
                        {
                            foreach (ProductSales productSales in printDocument.productSalesList)
                            {
                                PrintMoreColumn(beiYangOPOS,graphic, column_count, dr, textFont, productSales.categoryName, productSales.SalesNum, strPContext3, printLocationX1, printLocationX2, printLocationX3, tWidth1, tWidth2, tWidth3, textalign, printWithLocationX3, ref topLocation, intLines, strNoDriveFontSize);
                                // Sales of 3 and 2.5 leave 5.5 here; a SalesNum that is not
                                // numeric throws.
                                intTotalNum += Convert.ToDecimal(productSales.SalesNum);
                            }
                        }
                        else
                        {
                            if (strPName1 == "[total_num]")
                            {
                                // Formatted with "0.##", so 5.5 prints "5.5", 5 prints "5" and
                                // 1.256 prints "1.26".
                                strPContext2 = intTotalNum.ToString("0.##");
                            }
                            PrintMoreColumn(beiYangOPOS,graphic, column_count, dr, textFont, strPContext1, strPContext2, strPContext3, printLocationX1, printLocationX2, printLocationX3, tWidth1, tWidth2, tWidth3, textalign, printWithLocationX3, ref topLocation, intLines, strNoDriveFontSize);
                        }
                    }
                }
            }
        }
        private void PrintMoreColumn(BeiYangOPOS beiYangOPOS,System.Drawing.Graphics graphic, int column_count, DataRow drItem, System.Drawing.Font textFont, string textContext1, string textContext2, string textContext3, int location_x1, int location_x2, int location_x3, int textWidth1, int textWidth2, int textWidth3, System.Drawing.StringAlignment strAlign, int paperWith, ref int topLocation, uint nlines, string noDriveFontSize)
        {
            // text1 to text3 are labels placed in front of each column's value, e.g. the label
            // "Qty:" and the value "3" print "Qty:3".
            string strPName1 = drItem["text1"] + "";//字段名称1
            string strPName2 = drItem["text2"] + "";//字段名称2
            string strPName3 = drItem["text3"] + "";//字段名称3

            // With a Graphics, each column is drawn in its own box starting at the same Y, and the
            // row then advances to the largest returned Y, so a column that wraps pushes the next
            // row down: returns of 120 and 140 give 140.
            if (beiYangOPOS == null)
            {
                int topLocation1 = 0;
                int topLocation2 = 0;
                int topLocation3 = 0;
                topLocation1 = Forms.Instance().PrintLine(beiYangOPOS,graphic, textFont, strPName1 + textContext1, new System.Drawing.Rectangle(location_x1, topLocation, textWidth1, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                if (column_count >= 2)
                {
                    topLocation2 = Forms.Instance().PrintLine(beiYangOPOS,graphic, textFont, strPName2 + textContext2, new System.Drawing.Rectangle(location_x2, topLocation, textWidth2, 1000), strAlign, false, 2, 0, nlines, true, noDriveFontSize);
                }
                if (column_count == 3)
                {
                    topLocation3 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, strPName3 + textContext3, new System.Drawing.Rectangle(location_x3, topLocation, textWidth3, 1000), strAlign, false, 3, 0, nlines, true, noDriveFontSize);
                }
                int topLocationTemp = topLocation1;
                if (topLocationTemp < topLocation2)
                {
                    topLocationTemp = topLocation2;
                }
                if (topLocationTemp < topLocation3)
                {
                    topLocationTemp = topLocation3;
                }
                topLocation = topLocationTemp;
            }
            else
            {
                int intMostChar1 = 0;
                int intMostChar2 = 0;
                int intMostChar3 = 0;

                // Driverless rows are built as text: each column's text and twice its most_char
                // value (0 when missing) go to PrintCommand.Get88Str, and GetRowData merges the
                // three results using the same widths.
                int.TryParse(drItem["most_char1"] + "", out intMostChar1);
                int.TryParse(drItem["most_char2"] + "", out intMostChar2);
                int.TryParse(drItem["most_char3"] + "", out intMostChar3);

                ArrayList alContext1 = PrintCommand.Get88Str(strPName1 + textContext1, intMostChar1 * 2, 0);
                ArrayList alContext2 = PrintCommand.Get88Str(strPName2 + textContext2, intMostChar2 * 2, 0);
                ArrayList alContext3 = PrintCommand.Get88Str(strPName3 + textContext3, intMostChar3 * 2, 0);
                ArrayList rowDataList = PrintCommand.GetRowData(alContext1, alContext2, alContext3, intMostChar1 * 2, intMostChar2 * 2, intMostChar3 * 2);
                // Each resulting string is printed as its own full-width, single-column line,
                // followed by nlines of feed.
                foreach (string item in rowDataList)
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS,graphic, textFont, item, new System.Drawing.Rectangle(location_x1, topLocation, paperWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                }
            }
        }
    }
}
