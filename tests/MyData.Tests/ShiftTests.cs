/*
 * Covers the shop-opening check and shift handover against the test database. Bills are saved
 * through the Db helpers with a chosen status, device and time. SaveShiftRecord is then called
 * with a start time and a mode flag, and the tests read shift_id back from norralin_bill to see
 * which bills it tagged. Each test uses its own rest id, so other tests' rows stay out of its
 * results.
 */
using System;
using System.Collections.Generic;
using MyBLL;
using MyModel;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// Opening the shop (NorralinSpareCash_BLL) and shift handover (NorralinShiftRecord_BLL.SaveShiftRecord),
    /// which tags this device's settled bills.
    /// </summary>
    public class ShiftTests
    {
        public ShiftTests() { Db.Connect(); }

        /// <summary>
        /// Saves a bill with no dishes or payments; status, device and time are what the handover
        /// tests vary.
        /// </summary>
        private static NorralinBill Saved(string rest, string device, int status, DateTime time)
        {
            NorralinBill bill = Db.Bill("c1", rest, device, status, time);
            Assert.True(Db.Save(bill, new List<NorralinBillDishes>(), new List<NorralinBillPayment>()));
            return bill;
        }

        private static string ShiftOf(NorralinBill bill)
        {
            // Null unless the bill is marked is_shift='1', so an untagged bill and a missing one
            // read the same.
            return Db.Scalar("select shift_id from norralin_bill where is_shift='1' and bill_id='" + bill.billId + "'") as string;
        }

        private static NorralinShiftRecord Shift(string rest)
        {
            NorralinShiftRecord shift = new NorralinShiftRecord();
            shift.shiftId = Db.Id();
            shift.chainId = "c1";
            shift.restId = rest;
            shift.deviceNo = "01";
            shift.createTime = Db.Time(DateTime.Now);
            return shift;
        }

        [Fact]
        public void ShiftTagsSettledBillsOfThisDeviceFromItsStart()
        {
            string rest = Db.Id();
            NorralinBill paid = Saved(rest, "01", 1, DateTime.Now);
            NorralinBill returned = Saved(rest, "01", 3, DateTime.Now);
            NorralinBill held = Saved(rest, "01", 0, DateTime.Now);
            // Three hours back, before the start time of one hour ago passed below, so the first
            // handover must skip it.
            NorralinBill earlier = Saved(rest, "01", 1, DateTime.Now.AddHours(-3));
            NorralinBill otherDevice = Saved(rest, "02", 1, DateTime.Now);

            NorralinShiftRecord first = Shift(rest);
            NorralinShiftIncomeDetail cash = new NorralinShiftIncomeDetail();
            cash.sidId = Db.Id();
            cash.shiftId = first.shiftId;
            cash.chainId = "c1";
            cash.restId = rest;
            cash.deviceNo = "01";
            cash.cptName = "现金";
            // Mode "0" with a start one hour ago: the paid (1) and returned (3) bills of device 01
            // since then are tagged. The held bill (0), the earlier bill and device 02's bill are
            // not. The income detail row is logged exactly once as an insert in cm_transaction.
            Assert.True(NorralinShiftRecord_BLL.Instance().SaveShiftRecord(first, new List<NorralinShiftIncomeDetail> { cash }, 1, 3, Db.Time(DateTime.Now.AddHours(-1)), "0"));

            Assert.Equal(first.shiftId, ShiftOf(paid));
            Assert.Equal(first.shiftId, ShiftOf(returned));
            Assert.Null(ShiftOf(held));
            Assert.Null(ShiftOf(earlier));
            Assert.Null(ShiftOf(otherDevice));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from cm_transaction where ntable='norralin_shift_income_detail' and nop='insert' and nid_value='" + cash.sidId + "'")));

            NorralinShiftRecord second = Shift(rest);
            // Mode "1" takes the earlier bill that the time window left out, while bills already
            // tagged keep the first shift's id.
            Assert.True(NorralinShiftRecord_BLL.Instance().SaveShiftRecord(second, new List<NorralinShiftIncomeDetail>(), 1, 3, Db.Time(DateTime.Now.AddHours(-1)), "1"));
            Assert.Equal(second.shiftId, ShiftOf(earlier));
            Assert.Equal(first.shiftId, ShiftOf(paid));
        }

        [Fact]
        public void ShopIsOpenedOncePerBusinessDay()
        {
            // A random day in a far-future range keeps other opening records out of the window;
            // IsOpenOnline gets no store or device, so the window alone decides.
            DateTime day = new DateTime(2090, 1, 1).AddDays(new Random().Next(3000));
            string start = Db.Time(day), end = Db.Time(day.AddDays(1));
            // True here means no opening exists yet in the window, as the asserts after Add show.
            Assert.True(NorralinSpareCash_BLL.Instance().IsOpenOnline(start, end));

            NorralinSpareCash open = new NorralinSpareCash();
            open.spareId = Db.Id();
            open.chainId = "c1";
            open.restId = Db.Id();
            open.deviceNo = "01";
            open.sparePrice = 200m;
            open.createTime = Db.Time(day.AddHours(9));
            Assert.True(NorralinSpareCash_BLL.Instance().Add(open));

            Assert.False(NorralinSpareCash_BLL.Instance().IsOpenOnline(start, end));
            // The next day's window starts where this one ends and holds no opening, so it reads
            // as open again.
            Assert.True(NorralinSpareCash_BLL.Instance().IsOpenOnline(end, Db.Time(day.AddDays(2))));
        }
    }
}
