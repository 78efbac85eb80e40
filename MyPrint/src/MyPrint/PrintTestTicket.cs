/*
 * Prints a test ticket on a single printer on a background thread. PrintFrontDeskTicket rejects a
 * null setting, checks a driver printer's name against the local printer list and passes the
 * setting to PrintFrontDeskMethod. The worker uses the first entry and either prints through a
 * PrintDocument whose PrintPage handler draws a fixed layout, or writes straight to the device
 * through BeiYangOPOS. The non-driver path here neither checks nor sets BeiYangOPOS.isStart.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using MyModel;
using System.Collections.Specialized;
using MyCommon;
using System.Windows.Forms;

namespace MyPrint
{
    /// <summary>
    /// Used as one shared instance obtained through Instance().
    /// </summary>
    public class PrintTestTicket
    {
        /// <summary>
        /// Holds the most recently started test thread; each call overwrites it.
        /// </summary>
        private Thread thFrontDeskTicket = null;
        public static PrintTestTicket myPrintTicket = null;

        /// <summary>
        /// Creates the instance on the first call and returns the same object on every later call.
        /// </summary>
        public static PrintTestTicket Instance()
        {
            if (myPrintTicket == null)
            {
                myPrintTicket = new PrintTestTicket();
            }
            return myPrintTicket;
        }

        /// <summary>
        /// 前台小票打印
        /// </summary>
        /// <param name="frontDeskPrintList"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public bool PrintFrontDeskTicket(NorralinPrinterSetting frontDeskPrintList, ref string errorInfo)
        {
            // A null setting fails at once with an error message and starts no thread.
            if (frontDeskPrintList == null)
            {
                errorInfo = "未连接打印机！！";
                return false;
            }
            ArrayList alUserPrintMachine = new ArrayList();
            // Set only for non-driver printers, which are accepted without any existence check.
            bool isNoDriverHasPrint = false;//判断非驱动打印是否有可以遍历的集合表示所有打印机都存在
            if (frontDeskPrintList.isDriver)
            {
                System.Collections.Generic.List<string> printers = PrintCommand.Instance().GetLocalPrinters();
                // When the driver name is not a local printer, errorInfo is set, the list stays
                // empty and the check below returns false.
                if (!printers.Contains(frontDeskPrintList.sysName))
                {
                    errorInfo = "未找到打印机:" + frontDeskPrintList.Name;
                }
                else
                {
                    alUserPrintMachine.Add((NorralinPrinterSetting)CloneObject.Clone(frontDeskPrintList));
                }
            }
            else
            {
                isNoDriverHasPrint = true;
                alUserPrintMachine.Add((NorralinPrinterSetting)CloneObject.Clone(frontDeskPrintList));
            }
            // Only a driver printer that was not found gets here with an empty list and no flag,
            // so only that case returns false.
            if (alUserPrintMachine.Count == 0 && !isNoDriverHasPrint)
            {
                return false;
            }
            PrintFrontDeskModel print = new PrintFrontDeskModel();
            print.alUserPrintMachine = alUserPrintMachine;
          
            //启动打印线程
            thFrontDeskTicket = new Thread(new ParameterizedThreadStart(PrintFrontDeskMethod));
            thFrontDeskTicket.IsBackground = true;
            thFrontDeskTicket.Start(print);
            // True only means the test job was started; its outcome is only logged.
            return true;
        }

        /// <summary>
        /// 线程打印
        /// </summary>
        /// <param name="printParm"></param>
        private void PrintFrontDeskMethod(object printParm)
        {
            try
            {
                PrintFrontDeskModel print = (PrintFrontDeskModel)printParm;         
                //只用打印机列表之中的第一台打印机
                if (print.alUserPrintMachine.Count < 1)
                { 
                    return;
                }
                // The list holds at most one setting, and only the first entry is used.
                NorralinPrinterSetting printerSetting = (NorralinPrinterSetting)print.alUserPrintMachine[0];
                MyPrintDocument pdMyDocument = new MyPrintDocument();
                pdMyDocument.isGiveTicketToGuest = false;
                pdMyDocument.printerSetting = printerSetting;
                pdMyDocument.DefaultPageSettings.Landscape = false;
                pdMyDocument.PrintController = new StandardPrintController();
                #region 是否打印给客人
                // Copies isPrintCustomer onto the document; the test page drawing below does not
                // read it.
                if (printerSetting.isPrintCustomer)
                {
                    pdMyDocument.isGiveTicketToGuest = true;
                }
                else
                {
                    pdMyDocument.isGiveTicketToGuest = false;
                }
                #endregion
                if (printerSetting.isDriver)//驱动打印
                {
                    pdMyDocument.PrinterSettings.PrinterName = printerSetting.sysName;
                    pdMyDocument.paperWith = pdMyDocument.DefaultPageSettings.PaperSize.Width;//取得纸张宽度
                    // With OriginAtMargins on, drawing starts at the margin corner, which the zero
                    // margins below put at the page corner.
                    pdMyDocument.OriginAtMargins = true;
                    pdMyDocument.DefaultPageSettings.Margins.Left = 0;
                    pdMyDocument.DefaultPageSettings.Margins.Top = 0;
                    pdMyDocument.DefaultPageSettings.Margins.Right = 0;
                    pdMyDocument.DefaultPageSettings.Margins.Bottom = 0;
                    pdMyDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintFrontDesk);
                    pdMyDocument.Print();
                    // A 100 ms pause after the driver job finishes.
                    Thread.Sleep(100);
                }
                else//非驱动打印
                {
                    NoDriverPrintFrontDesk(pdMyDocument);
                }
            }
            catch(Exception ex)
            {
                // Errors from either path are only logged.
                Log.BugInfo("前台收银打印测试失败!", ex.ToString(), "");
            }
        }

        /// <summary>
        /// 非驱动打印
        /// </summary>
        /// <param name="printDocument"></param>
        private void NoDriverPrintFrontDesk(MyPrintDocument printDocument)
        {
            BeiYangOPOS beiYangOPOS = new BeiYangOPOS();
            string portName = "";
            int baudRateNum = 0;
            // Port selection works as in the sales ticket: COM reads the baud rate, IP replaces
            // the port with printerIp.
            portName = printDocument.printerSetting.noDrivePortName;
            if (printDocument.printerSetting.noDrivePortType == ((int)NorralinPrinterSetting.NoDrivePortType.COM).ToString())
            {
                Int32.TryParse(printDocument.printerSetting.baudRate, out baudRateNum);
            }
            else if (printDocument.printerSetting.noDrivePortType == ((int)NorralinPrinterSetting.NoDrivePortType.IP).ToString())
            {
                portName = printDocument.printerSetting.printerIp;
            }
            // A single open attempt with no retry; if it fails, the test ends without a log entry.
            if (!beiYangOPOS.OpenPort(portName, baudRateNum))
            {
                return;
            }

            // If the mode result does not match POS_SUCCESS as a string, the test ends here.
            IntPtr rtnVal = BeiYangOPOS.POS_SetMode(0x00);
            if (rtnVal.ToString() != beiYangOPOS.POS_SUCCESS.ToString())
            {
                // The port is closed before this early return so later jobs can open it.
                beiYangOPOS.ClosePrinterPort();
                return;
            }
            int print_x = 0;
            if (printDocument.printerSetting.template == ((int)NorralinPrinterSetting.PrinterTemplate.klp80).ToString())
            {
                print_x = 271;
            }
            else if (printDocument.printerSetting.template == ((int)NorralinPrinterSetting.PrinterTemplate.kLP58).ToString())
            {
                print_x = 187;
            }

            BeiYangOPOS.POS_SetRightSpacing(0);//右间距
            BeiYangOPOS.POS_PL_Clear();
            BeiYangOPOS.POS_Reset();
            // The title text is built by PrintDescribe.GetRemark, encoded as GB18030 bytes and
            // written raw to the device handle.
            byte[] printcontext = System.Text.Encoding.GetEncoding("GB18030").GetBytes(PrintDescribe.GetRemark("打印机测试", "96", "0", "4", "1"));
            beiYangOPOS.WriteFile(beiYangOPOS.POS_IntPtr, printcontext, Convert.ToUInt32(printcontext.Length));
            BeiYangOPOS.POS_FeedLines(2);//走2行
            BeiYangOPOS.POS_FeedLines(2);//走2行
            // Prints the printer's configured name, then the success line.
            BeiYangOPOS.POS_S_TextOut(printDocument.printerSetting.Name, 30, 1, 1, beiYangOPOS.POS_FONT_TYPE_STANDARD, beiYangOPOS.POS_FONT_STYLE_NORMAL);
            BeiYangOPOS.POS_FeedLines(1);//走1行
            BeiYangOPOS.POS_S_TextOut(string.Format("测试打印成功！"),
                                     30, 1, 1, beiYangOPOS.POS_FONT_TYPE_STANDARD, beiYangOPOS.POS_FONT_STYLE_NORMAL);
            BeiYangOPOS.POS_FeedLines(2);//走2行
            // On this path any type other than 收银打印 prints as 后厨打印; the driver page below also has
            // a third label, 标签打印.
            string printerType = printDocument.printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.收银打印 ? "收银打印" : "后厨打印";
            printcontext = System.Text.Encoding.GetEncoding("GB18030").GetBytes(PrintDescribe.GetRemark(printerType, "12", "0", "6", "1"));
            beiYangOPOS.WriteFile(beiYangOPOS.POS_IntPtr, printcontext, Convert.ToUInt32(printcontext.Length));
            BeiYangOPOS.POS_FeedLines(4);//走4行
            BeiYangOPOS.POS_CutPaper(1, 20);
            // Closes the port, then waits 200 ms before the thread ends.
            beiYangOPOS.ClosePrinterPort();
            System.Threading.Thread.Sleep(200);
        }

        /// <summary>
        /// 打印实例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintFrontDesk(object sender, PrintPageEventArgs e)
        {
            MyPrintDocument printDocument = ((MyPrintDocument)sender);
            StringBuilder textString = new StringBuilder();

            #region 参数定义
            int topLocation = 0;
            // Starts from the document's widths, then takes 271 for klp80 or 187 for kLP58 when
            // the template matches one of them.
            int paperWith = printDocument.paperWith;
            int printWith = printDocument.printWith;
            if (printDocument.printerSetting.template == ((int)NorralinPrinterSetting.PrinterTemplate.klp80).ToString())
            {
                printWith = 271;
                paperWith = 271;
            }
            else if (printDocument.printerSetting.template == ((int)NorralinPrinterSetting.PrinterTemplate.kLP58).ToString())
            {
                printWith = 187;
                paperWith = 187;
            }
            #endregion

            Graphics graphic = e.Graphics;


            //第一联内容
            #region 第一联
            if (printDocument.printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.标签打印)
            {
                // Label printers start 10 units lower.
                topLocation = topLocation + 10;
            }
            // Each DrawStringWrap returns the y position below its text, and that becomes the top
            // of the next line.
            topLocation = PrintCommand.Instance().DrawStringWrap(graphic, Forms.Instance().GetTextFont("Tahoma,16,False,False,False,False"),
                 "打印机测试", new Rectangle(0, topLocation, paperWith, 1000), Forms.Instance().GetTextHorizontalAlignment("2"), false);
            topLocation = topLocation + 10;
            topLocation = PrintCommand.Instance().DrawStringWrap(graphic, Forms.Instance().GetTextFont("Tahoma,9,False,False,False,False"),
              printDocument.printerSetting.Name, new Rectangle(20, topLocation, paperWith, 1000), Forms.Instance().GetTextHorizontalAlignment("1"), false);
            topLocation = PrintCommand.Instance().DrawStringWrap(graphic, Forms.Instance().GetTextFont("Tahoma,9,False,False,False,False"),
                "测试打印成功！", new Rectangle(20, topLocation, paperWith, 1000), Forms.Instance().GetTextHorizontalAlignment("1"), false);
            topLocation = topLocation + 20;
            // Picks one of three labels by printer type, falling back to 标签打印 for any type that is
            // neither cashier nor kitchen.
            topLocation = PrintCommand.Instance().DrawStringWrap(graphic, Forms.Instance().GetTextFont("Tahoma,9,False,False,False,False"),
                printDocument.printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.收银打印 ? "收银打印" :
                printDocument.printerSetting.Type == (int)NorralinPrinterSetting.PrinterType.后厨打印 ? "后厨打印" : "标签打印",
                new Rectangle(0, topLocation, paperWith, 1000), Forms.Instance().GetTextHorizontalAlignment("3"), false);
            // A one-point dot is drawn 15 units below the last line, so the page ends just past
            // the text.
            PrintCommand.Instance().DrawStringWrap(graphic, Forms.Instance().GetTextFont("Tahoma,1,False,False,False,False"),
                ".", new Rectangle(0, topLocation + 15, paperWith, 1000), Forms.Instance().GetTextHorizontalAlignment("1"), false);
            #endregion
           
            // The test layout always fits on a single page.
            e.HasMorePages = false;
        }
    }
}
