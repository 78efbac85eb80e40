/*
 * Prints a shift-handover ticket on every printer that passes the printer check. PrintTicket fills
 * one Hashtable of bracketed placeholders with formatted values from the shift record. For each
 * printer it then either prints through System.Drawing.Printing, where printDocument_PrintPage
 * draws on the page Graphics, or writes to a port through NoDriverPrint. Both paths call
 * PrintInfo, which walks the rows of a layout template, skips rows that don't apply, expands
 * per-payment detail lists and passes multi-column rows to PrintMoreColumn. Each call passes one
 * of the BeiYangOPOS object and the Graphics as null; PrintMoreColumn picks its output path by
 * whether the BeiYangOPOS object is null. Port printing is serialized by the static
 * BeiYangOPOS.isStart flag, and the vertical position is passed along by ref.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MyModel;
using MyPrint;
using MyCommon;

namespace MyPrint
{
    public class PrintShiftTicket
    {
        //单例
        public static PrintShiftTicket myPrintShiftTicket = null;

        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterward.
        /// </summary>
        public static PrintShiftTicket Instance()
        {
            if (myPrintShiftTicket == null) myPrintShiftTicket = new PrintShiftTicket();
            return myPrintShiftTicket;
        }
        /// <summary>
        ///打印交班小票
        /// </summary>
        /// <param name="bascInfo">基本信息</param>
        /// <param name="frontDeskPrintList">打印机</param>
        /// <param name="shiftRecord">交班信息</param>
        /// <param name="errorInfo">错误信息</param>
        public bool PrintTicket(BasicInfo bascInfo, List<NorralinPrinterSetting> frontDeskPrintList, NorralinShiftRecord shiftRecord, ref string errorInfo)
        {
            // isHasPrintmachine fills this list through the ref argument with the printers to use.
            // When that check fails, PrintTicket returns false, with errorInfo passed back by ref
            // from the check.
            ArrayList arrPrint = new ArrayList();

            //检查打印机是否存在
            if (!Forms.Instance().isHasPrintmachine(ref arrPrint, frontDeskPrintList, ref errorInfo)) return false;

            //构造打印模板中需要的参数
            Hashtable hsParameter = new Hashtable();
            // PrintInfo looks up the template's parameter_name values in this table. Each key must
            // be added only once, since Hashtable.Add throws ArgumentException on a duplicate key.
            hsParameter.Add("[ShopName]", bascInfo.restName);   //门店名称
            hsParameter.Add("[DeviceNo]", bascInfo.deviceNo);   //机器号
            hsParameter.Add("[UserName]", bascInfo.name);   //员工姓名
            hsParameter.Add("[CreateTime]", ((NorralinChain)shiftRecord).createTime);   //交班时间
            hsParameter.Add("[LastShiftTime]", shiftRecord.lastShiftTime);   //最后一次交班时间
            // Amounts use the "0.##" format, which drops trailing zeros: 10.00 prints as "10" and
            // 12.50 as "12.5".
            hsParameter.Add("[SparePrice]", shiftRecord.sparePrice.ToString("0.##"));   //备用金

            //交班统计
            hsParameter.Add("[totalPreferentialMoney]", shiftRecord.preferentialStatistics.totalPreferentialMoney.ToString("0.##"));   //合计优惠
            // Counts are turned into text with a unit suffix appended, so the template supplies
            // only the label.
            hsParameter.Add("[useIntegral]", shiftRecord.preferentialStatistics.useIntegral.ToString() + "分");   //积分抵用
            hsParameter.Add("[realIntegralMoney]", shiftRecord.preferentialStatistics.realIntegralMoney.ToString("0.##"));   //合计积分抵用
            hsParameter.Add("[billFreeCount]", shiftRecord.preferentialStatistics.billFreeCount.ToString() + "单");   //整单免单
            hsParameter.Add("[billFreePayableCost]", shiftRecord.preferentialStatistics.billFreePayableCost.ToString("0.##"));   //整单免单
            hsParameter.Add("[manualDiscountCount]", shiftRecord.preferentialStatistics.manualDiscountCount.ToString() + "单");   //人工折扣
            hsParameter.Add("[manualDiscount]", shiftRecord.preferentialStatistics.manualDiscount.ToString("0.##"));   //人工折扣
            hsParameter.Add("[memberPriceDiscountCount]", shiftRecord.preferentialStatistics.memberPriceDiscountCount.ToString() + "单");   //会员价优惠
            hsParameter.Add("[memberPriceDiscountMoney]", shiftRecord.preferentialStatistics.memberPriceDiscountMoney.ToString("0.##"));   //会员价优惠
            hsParameter.Add("[memberDiscountCount]", shiftRecord.preferentialStatistics.memberDiscountCount.ToString() + "单");   //会员优惠
            hsParameter.Add("[memberDiscountMoney]", shiftRecord.preferentialStatistics.memberDiscountMoney.ToString("0.##"));   //会员优惠
            hsParameter.Add("[singleDiscountCount]", shiftRecord.preferentialStatistics.singleDiscountCount.ToString() + "单");   //单品折扣
            hsParameter.Add("[singleDiscountMoeny]", shiftRecord.preferentialStatistics.singleDiscountMoeny.ToString("0.##"));  //单品折扣
            hsParameter.Add("[realCreditsCount]", shiftRecord.preferentialStatistics.realCreditsCount.ToString() + "张");   //实收代金券
            hsParameter.Add("[realCreditsMoney]", shiftRecord.preferentialStatistics.realCreditsMoney.ToString("0.##"));  //实收代金券
            hsParameter.Add("[realCouponCount]", shiftRecord.preferentialStatistics.realCouponCount.ToString() + "张");   //实收代金卷
            hsParameter.Add("[realCouponMoney]", shiftRecord.preferentialStatistics.realCouponMoney.ToString("0.##"));   //实收代金卷
            hsParameter.Add("[voucherCount]", shiftRecord.preferentialStatistics.voucherCount.ToString() + "张");   //兑换券
            hsParameter.Add("[realVoucherMoney]", shiftRecord.preferentialStatistics.realVoucherMoney.ToString("0.##"));   //兑换券


            hsParameter.Add("[normalCount]", shiftRecord.billStatisticsEntity.normalCount.ToString());   //正常消费单
            hsParameter.Add("[returnBillCount]", shiftRecord.billStatisticsEntity.returnBillCount.ToString());   //整单退菜单
            hsParameter.Add("[returnDishCount]", shiftRecord.billStatisticsEntity.returnDishCount.ToString());   //退菜中 单
            hsParameter.Add("[changeDishCount]", shiftRecord.billStatisticsEntity.changeDishCount.ToString());   //换单
            hsParameter.Add("[noCheckDeliveryCount]", shiftRecord.billStatisticsEntity.noCheckDeliveryCount.ToString());   //未送餐
            // This value is stored as it is instead of through ToString. PrintInfo reads every
            // value through string.Concat, so it still renders as text.
            hsParameter.Add("[cancelDeliveryCount]", shiftRecord.billStatisticsEntity.cancelDeliveryCount);   //订单取消单


            // Every printer in arrPrint receives the same hsParameter table and the same shift
            // record.
            foreach (NorralinPrinterSetting item in arrPrint)
            {
                MyPrintDocument printDocument = new MyPrintDocument();
                printDocument.hsParameter = hsParameter;
                printDocument.printerSetting = item;
                printDocument.DefaultPageSettings.Landscape = false;//纸张默认方向  竖向
                printDocument.shiftRecord = shiftRecord;//交班信息
                // StandardPrintController prints without the progress dialog that the default
                // controller shows.
                printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                //驱动打印
                if (item.isDriver == true)
                {
                    printDocument.PrinterSettings.PrinterName = item.sysName;
                    printDocument.paperWith = printDocument.DefaultPageSettings.PaperSize.Width;
                    printDocument.printWith = printDocument.DefaultPageSettings.PaperSize.Width;

                    printDocument.DefaultPageSettings.Margins.Left = 0;
                    printDocument.DefaultPageSettings.Margins.Top = 0;
                    printDocument.DefaultPageSettings.Margins.Right = 0;
                    printDocument.DefaultPageSettings.Margins.Bottom = 0;
                    printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintPage);
                    // Print runs synchronously and raises PrintPage, so the ticket is drawn before
                    // the next printer is handled. An exception thrown while drawing, such as a
                    // FormatException from a template row, propagates out of PrintTicket.
                    printDocument.Print();
                }
                else
                {
                    // Failures in port printing are logged inside NoDriverPrint and not reported
                    // here, so PrintTicket still returns true.
                    NoDriverPrint(printDocument);
                }
                System.Threading.Thread.Sleep(100);
            }

            return true;
        }

        //POS非驱动打印
        private void NoDriverPrint(MyPrintDocument printDocument)
        {
            // Waits in 100 ms steps until no other port print holds the static isStart flag, then
            // claims it. The finally block releases the flag on whichever path the method leaves
            // by.
            while (BeiYangOPOS.isStart)
            {
                System.Threading.Thread.Sleep(100);
            }
            BeiYangOPOS.isStart = true;
            BeiYangOPOS beiYangOPOS = new BeiYangOPOS();
            try
            {
                string noDrivePortName = "";
                int nBaudRate = 0;

                //串口打印
                noDrivePortName = printDocument.printerSetting.noDrivePortName;
                // Port type "1" is a serial port: its baud rate is parsed from the setting and
                // stays 0 if parsing fails. Type "2" replaces the port name with the printer's IP
                // address and leaves the baud rate at 0. Any other type opens noDrivePortName with
                // baud rate 0.
                if (printDocument.printerSetting.noDrivePortType == 1.ToString())
                {
                    int.TryParse(printDocument.printerSetting.baudRate, out nBaudRate);
                }
                else if (printDocument.printerSetting.noDrivePortType == 2.ToString())    //网络打印
                {
                    noDrivePortName = printDocument.printerSetting.printerIp;
                }

                // Allows up to four attempts. After each failed open, the port is closed and the
                // method waits 300 ms. A failure on the fourth attempt logs and returns, and the
                // finally block still closes the port.
                int tryTimes = 4;
                bool result;
                while (tryTimes > 0)
                {
                    result = beiYangOPOS.OpenPort(noDrivePortName, nBaudRate);
                    if (!result && tryTimes == 1)
                    {
                        BeiYangOPOS.isStart = false;
                        Log.BugInfo("交班小票打开端口：" + noDrivePortName + " 失败!", "", "");
                        return;
                    }
                    else if (result)
                        break;
                    else
                    {
                        beiYangOPOS.ClosePrinterPort();
                        System.Threading.Thread.Sleep(300);
                        tryTimes--;
                    }
                }

                //设置打印模式
                IntPtr result_mode = BeiYangOPOS.POS_SetMode(0);
                // The mode result is compared with POS_SUCCESS by its string form. Any other
                // result abandons the ticket before anything is printed, and the finally block
                // closes the port.
                if (result_mode.ToString() != beiYangOPOS.POS_SUCCESS.ToString())
                {
                    BeiYangOPOS.isStart = false;
                    return;
                }
                BeiYangOPOS.POS_SetRightSpacing(0);
                BeiYangOPOS.POS_PL_Clear();
                BeiYangOPOS.POS_Reset();

                int numalinecount = 0;
                // PrintInfo receives a null Graphics here, so PrintMoreColumn takes its port
                // branch for every multi-column row.
                PrintInfo(beiYangOPOS, null, printDocument, ref numalinecount);

                // Three blank lines are fed after the content, before the paper is cut.
                BeiYangOPOS.POS_FeedLines(3);
                BeiYangOPOS.POS_CutPaper(1, 10);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller carries on with the next
                // printer.
                Log.BugInfo("打印失败!", ex.ToString(), "");
            }
            finally
            {
                beiYangOPOS.ClosePrinterPort();
                BeiYangOPOS.isStart = false;
            }
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The sender is the MyPrintDocument that PrintTicket built, carrying the printer
            // setting, the parameters and the shift record.
            MyPrintDocument printDocument = (MyPrintDocument)sender;
            System.Drawing.Graphics graphic = e.Graphics;
            int numalinecount = 0;


            PrintInfo(null, graphic, printDocument, ref numalinecount);

            // After PrintInfo returns, numalinecount holds the y position below the last line, and
            // a single period in a 1-point font is drawn 15 units below it. Everything goes on
            // this one page, since HasMorePages is then set to false.
            PrintCommand.Instance().DrawStringWrap(graphic, new System.Drawing.Font("Tahoma", 1, System.Drawing.FontStyle.Regular),
            ".", new System.Drawing.Rectangle(0, numalinecount + 15, 50, 50), System.Drawing.StringAlignment.Near, false);

            //一张小票打印结束
            e.HasMorePages = false;
        }


        /// <summary>
        ///打印信息
        /// </summary>
        /// <param name="beiYangOPOS"></param>
        /// <param name="graphic"></param>
        /// <param name="printDocument"></param>
        private void PrintInfo(BeiYangOPOS beiYangOPOS, System.Drawing.Graphics graphic, MyPrintDocument printDocument, ref int topLocation)
        {
            // Template "0" selects dtShift_80 with width 271, and "1" selects dtShift_58 with
            // width 185. Any other value leaves an empty table and width 0, so nothing is printed
            // and topLocation stays 0.
            DataTable dtItemlist = new DataTable();
            int paperWith = 0;
            int pagerWith_print = 0;
            if (printDocument.printerSetting.template == 0.ToString())
            {
                dtItemlist = Forms.Instance().dtShift_80;
                paperWith = 271;
                pagerWith_print = 271;
            }
            else if (printDocument.printerSetting.template == 1.ToString())
            {
                dtItemlist = Forms.Instance().dtShift_58;
                paperWith = 185;
                pagerWith_print = 185;
            }

            // topLocation restarts at 0 for every ticket and is moved down by each printed line.
            topLocation = 0;

            // The detail rows of [RestTotal], [cashier] and [recharge] build these sums as they
            // print, and the matching [TotalMoney] row reads them. Each detail row must therefore
            // come before its total row in the template; a total row placed first prints 0.
            decimal repaymentAmount = 0;    //还款单合计金额
            decimal paymentAmount = 0;      //付款单合计金额
            decimal totalMoneyAmount = 0;   //充值合计金额


            foreach (System.Data.DataRow dr in dtItemlist.Rows)
            {
                //text
                string str_text1 = string.Concat(dr["text1"]);

                //参数text
                string str_parameter_name1 = string.Concat(dr["parameter_name1"]);

                //统计类型
                string str_statistical_type = string.Concat(dr["statistical_type"]);

                //POS打印字体大小
                string noDriveFontSize = string.Concat(dr["no_drive_font_size"]);

                //过滤
                if (str_statistical_type == "[Total]" && printDocument.shiftRecord.isRestBussiness == true ||
                        str_statistical_type == "[RestTotal]" && printDocument.shiftRecord.isRestBussiness == false)
                {
                    // && binds tighter than ||, so the filter drops [Total] rows in restaurant
                    // business and [RestTotal] rows otherwise. Only one of the two income
                    // summaries ever prints.
                    continue;
                }

                //空行
                uint nlines = 0;
                // A missing or non-numeric lines value gives 0 blank lines. location_x1, by
                // contrast, is parsed with int.Parse, so an empty or non-numeric value throws
                // FormatException and ends the ticket.
                uint.TryParse(string.Concat(dr["lines"]), out nlines);

                //x1
                int location_x1 = int.Parse(string.Concat(dr["location_x1"]));

                //对齐方式
                System.Drawing.StringAlignment textHorAlign = Forms.Instance().GetTextHorizontalAlignment(string.Concat(dr["horizontal_alignment"]));
                // Font family, size and style are joined with commas into one spec for
                // GetTextFont.
                System.Drawing.Font textFont = Forms.Instance().GetTextFont(string.Format("{0},{1},{2}", string.Concat(dr["font_family"]), string.Concat(dr["font_size"]), string.Concat(dr["font_style"])));

                //x2
                string str_parameter_name2 = string.Concat(dr["parameter_name2"]);

                //x3
                string str_parameter_name3 = string.Concat(dr["parameter_name3"]);

                // A [cashier] or [recharge] row of any kind, plain text included, is skipped when
                // its entity is null or has no detail entries, so that whole section drops out of
                // the ticket.
                if (str_statistical_type == "[cashier]")
                {
                    if (printDocument.shiftRecord.cashierDetailEntity != null)
                    {
                        if (printDocument.shiftRecord.cashierDetailEntity.shiftDetail.Count == 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                if (str_statistical_type == "[recharge]")
                {
                    if (printDocument.shiftRecord.rechargeDetailEntity != null)
                    {
                        if (printDocument.shiftRecord.rechargeDetailEntity.shiftDetail.Count == 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                //如果没有单列打印参数 直接打印文字
                if (string.IsNullOrEmpty(str_parameter_name1) && string.IsNullOrEmpty(str_parameter_name2) &&
                    string.IsNullOrEmpty(str_parameter_name3) && string.IsNullOrEmpty(str_statistical_type))
                {
                    // A row with no parameter names and no statistical type is a fixed caption,
                    // and only its text1 is printed.
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, str_text1, new System.Drawing.Rectangle(location_x1, topLocation, pagerWith_print, 1000), textHorAlign, false, 1, 0, nlines, true, noDriveFontSize);
                }
                else
                {
                    int column_count = 0;
                    int.TryParse(string.Concat(dr["column_count"]), out column_count);
                    // A missing, non-numeric or zero column count is treated as one column.
                    if (column_count == 0) column_count = 1;

                    // These are also parsed with int.Parse, so every row that reaches here must
                    // hold numbers in location_x2 and location_x3, with 0 for an unused column.
                    int location_x2 = int.Parse(string.Concat(dr["location_x2"]));
                    int location_x3 = int.Parse(string.Concat(dr["location_x3"]));
                    // Each column spans up to the next column's x, and the last used column spans
                    // to the paper width. Example: with paper width 271 and x1 0, x2 120, x3 200,
                    // the widths are 120, 80 and 71. If x3 is 0, the second column gets 151.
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

                    //取得累计,1
                    string str_text_value1 = "";
                    // An empty parameter name, or one that isn't a key in hsParameter, leaves its
                    // value empty, so only the label prints.
                    if (!string.IsNullOrEmpty(str_parameter_name1) && printDocument.hsParameter.ContainsKey(str_parameter_name1))
                    {
                        str_text_value1 = string.Concat(printDocument.hsParameter[str_parameter_name1]);
                    }

                    //取得累计,2
                    string str_text_value2 = "";
                    if (!string.IsNullOrEmpty(str_parameter_name2) && printDocument.hsParameter.ContainsKey(str_parameter_name2))
                    {
                        str_text_value2 = string.Concat(printDocument.hsParameter[str_parameter_name2]);
                    }

                    //取得累计,3
                    string str_text_value3 = "";
                    if (!string.IsNullOrEmpty(str_parameter_name3) && printDocument.hsParameter.ContainsKey(str_parameter_name3))
                    {
                        str_text_value3 = string.Concat(printDocument.hsParameter[str_parameter_name3]);
                    }

                    if (column_count == 1)
                    {
                        //格式化时间
                        string dataTimeFormat = string.Concat(dr["datetime_format"]);
                        // When a datetime_format is given, the value is parsed with
                        // Convert.ToDateTime under the current culture and reformatted. A value
                        // that doesn't parse is blanked rather than printed raw.
                        if (!string.IsNullOrEmpty(str_text_value1) && !string.IsNullOrEmpty(dataTimeFormat))
                        {
                            try
                            {
                                str_text_value1 = Convert.ToDateTime(str_text_value1).ToString(dataTimeFormat);
                            }
                            catch
                            {
                                str_text_value1 = "";
                            }
                        }

                        //餐饮业务
                        if (printDocument.shiftRecord.isRestBussiness)
                        {
                            // In restaurant business, the [SparePrice] row is dropped entirely and
                            // a [title] row gets a fixed heading in place of its own text.
                            if (str_parameter_name1 == "[SparePrice]")
                                continue;
                            if (str_parameter_name1 == "[title]")
                                str_text1 = "【本店今日实收统计】";
                        }
                        topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, str_text1 + str_text_value1, new System.Drawing.Rectangle(location_x1, topLocation, pagerWith_print, 1000), textHorAlign, false, 1, 0, nlines, true, noDriveFontSize);
                    }
                    else
                    {
                        // Multi-column rows of the four summary types are checked in turn. A row
                        // not taken by the [Total], [RestTotal] or [cashier] branches falls
                        // through to the final if, whose else prints the three looked-up values as
                        // they are.
                        if (str_statistical_type == "[Total]")
                        {
                            if (printDocument.shiftRecord.incomeSummaryRecordEntity != null)
                            {
                                // A [PayName] row prints once per payment detail: the name
                                // followed by a colon, the paid amount and the stocktaking amount.
                                // The continue then skips the generic print.
                                if (str_parameter_name1 == "[PayName]")
                                {
                                    foreach (IncomeSummaryDetail item in printDocument.shiftRecord.incomeSummaryRecordEntity.shiftDetail)
                                    {
                                        IncomeSummaryDetail tempObj = item;
                                        PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, tempObj.PayName + "：", tempObj.PayMoney.ToString("0.##"), tempObj.StocktakingMoney.ToString("0.##"), location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                    }
                                    continue;
                                }
                                else if (str_parameter_name2 == "[TotalMoney]")
                                {
                                    // The [TotalMoney] row of [Total] takes both totals from the
                                    // entity itself rather than summing the details.
                                    PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, str_text_value1, printDocument.shiftRecord.incomeSummaryRecordEntity.totalMoney.ToString("0.##"), printDocument.shiftRecord.incomeSummaryRecordEntity.stocktakingMoney.ToString("0.##"), location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                    continue;
                                }
                            }
                        }
                        if (str_statistical_type == "[RestTotal]")
                        {
                            if (printDocument.shiftRecord.incomeSummaryRecordEntity != null)
                            {
                                if (str_parameter_name1 == "[PayName]")
                                {
                                    foreach (IncomeSummaryDetail item in printDocument.shiftRecord.incomeSummaryRecordEntity.shiftDetail)
                                    {
                                        IncomeSummaryDetail tempObj = item;
                                        // In the [RestTotal] detail lines, the third column
                                        // repeats the row's looked-up value. The paid amounts are
                                        // summed into repaymentAmount for the total row.
                                        PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, tempObj.PayName + "：", tempObj.PayMoney.ToString("0.##"), str_text_value3, location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                        repaymentAmount += tempObj.PayMoney;
                                    }
                                    continue;
                                }
                                else if (str_parameter_name2 == "[TotalMoney]")
                                {
                                    // The total row leaves the first column empty and prints the
                                    // running sum. The sum is complete only when every detail row
                                    // printed before this one.
                                    PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, "", repaymentAmount.ToString("0.##"), str_text_value3, location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                    continue;
                                }
                            }
                        }
                        if (str_statistical_type == "[cashier]")
                        {
                            if (printDocument.shiftRecord.cashierDetailEntity != null)
                            {
                                if (str_parameter_name1 == "[PayName]" && str_statistical_type == "[cashier]")
                                {
                                    foreach (ShiftDetail item in printDocument.shiftRecord.cashierDetailEntity.shiftDetail)
                                    {
                                        // Cashier detail lines show the bill count in the third
                                        // column, and their paid amounts are summed into
                                        // paymentAmount.
                                        PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, item.PayName + "：", item.PayMoney.ToString("0.##"), item.billCount, location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                        paymentAmount += item.PayMoney;
                                    }
                                    continue;
                                }
                                else if (str_parameter_name2 == "[TotalMoney]" && str_statistical_type == "[cashier]")
                                {
                                    PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, "", paymentAmount.ToString("0.##"), str_text_value3, location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                    continue;
                                }
                            }
                        }
                        // The else below belongs to this if alone. A [recharge] row that is
                        // neither a [PayName] nor a [TotalMoney] row prints nothing, while
                        // unmatched rows of the other types reach that else and print generically.
                        if (str_statistical_type == "[recharge]")
                        {
                            if (printDocument.shiftRecord.rechargeDetailEntity != null)
                            {
                                if (str_parameter_name1 == "[PayName]" && str_statistical_type == "[recharge]")
                                {
                                    foreach (ShiftDetail item in printDocument.shiftRecord.rechargeDetailEntity.shiftDetail)
                                    {
                                        // Recharge details print the name and amount, with the
                                        // row's looked-up value as the third column. No continue
                                        // is needed here, since nothing follows in the loop body.
                                        PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, item.PayName + "：", item.PayMoney.ToString("0.##"), str_text_value3, location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                        totalMoneyAmount += item.PayMoney;
                                    }
                                }
                                else if (str_parameter_name2 == "[TotalMoney]" && str_statistical_type == "[recharge]")
                                {
                                    PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, "", totalMoneyAmount.ToString("0.##"), str_text_value3, location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                                }
                            }
                        }
                        else
                            PrintMoreColumn(beiYangOPOS, graphic, column_count, dr, textFont, str_text_value1, str_text_value2, str_text_value3, location_x1, location_x2, location_x3, textWidth1, textWidth2, textWidth3, textHorAlign, pagerWith_print, ref topLocation, nlines, noDriveFontSize);
                    }
                }
            }
        }


        /// <summary>
        ///多列打印
        /// </summary>
        /// <param name="beiYangOPOS">POS打印对象</param>
        /// <param name="graphic">窗口打印对象</param>
        /// <param name="column_count">列数</param>
        /// <param name="drItem">当前行</param>
        /// <param name="textFont">字体</param>
        /// <param name="textContext1">内容1</param>
        /// <param name="textContext2">内容2</param>
        /// <param name="textContext3">内容3</param>
        /// <param name="location_x1">内容1横坐标</param>
        /// <param name="location_x2">内容2横坐标</param>
        /// <param name="location_x3">内容3横坐标</param>
        /// <param name="textWidth1">宽度1</param>
        /// <param name="textWidth2">宽度2</param>
        /// <param name="textWidth3">宽度3</param>
        /// <param name="strAlign">对齐方式</param>
        /// <param name="paperWith">打印宽度</param>
        /// <param name="topLocation">开始位置</param>
        /// <param name="nlines">n行空行</param>
        /// <param name="noDriveFontSize">POS打印的字体大小</param>
        private void PrintMoreColumn(BeiYangOPOS beiYangOPOS, System.Drawing.Graphics graphic, int column_count, DataRow drItem, System.Drawing.Font textFont, string textContext1, string textContext2, string textContext3, int location_x1, int location_x2, int location_x3, int textWidth1, int textWidth2, int textWidth3, System.Drawing.StringAlignment strAlign, int paperWith, ref int topLocation, uint nlines, string noDriveFontSize)
        {
            // The three labels come from the row and are placed before the matching content.
            string str_text1 = string.Concat(drItem["text1"]);
            string str_text2 = string.Concat(drItem["text2"]);
            string str_text3 = string.Concat(drItem["text3"]);

            //驱动打印
            if (beiYangOPOS == null)
            {
                // Without a port object, each column is drawn at its own x and width from the same
                // top, and columns beyond column_count are skipped.
                int location_y1 = 0;
                int location_y2 = 0;
                int location_y3 = 0;
                location_y1 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, str_text1 + textContext1,
                    new System.Drawing.Rectangle(location_x1, topLocation, textWidth1, 1000),
                    strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                if (column_count >= 2)
                {
                    location_y2 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, str_text2 + textContext2,
                        new System.Drawing.Rectangle(location_x2, topLocation, textWidth2, 1000),
                        strAlign, false, 2, 0, nlines, true, noDriveFontSize);
                }
                if (column_count == 3)
                {
                    location_y3 = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, str_text3 + textContext3,
                        new System.Drawing.Rectangle(location_x3, topLocation, textWidth3, 1000),
                        strAlign, false, 3, 0, nlines, true, noDriveFontSize);
                }

                //根据最大Y轴移动 打印下一行
                int maxTopLocation = location_y1;
                // The next top is the largest y that any drawn column returned, so the tallest
                // column decides where the next row starts. Undrawn columns keep 0 and never win.
                if (maxTopLocation < location_y2)
                    maxTopLocation = location_y2;
                if (maxTopLocation < location_y3)
                    maxTopLocation = location_y3;
                topLocation = maxTopLocation;
            }
            else
            {
                // For the port path, the most_char values (0 when missing or non-numeric) are
                // doubled into column widths for PrintCommand.Get88Str. Unlike the
                // string-returning POSCommand.Get88Str, it returns a list for each column, and
                // GetRowData merges the three lists into output lines.
                int most_char1 = 0;
                int most_char2 = 0;
                int most_char3 = 0;
                int.TryParse(string.Concat(drItem["most_char1"]), out most_char1);
                int.TryParse(string.Concat(drItem["most_char2"]), out most_char2);
                int.TryParse(string.Concat(drItem["most_char3"]), out most_char3);

                System.Collections.ArrayList dataBillColumn_1 = PrintCommand.Get88Str(str_text1 + textContext1, most_char1 * 2, 0);
                System.Collections.ArrayList dataBillColumn_2 = PrintCommand.Get88Str(str_text2 + textContext2, most_char2 * 2, 0);
                System.Collections.ArrayList dataBillColumn_3 = PrintCommand.Get88Str(str_text3 + textContext3, most_char3 * 2, 0);
                System.Collections.ArrayList arrList = PrintCommand.GetRowData(dataBillColumn_1, dataBillColumn_2,
                                 dataBillColumn_3, most_char1 * 2, most_char2 * 2, most_char3 * 2);
                // Each merged line is printed at x1 across the full paper width, and topLocation
                // takes the value returned for the last line.
                foreach (string item in arrList)
                {
                    topLocation = Forms.Instance().PrintLine(beiYangOPOS, graphic, textFont, item,
                    new System.Drawing.Rectangle(location_x1, topLocation, paperWith, 1000),
                     strAlign, false, 1, 0, nlines, true, noDriveFontSize);
                }
            }
        }

    }
}
