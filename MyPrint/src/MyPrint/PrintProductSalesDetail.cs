/*
 * Prints a product sales ticket grouped by category on every usable front-desk printer, on a
 * background thread. PrintTicket checks the printer list, builds a table of header and footer
 * placeholder values and passes a PrintFrontDeskModel to PrintMemberDeskMethod, which handles one
 * printer at a time. Driver printers print through a PrintDocument whose PrintPage handler is
 * printDocument_PrintFrontDesk. Other printers go through NoDriverPrintFrontDesk, which opens a
 * port with BeiYangOPOS and waits on the static BeiYangOPOS.isStart flag, which non-driver jobs
 * share. Both paths call PrintInfo, which walks the template rows and draws to Graphics when no
 * device object is given, or sends text to the device when one is, moving a topLocation value down
 * the page as it goes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using MyModel;
using MyCommon;
using System.Windows.Forms;

namespace MyPrint
{
    /// <summary>
    /// Used as one shared instance obtained through Instance(); each PrintTicket call starts its
    /// own worker thread.
    /// </summary>
    public class PrintProductSalesDetail
    {
        /// <summary>
        /// Holds the most recently started print thread. Each PrintTicket call overwrites it, and
        /// earlier threads keep running as background threads.
        /// </summary>
        private Thread thFrontDeskTicket = null;
        /// <summary>
        /// Shared instance, created lazily by Instance(); because it is public, code outside the
        /// class can also replace it.
        /// </summary>
        public static PrintProductSalesDetail myPrintProductSalesDetail = null;

        /// <summary>
        /// Creates the instance on the first call and returns the same object on every later call.
        /// </summary>
        public static PrintProductSalesDetail Instance()
        {
            if (myPrintProductSalesDetail == null)
            {
                myPrintProductSalesDetail = new PrintProductSalesDetail();
            }
            return myPrintProductSalesDetail;
        }

        /// <summary>
        /// 前台小票打印
        /// </summary>
        /// <param name="bascInfo"></param>
        /// <param name="frontDeskPrintList"></param>
        /// <param name="productSalesDetailRecord"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public bool PrintTicket(BasicInfo bascInfo, List<NorralinPrinterSetting> frontDeskPrintList, ProductSalesDetailRecord productSalesDetailRecord, ref string errorInfo)
        {
            // Filled by isHasPrintmachine with the printer settings to print on; the worker thread
            // later iterates it as NorralinPrinterSetting items.
            ArrayList alUserPrintMachine = new ArrayList();
            // When the check fails, the method returns false without starting a thread, and
            // errorInfo keeps whatever the check wrote into it.
            if (!Forms.Instance().isHasPrintmachine(ref alUserPrintMachine, frontDeskPrintList, ref errorInfo))
            {
                return false;
            }
            //头尾部分参数替换
            Hashtable hsParameter = new Hashtable();
            // Keys use the bracketed form found in the template's parameter_name columns;
            // PrintInfo looks up parameter_name1/2/3 here, and a key that is not present prints as
            // an empty string.
            hsParameter.Add("[ShopName]", bascInfo.restName);
            hsParameter.Add("[DeviceNo]", bascInfo.deviceNo);
            hsParameter.Add("[UserName]", productSalesDetailRecord.shiftName);
            // When a single-column template row has a datetime_format, PrintInfo parses this value
            // with Convert.ToDateTime and reformats it.
            hsParameter.Add("[CreateTime]", productSalesDetailRecord.shiftTime);

            PrintFrontDeskModel print = new PrintFrontDeskModel();
            print.alUserPrintMachine = alUserPrintMachine;
            print.productSalesDetailRecord = productSalesDetailRecord;
            // The basic info goes through CloneObject.Clone, while the sales record and the
            // placeholder table are assigned as the same references the caller holds.
            print.bascInfo = (BasicInfo)CloneObject.Clone(bascInfo);
            print.hsParameter = hsParameter;

            //启动打印线程
            thFrontDeskTicket = new Thread(new ParameterizedThreadStart(PrintMemberDeskMethod));
            // A background thread does not keep the process alive, so a job still running when the
            // application exits ends with it.
            thFrontDeskTicket.IsBackground = true;
            thFrontDeskTicket.Start(print);
            // True only means the job was started; failures inside the thread are logged and never
            // reach the caller.
            return true;
        }

        /// <summary>
        /// 线程打印
        /// </summary>
        /// <param name="printParm"></param>
        private void PrintMemberDeskMethod(object printParm)
        {
            try
            {
                // The cast matches the PrintFrontDeskModel passed to Start in PrintTicket.
                PrintFrontDeskModel print = (PrintFrontDeskModel)printParm;
                foreach (NorralinPrinterSetting printerSetting in print.alUserPrintMachine)
                {
                    // A new document per printer, so each printer gets its own settings, paper
                    // width and PrintPage handler.
                    MyPrintDocument pdMyDocument = new MyPrintDocument();
                    pdMyDocument.hsParameter = print.hsParameter;
                    pdMyDocument.printerSetting = printerSetting;
                    pdMyDocument.DefaultPageSettings.Landscape = false;
                    pdMyDocument.productSalesDetailRecord = print.productSalesDetailRecord;
                    // StandardPrintController prints without the progress dialog that WinForms
                    // shows by default, which suits printing from a worker thread.
                    pdMyDocument.PrintController = new StandardPrintController();
                    if (printerSetting.isDriver)//驱动打印
                    {
                        pdMyDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                        // The width is read after PrinterName is set, so it comes from that
                        // printer's default paper size and not from the system default printer.
                        pdMyDocument.paperWith = pdMyDocument.DefaultPageSettings.PaperSize.Width;//取得纸张宽度
                        pdMyDocument.printWith = pdMyDocument.DefaultPageSettings.PaperSize.Width;//取得纸张宽度
                        // Zero margins let the template's x positions count from the paper edge.
                        pdMyDocument.DefaultPageSettings.Margins.Left = 0;
                        pdMyDocument.DefaultPageSettings.Margins.Top = 0;
                        pdMyDocument.DefaultPageSettings.Margins.Right = 0;
                        pdMyDocument.DefaultPageSettings.Margins.Bottom = 0;

                        pdMyDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintFrontDesk);
                        // Print() runs on this worker thread and raises PrintPage once, because
                        // the handler always sets HasMorePages to false.
                        pdMyDocument.Print();
                    }
                    else//非驱动打印
                    {
                        NoDriverPrintFrontDesk(pdMyDocument);
                    }
                    // A 100 ms pause before the next printer in the list.
                    Thread.Sleep(100);
                }
            }
            catch(Exception ex)
            {
                // One try wraps the whole loop, so an exception on one printer also skips every
                // printer after it; the error is only logged.
                Log.BugInfo("今日产品分类销量统计打印失败!", ex.ToString(), "");
            }
        }

        /// <summary>
        /// 打印实例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintFrontDesk(object sender, PrintPageEventArgs e)
        {
            MyPrintDocument printDocument = ((MyPrintDocument)sender);
            Graphics graphic = e.Graphics;
            // topLocation goes to PrintInfo by ref and comes back as the y position below the last
            // line. The one-point dot is drawn 15 units below that, so the page ends just past the
            // printed content.
            int topLocation = 0;
            //打印内容
            PrintInfo(null,graphic, printDocument, ref topLocation);

            //打印底部"."点
            PrintCommand.Instance().DrawStringWrap(graphic, new Font("Tahoma", 1, FontStyle.Regular),
                 ".", new Rectangle(0, topLocation+15, 50, 50), StringAlignment.Near, false);

            // All content has to fit on a single page; no further page events are raised.
            e.HasMorePages = false;
        }

        /// <summary>
        /// 非驱动打印
        /// </summary>
        /// <param name="printDocument"></param>
        private void NoDriverPrintFrontDesk(MyPrintDocument printDocument)
        {
            // Polls every 100 ms until no other non-driver job holds the static
            // BeiYangOPOS.isStart flag, so only one such job drives the device at a time.
            while (true)
            {
                if (BeiYangOPOS.isStart)
                {
                    System.Threading.Thread.Sleep(100);
                }
                else 
                {
                    break;
                }
            }
            // Claims the flag before any port work. Every exit below clears it again: the early
            // returns do so, and the finally block runs after them as well.
            BeiYangOPOS.isStart = true;
            BeiYangOPOS beiYangOPOS = new BeiYangOPOS();
            try
            {
                int topLocation = 0;
                // The port defaults to noDrivePortName. COM settings also read the baud rate, IP
                // settings replace the port with printerIp, and any other type keeps the port name
                // with baud 0.
                string portName = "";
                int baudRateNum = 0;
                portName = printDocument.printerSetting.noDrivePortName;
                if (printDocument.printerSetting.noDrivePortType == ((int)NorralinPrinterSetting.NoDrivePortType.COM).ToString())
                {
                    // A missing or non-numeric baud rate leaves baudRateNum at 0.
                    Int32.TryParse(printDocument.printerSetting.baudRate, out baudRateNum);
                }
                else if (printDocument.printerSetting.noDrivePortType == ((int)NorralinPrinterSetting.NoDrivePortType.IP).ToString())
                {
                    portName = printDocument.printerSetting.printerIp;
                }
                // Up to four open attempts. Attempts at counts 4, 3 and 2 that fail close the port
                // and wait 300 ms; a failure at count 1 logs and returns. That gives at most about
                // 900 ms of waiting.
                int openPortCount = 4;
                bool isOpen;
                while (openPortCount > 0)
                {
                    isOpen = beiYangOPOS.OpenPort(portName, baudRateNum);
                    // Only the last allowed attempt reports failure; earlier failures fall through
                    // to the close-and-retry steps below.
                    if (!isOpen && openPortCount == 1)//已到最大尝试打开次数
                    {
                        BeiYangOPOS.isStart = false;
                        Log.BugInfo("产品分类小票打开端口：" + portName + " 失败!", "", "");
                        return;
                    }
                    else if (isOpen)
                    {
                        break;
                    }
                    // Closes the port before the next attempt.
                    beiYangOPOS.ClosePrinterPort();
                    System.Threading.Thread.Sleep(300);
                    openPortCount--;
                }
                
                // The result is compared as a string with POS_SUCCESS; any other value ends the
                // job, and the finally block closes the port.
                IntPtr rtnVal = BeiYangOPOS.POS_SetMode(0x00);
                if (rtnVal.ToString() != beiYangOPOS.POS_SUCCESS.ToString())
                {
                    BeiYangOPOS.isStart = false;
                    return;
                }
                // Right spacing, a clear and a reset are issued in that order before any content
                // is sent.
                BeiYangOPOS.POS_SetRightSpacing(0);//右间距
                BeiYangOPOS.POS_PL_Clear();
                BeiYangOPOS.POS_Reset();
                //打印内容
                PrintInfo(beiYangOPOS, null, printDocument, ref topLocation);
                // After the content, feeds three lines so the last text clears the cutter, then
                // cuts.
                BeiYangOPOS.POS_FeedLines(3);//走纸3行
                BeiYangOPOS.POS_CutPaper(1, 10);//切纸
            }
            catch (Exception ex)
            {
                // Exceptions from content printing, such as a bad number in a template row, are
                // logged here; the finally block still closes the port and releases the flag.
                Log.BugInfo("打印失败!", ex.ToString(), "");
            }
            finally
            { 
                // Runs after normal completion, after exceptions and after the early returns
                // inside try, so the port is closed and isStart is cleared on every path.
                beiYangOPOS.ClosePrinterPort();
                BeiYangOPOS.isStart = false;
            }
        }

        /// <summary>
        /// 打印内容
        /// 通过打印机配置用graphic和opos优先使用哪种打印方式
        /// </summary>
        /// <param name="beiYangOPOS"></param>
        /// <param name="graphic"></param>
        /// <param name="printDocument"></param>
        /// <param name="topLocation"></param>
        private void PrintInfo(BeiYangOPOS beiYangOPOS, Graphics graphic, MyPrintDocument printDocument, ref int topLocation)
        {
            // If the template setting matches neither klp80 nor kLP58, this empty table stays in
            // place, the row loop below runs zero times and nothing is printed.
            DataTable dtTemplateInfo = new DataTable();
            // Both widths get the same value for each template: 271 for klp80 and 185 for kLP58.
            // print80_x feeds the column width calculation, and print58_x is the rectangle width
            // for full-width lines.
            int print80_x = 0;//80 print width
            int print58_x = 0;//58 print width
            string print58_dashLine58 = "";

            if (printDocument.printerSetting.template == ((int)NorralinPrinterSetting.PrinterTemplate.klp80).ToString())
            {
                dtTemplateInfo = Forms.Instance().dtProductSalesDetail_80;
                print80_x = 271;
                print58_x = 271;
                // The dashed separator is 45 characters for the 80 template and 32 for the 58
                // template.
                print58_dashLine58 = "---------------------------------------------";
            }
            else if (printDocument.printerSetting.template == ((int)NorralinPrinterSetting.PrinterTemplate.kLP58).ToString())
            {
                dtTemplateInfo = Forms.Instance().dtProductSalesDetail_58;
                print80_x = 185;
                print58_x = 185;
                print58_dashLine58 = "--------------------------------";
            }

            // Resets to 0 whatever value the caller passed.
            topLocation = 0;
            foreach (DataRow drItem in dtTemplateInfo.Rows)
            {
                #region 模板打印数据
                // Appending "" turns null and DBNull cell values into empty strings, so missing
                // cells read as "".
                string print_text1 = (drItem["text1"] + "");//非驱动打印的文本字符串
                string parameter1 = (drItem["parameter_name1"] + "");//非驱动打印占位符
                string printNoDriveFontSize = (drItem["no_drive_font_size"] + "");//非驱动打印字体大小
                uint lines = 0;
                // A missing or non-numeric lines value stays 0.
                UInt32.TryParse(((drItem["lines"] + "")), out lines);

                // int.Parse throws on an empty or non-numeric location_x1, which ends the ticket
                // through the caller's catch.
                int location_x1 = int.Parse((drItem["location_x1"] + ""));
                StringAlignment strAlign = Forms.Instance().GetTextHorizontalAlignment((drItem["horizontal_alignment"] + ""));
                Font textFont = Forms.Instance().GetTextFont((drItem["font_family"] + "")+ "," + (drItem["font_size"] + "") + "," + (drItem["font_style"] + ""));
                string text2 = (drItem["parameter_name2"] + "");
                string text3 = (drItem["parameter_name3"] + "");
                #endregion

                // Rows without a first placeholder print text1 as-is across the full width.
                if (string.IsNullOrEmpty(parameter1))//直接文本打印
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont,
                        print_text1, new Rectangle(location_x1, topLocation, print58_x, 1000), strAlign, false,1,0,lines,true,printNoDriveFontSize);
                    continue;
                }
                else//参数值打印
                {
                    int column_count = 0;
                    // A missing, non-numeric or zero column_count is treated as 1.
                    Int32.TryParse(((drItem["column_count"] + "")), out column_count);
                    if(column_count==0)
                    {
                        column_count=1;
                    }
                    // location_x2 and location_x3 are also read with int.Parse, so placeholder
                    // rows need numbers in both columns, with 0 meaning unused.
                    int location_x2 = int.Parse((drItem["location_x2"] + ""));
                    int location_x3 = int.Parse((drItem["location_x3"] + ""));
                    // Each column is as wide as the gap to the next set column, or to the print
                    // width. Example on the 80 template with x1=0, x2=150, x3=210: widths 150, 60
                    // and 61. With x2=150 and x3=0: widths 150, 121 and 0.
                    int textWidth1 = print80_x - location_x1;
                    int textWidth2 = 0;
                    int textWidth3 = 0;
                    if (location_x2 > 0)
                    {
                        textWidth1 = location_x2 - location_x1;
                    }
                    if (location_x2 > 0 && location_x3 > 0)
                    {
                        textWidth2 = location_x3 - location_x2;
                    }
                    else if (location_x2 > 0 && location_x3 == 0)
                    {
                        textWidth2 = print80_x - location_x2;
                    }
                    if (location_x3 > 0)
                    {
                        textWidth3 = print80_x - location_x3;
                    }
                    string p1String = "";
                    // Each placeholder that is not in hsParameter stays an empty string.
                    if (!string.IsNullOrEmpty(parameter1) && printDocument.hsParameter.ContainsKey(parameter1))//占位符有效
                    {
                        p1String = printDocument.hsParameter[parameter1] + "";
                    }
                    string p2String = "";
                    if (!string.IsNullOrEmpty(text2) && printDocument.hsParameter.ContainsKey(text2))//占位符有效
                    {
                        p2String = printDocument.hsParameter[text2] + "";
                    }
                    string p3String = "";
                    if (!string.IsNullOrEmpty(text3) && printDocument.hsParameter.ContainsKey(text3))//占位符有效
                    {
                        p3String = printDocument.hsParameter[text3] + "";
                    }

                    #region 产品分类销量统计打印格式
                    // Single-column rows print text1 followed by the first value, reformatted
                    // first when datetime_format is set. Convert.ToDateTime throws if the value
                    // cannot be parsed as a date.
                    if (column_count == 1)
                    {
                        string datetimeformat = (drItem["datetime_format"] + "");
                        if (!string.IsNullOrEmpty(p1String) && !string.IsNullOrEmpty(datetimeformat))
                        {
                            p1String = Convert.ToDateTime(p1String).ToString(datetimeformat);
                        }
                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, 
                            print_text1 + p1String, new Rectangle(location_x1, topLocation, print58_x, 1000), strAlign, false, 1, 0, lines, true,
                            printNoDriveFontSize);
                        continue;
                    }

                    // The product_name row expands into the whole product list. A category change
                    // closes the previous group with a dashed line and subtotal, and after the
                    // list come the last subtotal and a grand total. Items must be ordered by
                    // category: a category that appears again later starts a new group with its
                    // own heading.
                    if (parameter1 == "[product_name]")
                    {
                        string tagCategoryName = "";
                        decimal tagProductNum = 0.00m;
                        decimal tagTotalCost = 0.00m;
                        decimal totalProductNum = 0.00m;
                        decimal totalCost = 0.00m;
                        foreach (ProductSalesDetail productSalesDetail in printDocument.productSalesDetailRecord.productSalesDetailList)
                        {
                            // The first item opens the first category with a heading in 【】
                            // brackets.
                            if (string.IsNullOrEmpty(tagCategoryName))
                            {
                                tagCategoryName = productSalesDetail.categoryName;
                                topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont,
                                "【" + tagCategoryName + "】", new Rectangle(location_x1, topLocation, print58_x, 1000), strAlign,
                                false, 1, 0, 0, true, printNoDriveFontSize);
                                topLocation = topLocation + 5;
                            }
                            // A category change prints the previous group's subtotal before the
                            // new heading, then resets the running subtotals.
                            if (tagCategoryName != productSalesDetail.categoryName)//分类打印小合
                            {
                                topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont,
                                    print58_dashLine58, new Rectangle(location_x1, topLocation, print58_x, 1000), strAlign, false, 1, 0, 0, true,
                                    printNoDriveFontSize);
                                PrintMoreColumn(beiYangOPOS, graphic, column_count, drItem, textFont, "分类合计：", tagProductNum.ToString("0.##"),
                                    tagTotalCost.ToString("F2"), location_x1, location_x2, location_x3,
                                    textWidth1, textWidth2, textWidth3,
                                    strAlign, print58_x, ref topLocation, 1, printNoDriveFontSize);
                                // Leaves a 30-unit gap between a subtotal and the next category
                                // heading.
                                topLocation = topLocation + 30;

                                tagCategoryName = productSalesDetail.categoryName;
                                topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont,
                                "【" + tagCategoryName + "】", new Rectangle(location_x1, topLocation, print58_x, 1000), strAlign,
                                false, 1, 0, 0, true, printNoDriveFontSize);
                                topLocation = topLocation + 5;

                                // The reset comes after the subtotal is printed and before the
                                // current item is added below, so the current item counts toward
                                // its new category.
                                tagProductNum = 0.00m;
                                tagTotalCost = 0.00m;
                            }
                            decimal productNum = 0.00m;
                            // An unparseable quantity or cost adds 0 to the totals, while the row
                            // below still prints the raw string.
                            decimal.TryParse(productSalesDetail.productNum, out productNum);
                            tagProductNum += productNum;
                            totalProductNum += productNum;

                            decimal currentTotalCost = 0.00m;
                            decimal.TryParse(productSalesDetail.currentTotalCost, out currentTotalCost);
                            tagTotalCost += currentTotalCost;
                            totalCost += currentTotalCost;

                            // Example: category A has 2 items at 5.00 and 0.5 items at 7.50,
                            // category B has 1 item at 4.00. Printed: A rows, then subtotal 2.5 /
                            // 12.50, then B row, then subtotal 1 / 4.00, then total 3.5 / 16.50.
                            // Quantities use the format "0.##", costs use "F2".
                            PrintMoreColumn(beiYangOPOS, graphic, column_count, drItem, textFont, productSalesDetail.productName,
                                productSalesDetail.productNum, productSalesDetail.currentTotalCost, location_x1, location_x2, location_x3,
                                textWidth1, textWidth2, textWidth3,
                                strAlign, print58_x, ref topLocation, lines, printNoDriveFontSize);
                        }
                        // Closes the last category. With an empty product list no heading is
                        // printed, but the dashed lines, a 0 / 0.00 subtotal and a 0 / 0.00 total
                        // still are.
                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont,
                                    print58_dashLine58, new Rectangle(location_x1, topLocation, print58_x, 1000), strAlign, false, 1, 0, lines, true,
                                    printNoDriveFontSize);
                        PrintMoreColumn(beiYangOPOS, graphic, column_count, drItem, textFont, "分类合计：", tagProductNum.ToString("0.##"),
                                    tagTotalCost.ToString("F2"), location_x1, location_x2, location_x3,
                                    textWidth1, textWidth2, textWidth3,
                                    strAlign, print58_x, ref topLocation, lines, printNoDriveFontSize);
                        // A 10-unit gap before the grand-total separator.
                        topLocation = topLocation + 10;
                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont,
                                    print58_dashLine58, new Rectangle(location_x1, topLocation, print58_x, 1000), strAlign, false, 
                                    1, 0, lines, true, printNoDriveFontSize);
                        PrintMoreColumn(beiYangOPOS, graphic, column_count, drItem, textFont, "总计：", totalProductNum.ToString("0.##"),
                                    totalCost.ToString("F2"), location_x1, location_x2, location_x3,
                                    textWidth1, textWidth2, textWidth3,
                                    strAlign, print58_x, ref topLocation, lines, printNoDriveFontSize);
                    }
                    else
                    {
                        // Any other multi-column row prints the three placeholder values side by
                        // side.
                        PrintMoreColumn(beiYangOPOS, graphic, column_count, drItem, textFont, p1String, p2String, p3String, 
                            location_x1, location_x2, location_x3,
                            textWidth1, textWidth2, textWidth3,
                            strAlign, print58_x, ref topLocation, lines, printNoDriveFontSize);
                    }
                    #endregion
                }
            }
        }


        /// <summary>
        /// 多列打印
        /// </summary>
        /// <param name="graphic"></param>
        private void PrintMoreColumn(BeiYangOPOS beiYangOPOS, Graphics graphic, int column_count, DataRow drItem, Font textFont, string textContext1, string textContext2, string textContext3,
            int location_x1, int location_x2, int location_x3, int textWidth1, int textWidth2, int textWidth3,
            StringAlignment strAlign, int paperWith, ref int topLocation, uint nlines,string noDriveFontSize)
        {
            // Each column's label from the row's text columns is put in front of that column's
            // value.
            string text1 = (drItem["text1"]+"");
            string text2 = (drItem["text2"]+"");
            string text3 = (drItem["text3"]+"");
            // No device object means the Graphics path. Each column is drawn in its own rectangle
            // at the same top, and topLocation moves to the lowest bottom returned, so wrapping in
            // any column pushes the next row down. Example: bottoms 120 and 140 give 140.
            if (beiYangOPOS == null)
            {
                int nextTop = 0;
                int nextTop2 = 0;
                int nextTop3 = 0;
                nextTop = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text1 + textContext1
                    , new Rectangle(location_x1, topLocation, textWidth1, 1000), strAlign, false,1,0,nlines,true,noDriveFontSize);
                if (column_count >= 2)
                {
                    nextTop2 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text2 + textContext2,
                    new Rectangle(location_x2, topLocation, textWidth2, 1000), strAlign, false, 2, 0, nlines, true, noDriveFontSize);
                }
                if (column_count == 3)
                {
                    // The third column is always right-aligned. strAlign is a parameter copy, so
                    // the caller's alignment does not change.
                    strAlign = StringAlignment.Far;
                    nextTop3 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text3 + textContext3
                    , new Rectangle(location_x3, topLocation, textWidth3, 1000), strAlign, false, 3, 0, nlines, true, noDriveFontSize);
                }
                int nexttop = nextTop;
                if (nexttop < nextTop2)
                {
                    nexttop = nextTop2;
                }
                if (nexttop < nextTop3)
                {
                    nexttop = nextTop3;
                }
                topLocation = nexttop;
            }
            else
            {
                //获取每一行每个字体最大字数
                int most_char1 = 0;
                int most_char2 = 0;
                int most_char3 = 0;
                // The device path reads per-column character limits from the template; a missing
                // or non-numeric limit is 0. The limits are passed doubled to Get88Str, and
                // GetRowData joins the three pieces into whole text rows.
                Int32.TryParse(drItem["most_char1"] + "", out most_char1);
                Int32.TryParse(drItem["most_char2"] + "", out most_char2);
                Int32.TryParse(drItem["most_char3"] + "", out most_char3);
                ArrayList alarrText1 = PrintCommand.Get88Str(text1 + textContext1, most_char1 * 2, 0);
                ArrayList alarrText2 = PrintCommand.Get88Str(text2 + textContext2, most_char2 * 2, 0);
                ArrayList alarrText3 = PrintCommand.Get88Str(text3 + textContext3, most_char3 * 2, 2);
                ArrayList rowStrAL = PrintCommand.GetRowData(alarrText1, alarrText2, alarrText3,
                    most_char1 * 2, most_char2 * 2, most_char3 * 2);
                // Each joined row is printed at location_x1 across the full paper width, and
                // topLocation moves down after every row.
                foreach (string rowStr in rowStrAL)
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, rowStr
                    , new Rectangle(location_x1, topLocation, paperWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                }
            }
        }
    }
}
