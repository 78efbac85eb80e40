/*
 * Sends one job through each print class and checks what reached the printer. TcpPrinter captures
 * the ESC/POS stream of port printers and returns each ticket as text lines; PdfPrinter finds the
 * PDF pages a driver printer wrote and extracts their text. The static constructor loads the
 * layouts into the Forms tables before any test runs. PDF tests take a snapshot with Existing()
 * before printing, then ask NewPages for the new pages that carry this run's Run stamp, so the
 * snapshot must come first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MyModel;
using Xunit;

namespace MyPrint.Tests
{
    /// <summary>
    /// One print job each through the print classes, read back from what reached the printer:
    /// captured ESC/POS bytes (port printers) or the cups-pdf output (driver printers).
    /// </summary>
    public class PrintJobTests
    {
        /// <summary>
        /// GetFields() without flags returns only public fields. Each public DataTable field of
        /// Forms is filled from PrintModel\&lt;name&gt;.xml, where name is the field name minus its
        /// first two characters (a field dtFoo reads Foo.xml). A field with no such file keeps its
        /// value.
        /// </summary>
        static PrintJobTests()
        {
            // the layouts that ship in PrintModel (copied beside the test assembly; Application.StartupPath is the test host's folder)
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintModel");
            foreach (FieldInfo field in typeof(Forms).GetFields().Where(f => f.FieldType == typeof(DataTable)))
            {
                string file = Path.Combine(dir, field.Name.Substring(2) + ".xml");
                if (File.Exists(file))
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(file);
                    field.SetValue(Forms.Instance(), ds.Tables["print_template"]);
                }
            }
        }

        // marks this run's tickets (other runs may print to the same PDF queue)
        static readonly string Run = DateTime.Now.ToString("HHmmssfff");

        static BasicInfo Shop() => new BasicInfo { restName = "测试门店", deviceNo = "01", name = "张三", isAllDisplayTel = "1" };

        /// <summary>
        /// number carries the Run stamp, so the receipt's 牌号 line and NewPages can tell this run's
        /// tickets from those of other runs in the same queue.
        /// </summary>
        static NorralinBill Bill(int billType) => new NorralinBill
        {
            dataFrom = "1", billType = billType, billStatus = 1, billNo = "B0001", number = Run,
            name = "张三", payTime = "2026-12-13 12:30:00", remarkNameArray = "",
        };

        /// <summary>
        /// setDiv defaults to 1. The kitchen test passes 2 for a set and 3, with a parent bdId, for
        /// a dish inside that set.
        /// </summary>
        static NorralinBillDishes Dish(string bdId, string name, decimal num, decimal price, int setDiv = 1, string parent = "", string remark = "") => new NorralinBillDishes
        {
            bdId = bdId, dishName = name, unitNum = num, baseUnitPrice = price, categoryId = "c1",
            dishSetDiv = setDiv, parentBdId = parent, rdcNameArray = remark,
        };

        /// <summary>
        /// Wraps one printer in a single production line with pplStatus "1", the list shape
        /// PrintKichenTicket takes.
        /// </summary>
        static List<NorralinPrintingProductionLine> Line(NorralinPrinterSetting printer) => new List<NorralinPrintingProductionLine>
        {
            new NorralinPrintingProductionLine { pplId = "p1", pplStatus = "1", kitchenPrinterList = new List<NorralinPrinterSetting> { printer } },
        };

        [Fact]
        public void KitchenTicket_PortPrinter_OneTicketPerPortion_HalfSetIncluded()
        {
            using (TcpPrinter printer = new TcpPrinter())
            {
                NorralinPrinterSetting kitchen = printer.Setting("热菜间", 2, "0");
                kitchen.singleDish = true;
                kitchen.printMode = "2";
                // Matches the category c1 that Dish gives every dish.
                kitchen.disheCategory = "c1";
                kitchen.isPrintStoreSystem = "1";
                List<NorralinBillDishes> dishes = new List<NorralinBillDishes>
                {
                    Dish("1", "宫保鸡丁", 2, 30),
                    Dish("2", "双人套餐", 1.5m, 50, 2),
                    Dish("3", "可乐", 1, 0, 3, "2"),
                };
                string error = "";
                Assert.True(PrintKichen.Instance().PrintKichenTicket(Shop(), Line(kitchen), Bill(0), dishes, new NorralinBillDelivery(), "", "", ref error));

                // Three tickets numbered n/3 are expected. The first lists 宫保鸡丁 with quantity 1,
                // so its two portions print apart. The last carries the 1.5 set with its child 可乐
                // indented beneath it, so the half portion still makes a ticket and the child
                // makes none of its own.
                List<List<string>> tickets = printer.Tickets(3);
                Assert.Equal(3, tickets.Count);
                Assert.Contains(tickets[0], l => l.StartsWith("宫保鸡丁") && l.EndsWith("1"));
                Assert.Contains(tickets[1], l => l.StartsWith("热菜间") && l.EndsWith("2/3"));
                Assert.Contains("双人套餐", tickets[2].Select(l => l.Trim()));
                Assert.Contains(tickets[2], l => l.StartsWith("   - 可乐"));
                Assert.Contains(tickets[2], l => l.EndsWith("3/3"));
            }
        }

        [Fact]
        public void FrontDeskReceipt_DriverPrinter_GuestCopyWithTotals()
        {
            NorralinPrinterSetting cashier = PdfPrinter.Setting("前台", 1);
            cashier.title = "测试门店";
            cashier.footnote = "谢谢惠顾";
            cashier.isPrintStoreSystem = "1";
            cashier.isPrintCustomer = true;
            NorralinBill bill = Bill(0);
            // Totals: 2 × 30 + 0.5 × 2 = 61 payable, and 70 paid in cash, so the change the page
            // should show is 70 − 61 = 9.
            bill.oriTotalCost = 61;
            bill.payableCost = 61;
            bill.realCost = 70;
            bill.oddChange = 9;
            List<NorralinBillDishes> dishes = new List<NorralinBillDishes> { Dish("1", "宫保鸡丁", 2, 30), Dish("2", "米饭", 0.5m, 2) };
            List<NorralinBillPayment> pays = new List<NorralinBillPayment> { new NorralinBillPayment { cptName = "现金", money = 70, paymentType = "1" } };
            string[] before = PdfPrinter.Existing();
            string error = "";

            Assert.True(PrintCheckOut.Instance().PrintFrontDeskTicket(Shop(), new List<NorralinPrinterSetting> { cashier }, bill, dishes, pays, new NorralinBillDelivery(), false, false, ref error), error);

            // Assert.Single fails unless exactly one new page with this run's stamp appeared. That
            // page must also carry the 顾客留存 guest-copy mark.
            string page = PdfPrinter.Text(Assert.Single(PdfPrinter.NewPages(before, 1, Run)));
            foreach (string text in new[] { "测试门店", "[堂食]结账单", "牌号：" + Run, "单号：B0001", "宫保鸡丁", "米饭", "现金：70", "找零：9", "谢谢惠顾", "顾客留存" })
            {
                Assert.Contains(text, page);
            }
            // \s+ allows any padding between the 合计 label, the quantity column and the amount 61.
            Assert.Matches(new Regex(@"合计\s+3\s+61"), page);
        }

        [Fact]
        public void ShiftTicket_PortPrinters80And58_ColumnsPerPaperWidth()
        {
            using (TcpPrinter printer = new TcpPrinter())
            {
                // The cashier detail rows add up to 100 + 23.5 = 123.5, the amount the last 合计
                // line is checked for. The income total 123456789.5 is too long for a 58 mm amount
                // column, as checked at the end.
                NorralinShiftRecord shift = new NorralinShiftRecord
                {
                    lastShiftTime = "2026-12-13 08:00:00", sparePrice = 200,
                    preferentialStatistics = new PreferentialStatistics(), billStatisticsEntity = new BillStatistics(),
                    incomeSummaryRecordEntity = new IncomeSummaryRecord { totalMoney = 123456789.5m, shiftDetail = new List<IncomeSummaryDetail>
                    {
                        new IncomeSummaryDetail { PayName = "现金", PayMoney = 123456789.5m, StocktakingMoney = 100 },
                    } },
                    cashierDetailEntity = new ShiftDetailRecord { shiftDetail = new List<ShiftDetail>
                    {
                        new ShiftDetail { PayName = "现金", PayMoney = 100, billCount = "3" },
                        new ShiftDetail { PayName = "微信", PayMoney = 23.5m, billCount = "1" },
                    } },
                };
                shift.createTime = "2026-12-13 20:00:00";
                string error = "";

                // The printers are listed 80 mm ("0") then 58 mm ("1"), the same order width and
                // col2 use.
                Assert.True(PrintShiftTicket.Instance().PrintTicket(Shop(), new List<NorralinPrinterSetting> { printer.Setting("前台80", 1, "0"), printer.Setting("前台58", 1, "1") }, shift, ref error), error);

                List<List<string>> tickets = printer.Tickets(2);
                Assert.Equal(2, tickets.Count);
                // 80 mm: 48 columns, the second column at 2 * most_char1 + 2 = 20; 58 mm: 32 columns, at 14
                int[] width = { 48, 32 };
                int[] col2 = { 20, 14 };
                for (int i = 0; i < 2; i++)
                {
                    List<string> lines = tickets[i];
                    // GetStrLen is the measure the columns are counted in, so no line may be
                    // longer than the paper's column count.
                    Assert.All(lines, l => Assert.True(PrintCommand.GetStrLen(l) <= width[i], l));
                    // The cash row of the cashier detail is the one with amount 100 and bill count
                    // 3 at its end. EscPos.Column gives the column where the given amount starts.
                    string cash = lines.First(l => l.StartsWith("现金：") && l.Contains("100") && l.EndsWith("3"));
                    Assert.Equal(col2[i], EscPos.Column(cash, "100"));
                    string total = lines.Last(l => l.StartsWith("合计："));
                    Assert.Equal(col2[i], EscPos.Column(total, "123.5"));
                }
                // on 58 mm the amount wraps at 8 columns and its second line stays in the second column
                string wrapped = tickets[1].First(l => l.Trim() == "9.5");
                // 123456789.5 has 11 characters: the first 8 (12345678) fill the amount column,
                // and 9.5 goes to the next line, which must start in the same column.
                Assert.Equal(14, EscPos.Column(wrapped, "9.5"));
            }
        }

        [Fact]
        public void RechargeBill_PortPrinter_GuestAndStoreCopies()
        {
            using (TcpPrinter printer = new TcpPrinter())
            {
                MemberRechargeOrder order = new MemberRechargeOrder
                {
                    tradeNo = "R0001", deviceNo = "01", operationName = "张三", createTime = "2026-12-13 12:00:00", mobile = "13812345678",
                    rechargeMoney = "100", giveMoney = "20", realRechargeMoney = "120", currentBalance = "220", addIntegral = "10", currentIntegral = "30",
                    memberPayment = new List<ApiMember_Paymet> { new ApiMember_Paymet { payName = "现金", money = "100" } },
                };
                string error = "";

                Assert.True(PrintRechargeBill.Instance().PrintTicket(Shop(), new List<NorralinPrinterSetting> { printer.Setting("前台", 1, "1") }, order, false, ref error), error);

                // One job should give two copies. The guest copy shows 13812345678 as 138****5678,
                // with its middle four digits hidden, and has no 顾客签名 line. The store copy shows
                // the full number and the signature line.
                List<List<string>> copies = printer.Tickets(2);
                Assert.Equal(2, copies.Count);
                string guest = string.Join("\n", copies[0]);
                string store = string.Join("\n", copies[1]);
                Assert.Contains("充值金额：100", guest);
                Assert.Contains("现金：100", guest);
                Assert.Contains("138****5678", guest);
                Assert.Contains("顾客留存", guest);
                Assert.DoesNotContain("顾客签名", guest);
                Assert.Contains("13812345678", store);
                Assert.Contains("顾客签名", store);
                Assert.Contains("店内留存", store);
            }
        }

        [Fact]
        public void TestTicket_DriverPrinter()
        {
            string[] before = PdfPrinter.Existing();
            string error = "";

            // Putting Run in the printer name lets the test find its own page, since the printer
            // name is among the texts expected on it.
            Assert.True(PrintTestTicket.Instance().PrintFrontDeskTicket(PdfPrinter.Setting("前台打印机" + Run, 1), ref error), error);

            string page = PdfPrinter.Text(Assert.Single(PdfPrinter.NewPages(before, 1, Run)));
            foreach (string text in new[] { "打印机测试", "前台打印机" + Run, "测试打印成功！", "收银打印" })
            {
                Assert.Contains(text, page);
            }
        }

        [Fact]
        public void Labels_DriverPrinter_OnlyPackedDishes_OneLabelPerPortion()
        {
            NorralinPrinterSetting label = PdfPrinter.Setting("标签机", 3);
            label.labelIsPrintEat = "1";
            label.labelPrintEatType = "2"; // 只打印打包产品
            label.disheCategory = "c1";
            List<NorralinBillDishes> dishes = new List<NorralinBillDishes> { Dish("1", "珍珠奶茶", 2, 12, remark: "打包"), Dish("2", "蛋糕", 1, 8) };
            string[] before = PdfPrinter.Existing();
            string error = "";

            Assert.True(PrintKichen.Instance().PrintKichenTicket(Shop(), Line(label), Bill(0), dishes, new NorralinBillDelivery(), "", "", ref error), error);

            // Only 珍珠奶茶 carries the 打包 remark. With labels limited to packed dishes, its 2
            // portions give two pages numbered 1/2 and 2/2, and 蛋糕 gives none.
            List<string> pages = PdfPrinter.NewPages(before, 2, Run);
            Assert.Equal(2, pages.Count);
            for (int i = 0; i < 2; i++)
            {
                string text = PdfPrinter.Text(pages[i]);
                Assert.Contains("珍珠奶茶", text);
                Assert.Contains((i + 1) + "/2", text);
                Assert.DoesNotContain("蛋糕", text);
            }
            // the second label of the same document is drawn once, like the first
            Assert.Equal(PdfPrinter.TextShows(pages[0]), PdfPrinter.TextShows(pages[1]));
        }

        [Fact]
        public void EscPosCommands_OneBytePerParameterInGB18030()
        {
            System.Text.Encoding gb = System.Text.Encoding.GetEncoding("GB18030");
            // GB18030 maps every char below 128 to one byte of the same value, so each expected
            // array matches the command string's chars one to one. A parameter char above 127
            // would become two or more bytes and fail this check.
            Assert.Equal(new byte[] { 28, 33, 12, 27, 33, 48 }, gb.GetBytes(POSCommand.FontSize_220("96")));
            Assert.Equal(new byte[] { 27, 112, 0, 80, 80 }, gb.GetBytes(POSCommand.GetOpenDrawerInfo(1)));
        }
    }
}
