/*
 * Prints a member recharge receipt on one or more configured printers. PrintTicket checks for
 * usable printers, fills a table of placeholder values from the order and shop info, and starts a
 * background thread. PrintMemberDeskMethod prints one or two copies per printer. It uses the
 * Windows print pipeline for printers with a driver and a port-level BeiYangOPOS session for those
 * without. Both paths draw through PrintInfo, which walks the rows of a layout DataTable and fills
 * their placeholders. Multi-column rows go to PrintMoreColumn, which lays them out differently for
 * drawing and for the raw port.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MyModel;
using MyCommon;
namespace MyPrint
{
    public class PrintRechargeBill
    {
        #region 静态变量
        /// <summary>
        /// Lazily created by Instance on first call, then reused for every later call.
        /// </summary>
        public static PrintRechargeBill myPrintRechargeBill = null;
        #endregion
        #region 线程变量
        /// <summary>
        /// Holds only the most recently started print thread; each PrintTicket call replaces it
        /// with a new one.
        /// </summary>
        private static Thread thFrontDeskTicket = null;
        #endregion

        public static PrintRechargeBill Instance()
        {
            if (myPrintRechargeBill == null)
            {
                myPrintRechargeBill = new PrintRechargeBill();
            }
            return myPrintRechargeBill;
        }

        /// <summary>
        /// Returns true as soon as the print thread has started, not when printing ends. Printing
        /// errors on that thread are only logged. It returns false, with errorInfo set by
        /// isHasPrintmachine, when that check fails.
        /// </summary>
        public bool PrintTicket(MyModel.BasicInfo bascInfo,
            List<MyModel.NorralinPrinterSetting> frontDeskPrintList,
            MyModel.MemberRechargeOrder memberRechargeOrder,
            bool isReprint,
            ref string errorInfo)
        {
            ArrayList alUserPrintMachine = new ArrayList();
            // isHasPrintmachine fills alUserPrintMachine with the printer settings to use. Each
            // entry is later read as a NorralinPrinterSetting.
            if (Forms.Instance().isHasPrintmachine(ref alUserPrintMachine, frontDeskPrintList, ref errorInfo) == false)
            {
                return false;
            }

            // Keys are the placeholder names that layout rows name in their parameter_name
            // columns. PrintInfo looks a row's placeholder up here to get the text printed after
            // the row's label.
            Hashtable hsParameter = new Hashtable();
            hsParameter.Add("[ShopName]", bascInfo.restName);
            hsParameter.Add("[BillNo]", memberRechargeOrder.tradeNo);
            hsParameter.Add("[DeviceNo]", memberRechargeOrder.deviceNo);
            hsParameter.Add("[UserName]", memberRechargeOrder.operationName);
            hsParameter.Add("[CreateTime]", memberRechargeOrder.createTime);
            hsParameter.Add("[Mobile]", memberRechargeOrder.mobile);
            hsParameter.Add("[recharge_money]", memberRechargeOrder.rechargeMoney);
            hsParameter.Add("[give_money]", memberRechargeOrder.giveMoney);
            hsParameter.Add("[mc_change_money]", memberRechargeOrder.realRechargeMoney);
            hsParameter.Add("[current_balance]", memberRechargeOrder.currentBalance);
            hsParameter.Add("[mc_change_integral]", memberRechargeOrder.addIntegral);
            hsParameter.Add("[current_integral]", memberRechargeOrder.currentIntegral);

            PrintFrontDeskModel printParm = new PrintFrontDeskModel();
            printParm.alUserPrintMachine = alUserPrintMachine;
            // The thread is handed the values returned by CloneObject.Clone, not the caller's
            // references.
            printParm.bascInfo = (BasicInfo)CloneObject.Clone(bascInfo);
            printParm.memberRechargeOrder = (MyModel.MemberRechargeOrder)CloneObject.Clone(memberRechargeOrder);
            printParm.isReprint = isReprint;
            // One Hashtable instance is shared by every copy and every printer in the thread. The
            // per-printer [foot_text] entry is overwritten in it before each document prints.
            printParm.hsParameter = hsParameter;
            thFrontDeskTicket = new Thread(PrintMemberDeskMethod);
            thFrontDeskTicket.IsBackground = true;
            // The thread is a background thread, so it does not keep the process alive if the
            // application exits mid-print.
            thFrontDeskTicket.Start(printParm);
            return true;
        }

        private void PrintMemberDeskMethod(object printParm)
        {
            // Any exception here is logged, and the loop ends for all printers, including those
            // not yet reached.
            try
            {
                PrintFrontDeskModel print = (PrintFrontDeskModel)printParm;
                foreach (NorralinPrinterSetting su in print.alUserPrintMachine)
                {
                    int printTimes = 1;
                    // An original print gives two copies per printer, and a reprint gives one.
                    if (!print.isReprint)
                    {
                        printTimes = 2;
                    }
                    else
                    {
                        printTimes = 1;
                    }
                    for (int k = 0; k < printTimes; k++)
                    {
                        MyPrintDocument printDocument = new MyPrintDocument();
                        printDocument.bascInfo = print.bascInfo;
                        printDocument.memberRechargerOrder = print.memberRechargeOrder;
                        printDocument.isGiveTicketToGuest = false;
                        printDocument.hsParameter = print.hsParameter;
                        // The footnote comes from the current printer setting, so each printer can
                        // print its own footer text on the same receipt data.
                        if (printDocument.hsParameter.ContainsKey("[foot_text]"))
                        {
                            printDocument.hsParameter["[foot_text]"] = su.footnote;
                        }
                        else
                        {
                            printDocument.hsParameter.Add("[foot_text]", su.footnote);
                        }

                        printDocument.isReprint = print.isReprint;
                        printDocument.printerSetting = su;
                        printDocument.DefaultPageSettings.Landscape = false;
                        printDocument.PrintController = new StandardPrintController();
                        // Only the first of two copies is marked as the guest copy. PrintInfo uses
                        // this flag to choose the retention label, mask the mobile number and skip
                        // the signature row. A reprint's single copy is never a guest copy.
                        if (k == 0 && printTimes > 1)
                        {
                            printDocument.isGiveTicketToGuest = true;
                        }
                        else
                        {
                            printDocument.isGiveTicketToGuest = false;
                        }

                        // Printers with a driver go through PrintDocument.Print, which raises
                        // PrintPage on this thread. Others are written to directly over a port.
                        if (su.isDriver)
                        {
                            printDocument.PrinterSettings.PrinterName = su.sysName;
                            // Paper and print width are taken from the driver's default paper
                            // size. PrintInfo then sets its own widths from the template, so these
                            // fields are not what it uses for layout.
                            printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                            printDocument.printWith = printDocument.DefaultPageSettings.PaperSize.Width;
                            printDocument.DefaultPageSettings.Margins.Left = 0;
                            printDocument.DefaultPageSettings.Margins.Top = 0;
                            printDocument.DefaultPageSettings.Margins.Right = 0;
                            printDocument.DefaultPageSettings.Margins.Bottom = 0;
                            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintFrontDesk);
                            printDocument.Print();
                        }
                        else
                        {
                            NoDriverPrintFrontDesk(printDocument);
                        }
                        // A 100 ms pause between copies and printers.
                        Thread.Sleep(100);
                    }
                    
                }
            }
            catch (System.Exception ex)
            {
                Log.BugInfo("会员充值打印失败!", ex.ToString(), "");
            }
        }

        #region Driver
        /// <summary>
        /// Draws the whole receipt on a single page. HasMorePages is always false, so content past
        /// the page is not continued.
        /// </summary>
        private void printDocument_PrintFrontDesk(object sender, PrintPageEventArgs e)
        {
            MyPrintDocument printDocument = (MyPrintDocument)sender;
            Graphics graphic = e.Graphics;
            // PrintInfo resets this to 0 and returns it as the vertical position below the last
            // printed line.
            int topLocation = 0; //起咱纵坐标

            PrintInfo(null, graphic, printDocument, ref topLocation);

            string text = ".";
            // Draws a "." in a size-1 font 15 units below the last line of content.
            PrintCommand.Instance().DrawStringWrap(graphic, new Font("Tahoma", 1), text, new Rectangle(0, topLocation + 15, 50, 50), StringAlignment.Near, false);

            e.HasMorePages = false;
        }

        #endregion

        #region 无驱动
        /// <summary>
        /// Opens the printer's port, sets up the printer, prints the layout as text through
        /// PrintInfo, feeds four lines and cuts the paper. The shared BeiYangOPOS.isStart flag is
        /// cleared on every exit path.
        /// </summary>
        private void NoDriverPrintFrontDesk(MyPrintDocument printDocument)
        {

            // isStart is a static flag shared by every no-driver print. This loop waits until no
            // other print holds the port, then takes it. The check and the set are done together
            // under a lock, so only one thread can take the port at a time.
            while (true)
            {
                lock (MyPrintDocument.noDriverPortLock)
                {
                    if (BeiYangOPOS.isStart == false)
                    {
                        BeiYangOPOS.isStart = true;
                        break;
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
            // From here on, the finally block is what releases the port flag and closes the port.
            BeiYangOPOS pos = new BeiYangOPOS();
            try
            {
                string noPortName = "";
                int baudRate = 0;

                noPortName = printDocument.printerSetting.noDrivePortName;
                // Port type "1" is serial, and its baud rate is parsed from the setting; an
                // unparsable value leaves baudRate at 0. Type "2" uses the printer IP as the port
                // name. Any other type uses noDrivePortName with baud 0.
                if (printDocument.printerSetting.noDrivePortType == 1.ToString())
                {
                    int.TryParse(printDocument.printerSetting.baudRate, out baudRate);
                }
                else if (printDocument.printerSetting.noDrivePortType == 2.ToString())
                {
                    noPortName = printDocument.printerSetting.printerIp;
                }

                int printTimes = 4;//尝试连接打开端口4次
                // Up to four open attempts, with the port closed and a 300 ms wait after each
                // failure. With printTimes counting 4, 3, 2, 1, a failure on the fourth attempt
                // logs the port name and returns. The finally block still closes the port.
                while (printTimes > 0)
                {
                    bool isOpen = pos.OpenPort(noPortName, baudRate);
                    if (isOpen == false && printTimes == 1)
                    {
                        BeiYangOPOS.isStart = false;
                        Log.BugInfo("充值小票打开端口：" + noPortName + " 失败!", "", "");
                        return;
                    }
                    if (isOpen)
                    {
                        break;
                    }
                    pos.ClosePrinterPort();
                    System.Threading.Thread.Sleep(300);
                    printTimes--;
                }

                // The result is compared with POS_SUCCESS as strings. On mismatch nothing is
                // printed, and the method returns after finally runs.
                nint ret = BeiYangOPOS.POS_SetMode(0);
                if (ret.ToString() != pos.POS_SUCCESS.ToString())
                {
                    BeiYangOPOS.isStart = false;
                    return;
                }
                BeiYangOPOS.POS_SetRightSpacing(0);
                BeiYangOPOS.POS_PL_Clear();
                BeiYangOPOS.POS_Reset();
                int topLocation = 0;
                // Passing a non-null BeiYangOPOS and a null Graphics sends every line to the port
                // instead of drawing it.
                PrintInfo(pos, null, printDocument, ref topLocation);
                BeiYangOPOS.POS_FeedLines(4);
                BeiYangOPOS.POS_CutPaper(1, 10);
            }
            catch (System.Exception ex)
            {
                Log.BugInfo("打印失败!", ex.ToString(), "");
            }
            finally
            {
                pos.ClosePrinterPort();
                BeiYangOPOS.isStart = false;
            }
        }
        #endregion
        #region 打印前台原始单
        /// <summary>
        /// Exactly one of beiYangOPOS and graphic is non-null, and that choice decides the output
        /// path in PrintLine and PrintMoreColumn. topLocation is reset to 0 and ends as the
        /// position after the last row.
        /// </summary>
        private void PrintInfo(BeiYangOPOS beiYangOPOS, Graphics graphic, MyPrintDocument printDocument, ref int topLocation)
        {
            DataTable dtFrontDesk = new DataTable();
            int paperWith = 0;
            int printWith = 0;
            // Template "0" uses the 80 layout table at width 271, and "1" uses the 58 table at
            // width 187. Any other value leaves an empty table with no rows, so nothing is
            // printed.
            if (printDocument.printerSetting.template == 0.ToString())
            {
                dtFrontDesk = Forms.Instance().dtRechargeBill_80;
                paperWith = 271;
                printWith = 271;
            }
            else if (printDocument.printerSetting.template == 1.ToString())
            {
                dtFrontDesk = Forms.Instance().dtRechargeBill_58;
                paperWith = 187;
                printWith = 187;
            }

            topLocation = 0;//起咱纵坐标
            foreach (DataRow drItem in dtFrontDesk.Rows)
            {
                string text1 = "" + drItem["text1"]; //要打印出的内容
                string text1ParameterName = "" + drItem["parameter_name1"]; //参数1
                string noDriveFontSize = "" + drItem["no_drive_font_size"];
                // A missing or non-numeric lines value leaves nlines at 0. location_x1 uses
                // int.Parse, so a non-numeric value throws and ends the receipt.
                uint.TryParse("" + drItem["lines"], out uint nlines);
                int location_x1 = int.Parse("" + drItem["location_x1"]); //打印横坐标开始位置
                StringAlignment strAlign = Forms.Instance().GetTextHorizontalAlignment("" + drItem["horizontal_alignment"]); //对齐方式
                Font font = Forms.Instance().GetTextFont("" + drItem["font_family"] + "," + drItem["font_size"] + "," + drItem["font_style"]); //文本字体格式
                string text2ParameterName = "" + drItem["parameter_name2"];
                string text3ParameterName = "" + drItem["parameter_name3"];

                // A row with no first placeholder prints its literal text1 across the full print
                // width.
                if (string.IsNullOrEmpty(text1ParameterName))
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, font, text1,
                        new Rectangle(location_x1, topLocation, printWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);

                }
                else
                {
                    int column_count = 0;
                    int.TryParse("" + drItem["column_count"], out column_count);
                    // An empty, zero or unparsable column_count is treated as a single column.
                    if (column_count == 0)
                    {
                        column_count = 1;
                    }
                    int location_x2 = int.Parse("" + drItem["location_x2"]); //打印横坐标开始位置
                    int location_x3 = int.Parse("" + drItem["location_x3"]); //打印横坐标开始位置

                    // Each column runs from its start to the next column's start or to the paper
                    // edge. For example, with width 271, x1=0, x2=120 and x3=200, the widths are
                    // 120, 80 and 71. With x2=0, column 1 gets the full 271 and column 2 gets 0.
                    int textWidth1 = paperWith - location_x1;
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
                        textWidth2 = paperWith - location_x2;
                    }
                    if (location_x3 > 0)
                    {
                        textWidth3 = paperWith - location_x3;
                    }

                    string textContext1 = "";
                    // A placeholder missing from hsParameter prints as empty text after the label,
                    // not as an error.
                    if (!string.IsNullOrEmpty(text1ParameterName) && printDocument.hsParameter.ContainsKey(text1ParameterName))
                    {
                        textContext1 = printDocument.hsParameter[text1ParameterName] + "";
                    }
                    string textContext2 = "";
                    if (!string.IsNullOrEmpty(text2ParameterName) && printDocument.hsParameter.ContainsKey(text2ParameterName))
                    {
                        textContext2 = printDocument.hsParameter[text2ParameterName] + "";
                    }
                    string textContext3 = "";
                    if (!string.IsNullOrEmpty(text3ParameterName) && printDocument.hsParameter.ContainsKey(text3ParameterName))
                    {
                        textContext3 = printDocument.hsParameter[text3ParameterName] + "";
                    }
                    if (column_count == 1)
                    {
                        // The signature line appears only on the store copy of an original print.
                        if (text1ParameterName == "[signature]")
                        {
                            if (printDocument.isReprint || printDocument.isGiveTicketToGuest)
                                continue;
                        }
                        else if (text1ParameterName == "[payName]")
                        {
                            // Each payment becomes "name：money ，". The trailing spaces and
                            // full-width commas are then trimmed. For example, payments A 10 and B
                            // 5 give "A：10 ，B：5". The row's own text1 label is not printed.
                            StringBuilder sb = new StringBuilder();
                            foreach (ApiMember_Paymet model in printDocument.memberRechargerOrder.memberPayment)
                            {
                                sb.Append(model.payName + "：" + model.money + " ，");
                            }
                            topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, font, sb.ToString().TrimEnd(' ', '，'),
                               new Rectangle(location_x1, topLocation, printWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                            continue;
                        }
                        else if (text1ParameterName == "[is_give_ticket_to_guest]")
                        {
                            // On a reprint this row is skipped entirely. On the guest copy it
                            // prints "顾客留存" plus the placeholder value and moves on. On the store
                            // copy text1 becomes "店内留存" and the row falls through to the common
                            // print below.
                            if (printDocument.isReprint)
                                continue;
                            
                            text1 = "店内留存";
                            if (printDocument.isGiveTicketToGuest)
                            {
                                text1 = "顾客留存";
                                topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, font, text1 + textContext1,
                                    new Rectangle(location_x1, topLocation, printWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                                continue;
                            }
                        }
                        else if (text1ParameterName == "[Mobile]")
                        {
                            // The number is masked on the guest copy of an original print, and on
                            // every copy unless isAllDisplayTel is "1". Only values of 11 or more
                            // characters are changed: characters 4 to 7 become stars, so
                            // "12345678901" prints as "123****8901".
                            if ((printDocument.isGiveTicketToGuest && !printDocument.isReprint) || (printDocument.bascInfo.isAllDisplayTel ?? "") != "1")
                            {
                                string tempStr = textContext1 ?? "";
                                if (tempStr.Length >= 11)
                                {
                                    tempStr = tempStr.Substring(0, 3) + "****" + tempStr.Substring(7);
                                }
                                textContext1 = tempStr;
                            }
                        }
                        string datetimeFormat = "" + drItem["datetime_format"];
                        // When the row gives a datetime format, the placeholder value must convert
                        // with Convert.ToDateTime, or the exception ends the receipt.
                        if (!string.IsNullOrEmpty(textContext1) && !string.IsNullOrEmpty(datetimeFormat))
                        {
                            textContext1 = (Convert.ToDateTime(textContext1)).ToString(datetimeFormat);
                        }
                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, font, text1 + textContext1,
                            new Rectangle(location_x1, topLocation, printWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                    }//一列
                    else
                    {
                        PrintMoreColumn(beiYangOPOS, graphic, column_count, drItem, font, textContext1, textContext2, textContext3,
                            location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, strAlign, printWith, ref topLocation, nlines, noDriveFontSize);
                    }
                }//else
            }//foreach
        }

        /// <summary>
        /// paperWith here receives the caller's printWith. Columns beyond column_count still have
        /// their texts read, but are only drawn on the driver path when column_count allows.
        /// </summary>
        void PrintMoreColumn(BeiYangOPOS beiYangOPOS, Graphics graphic, int column_count, DataRow drItem, Font textFont, string textContext1, string textContext2, string textContext3,
            int location_x1, int location_x2, int location_x3, int textWidth1, int textWidth2, int textWidth3, StringAlignment strAlign, int paperWith,
            ref int topLocation, uint nlines, string noDriveFontSize)
        {
            string text1 = "" + drItem["text1"];//要打印出的内容
            string text2 = "" + drItem["text2"];
            string text3 = "" + drItem["text3"];
            // Driver path: each column is drawn from the same top position within its own width
            // and passes its column number 1 to 3 to PrintLine. The row then ends at the lowest
            // bottom among the columns.
            if (beiYangOPOS == null)
            {
                int topLocation1 = 0;
                int topLocation2 = 0;
                int topLocation3 = 0;

                topLocation1 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text1 + textContext1,
                    new Rectangle(location_x1, topLocation, textWidth1, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                if(column_count >= 2)
                {
                    topLocation2 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text2 + textContext2,
                         new Rectangle(location_x2, topLocation, textWidth2, 1000), strAlign, false, 2, 0, nlines, true, noDriveFontSize);
                }
                if (column_count == 3)
                {
                    topLocation3 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, text3 + textContext3,
                            new Rectangle(location_x3, topLocation, textWidth3, 1000), strAlign, false, 3, 0, nlines, true, noDriveFontSize);
                }

                // Columns not drawn keep 0, so they never win the maximum. For example, column
                // bottoms of 40, 55 and 0 move topLocation to 55.
                int max = topLocation1;
                if (max < topLocation2)
                {
                    max = topLocation2;
                }
                if (max < topLocation3)
                {
                    max = topLocation3;
                }
                topLocation = max;
            }
            else
            {
                // Port path: each column's text is handed to Get88Str with twice its most_char
                // value. An unparsable most_char counts as 0. GetRowData then merges the three
                // column lists into whole text rows.
                int most_char1 = 0;
                int most_char2 = 0;
                int most_char3 = 0;
                int.TryParse("" + drItem["most_char1"], out most_char1);
                int.TryParse("" + drItem["most_char2"], out most_char2);
                int.TryParse("" + drItem["most_char3"], out most_char3);
                var colList1 = PrintCommand.Get88Str(text1 + textContext1, most_char1 * 2, 0);
                var colList2 = PrintCommand.Get88Str(text2 + textContext2, most_char2 * 2, 0);
                var colList3 = PrintCommand.Get88Str(text3 + textContext3, most_char3 * 2, 0);
                var rowDataList = PrintCommand.GetRowData(colList1, colList2, colList3, most_char1 * 2, most_char2 * 2, most_char3 * 2); //根据每列最大字符数获取行数据
                foreach (string rowDataItem in rowDataList)
                {
                    // Each merged row is printed from location_x1 across the full width, and
                    // topLocation advances row by row.
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, rowDataItem,
                         new Rectangle(location_x1, topLocation, paperWith, 1000), strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                }
            }
        }

        #endregion 打印前台原始单
    }
}
