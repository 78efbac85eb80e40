/*
 * Checks the daily bill counter against bills saved through Db.Save for a fresh rest id. Checks
 * the call number against a call-number table reset to a single known row, for windows and ranges
 * chosen to hit and miss it.
 */
using System;
using System.Collections.Generic;
using MyBLL;
using MyModel;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// The daily bill counter and the call number (NorralinBill_BLL.GetMaxBillNo / GetCurrentCallNo).
    /// </summary>
    public class NumberTests
    {
        public NumberTests() { Db.Connect(); }

        [Fact]
        public void BillNumberCountsPerDayAndDevice()
        {
            string rest = Db.Id();
            DateTime today = DateTime.Today;
            string start = Db.Time(today), end = Db.Time(today.AddDays(1));
            // With no bills yet for this rest id, the counter starts at 0001.
            Assert.Equal("0001", NorralinBill_BLL.Instance().GetMaxBillNo(start, end, rest, "c1", "01"));

            NorralinBill bill = Db.Bill("c1", rest, "01", 1, DateTime.Now);
            // Bill numbers are R1, then yyMMdd, the device and a 4-digit counter. Only device 01's
            // bill for today (0041) should count, so the next number is 0042; device 02's 0077 and
            // yesterday's 0099 are ignored.
            bill.billNo = "R1" + today.ToString("yyMMdd") + "01" + "0041";
            NorralinBill otherDevice = Db.Bill("c1", rest, "02", 1, DateTime.Now);
            otherDevice.billNo = "R1" + today.ToString("yyMMdd") + "02" + "0077";
            // Two hours before midnight falls on the previous day, outside the start..end window.
            NorralinBill yesterday = Db.Bill("c1", rest, "01", 1, today.AddHours(-2));
            yesterday.billNo = "R1" + today.AddDays(-1).ToString("yyMMdd") + "01" + "0099";
            foreach (NorralinBill b in new[] { bill, otherDevice, yesterday })
            {
                Assert.True(Db.Save(b, new List<NorralinBillDishes>(), new List<NorralinBillPayment>()));
            }

            Assert.Equal("0042", NorralinBill_BLL.Instance().GetMaxBillNo(start, end, rest, "c1", "01"));
        }

        [Fact]
        public void CallNumberStaysInsideItsRange()
        {
            DateTime today = DateTime.Today;
            string start = Db.Time(today), end = Db.Time(today.AddDays(1));
            // Clears the shared table, which other tests also write to, so the row of 120 is the
            // only one.
            Db.Exec("delete from cm_current_call_no");
            Db.Exec("insert into cm_current_call_no(current_call_no,create_time) values(120,now())");

            Assert.Equal(120, NorralinBill_BLL.Instance().GetCurrentCallNo(start, end, 100, 199));
            // 120 lies outside the range 1–99, so the range start, 1, is expected.
            Assert.Equal(1, NorralinBill_BLL.Instance().GetCurrentCallNo(start, end, 1, 99));
            // No row falls inside tomorrow's window, so the range start, 100, is expected.
            Assert.Equal(100, NorralinBill_BLL.Instance().GetCurrentCallNo(Db.Time(today.AddDays(1)), Db.Time(today.AddDays(2)), 100, 199));
        }
    }
}
