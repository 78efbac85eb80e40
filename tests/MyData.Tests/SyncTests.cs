/*
 * Exercises the upload log cm_transaction end to end. A saved bill leaves a pending insert entry;
 * that row is read and turned into XML by SynDataToService; the entry is then marked sent and
 * drops out of the pending list. The purge in ClearBusinessData removes old bills with their
 * children and old sent entries. Pending is the shared lookup the upload test repeats after each
 * step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyBLL;
using MyModel;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// The change log cm_transaction: filled by the database, uploaded by SynDataToService, and
    /// cleaned with the old business data by CmRest_BLL.ClearBusinessData.
    /// </summary>
    public class SyncTests
    {
        public SyncTests() { Db.Connect(); }

        private static DataRow Pending(string ntable, string id)
        {
            // Looks the id up among the table's pending entries up to a minute ahead, so rows
            // written just now fall inside the cutoff; null once it is no longer pending.
            DataTable rows = SynDataToService.Instance().GetNoUploadData(ntable, 0, 1000000, Db.Time(DateTime.Now.AddMinutes(1)));
            DataRow[] found = rows.Select("nid_value='" + id + "'");
            return found.Length > 0 ? found[0] : null;
        }

        [Fact]
        public void SavedBillIsUploadedAsXmlAndMarkedSent()
        {
            NorralinBill bill = Db.Bill("c1", Db.Id(), "01", 1, DateTime.Now);
            Assert.True(Db.Save(bill, new List<NorralinBillDishes> { Db.Dish(Db.Id(), 1m, 5m) }, new List<NorralinBillPayment> { Db.Payment(bill, "1", 5m) }));
            string now = Db.Time(DateTime.Now.AddMinutes(1));
            // Counted before marking, so the drop by exactly one can be checked below.
            int before = SynDataToService.Instance().GetNoUploadDataCount("norralin_bill", now);

            DataRow row = Pending("norralin_bill", bill.billId);
            Assert.Equal("insert", row["nop"]);
            // The entry's table, key column and key value pick the business row whose columns go
            // into the XML.
            DataTable detail = SynDataToService.Instance().GetNoUploadDataDetail(row["ntable"].ToString(), row["nid_key"].ToString(), row["nid_value"].ToString());
            string xml = SynDataToService.Instance().combineXML(detail);
            // Each column becomes an element with its value in CDATA; the empty member column
            // becomes the null marker.
            Assert.Contains("<bill_id><![CDATA[" + bill.billId + "]]></bill_id>", xml);
            Assert.Contains("<mb_id><![CDATA[CANYIN_NULL]]></mb_id>", xml);
            Assert.Contains("<create_time><![CDATA[" + bill.createTime + "]]></create_time>", xml);
            // an empty date column goes up as NULL, not as the upload time
            detail.Rows[0]["pay_time"] = DBNull.Value;
            Assert.Contains("<pay_time><![CDATA[CANYIN_NULL]]></pay_time>", SynDataToService.Instance().combineXML(detail));

            string id = row["id"].ToString();
            // Stores the XML on the entry, then a status update marks it sent, which takes it out
            // of the pending list and the count.
            Assert.True(SynDataToService.Instance().AlterTransactionData(id, xml));
            Assert.True(SynDataToService.Instance().AlterTransactionStatus(new List<string> { "update cm_transaction set status='1' where id=" + id }));
            Assert.Null(Pending("norralin_bill", bill.billId));
            Assert.Equal(before - 1, SynDataToService.Instance().GetNoUploadDataCount("norralin_bill", now));

            // Deleting the bill logs one delete entry, yet the bill does not show as pending
            // again.
            Db.Exec("delete from norralin_bill where bill_id='" + bill.billId + "'");
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from cm_transaction where nop='delete' and nid_value='" + bill.billId + "'")));
            Assert.Null(Pending("norralin_bill", bill.billId));
        }

        [Fact]
        public void PurgeDropsBusinessDataOlderThanFifteenDays()
        {
            string rest = Db.Id();
            // Twenty days back, past the fifteen-day limit; the recent bill at two days must keep
            // its dish.
            NorralinBill old = Db.Bill("c1", rest, "01", 1, DateTime.Now.AddDays(-20));
            NorralinBillPayment oldPayment = Db.Payment(old, "1", 5m);
            Assert.True(Db.Save(old, new List<NorralinBillDishes> { Db.Dish(Db.Id(), 1m, 5m) }, new List<NorralinBillPayment> { oldPayment }));
            NorralinBill recent = Db.Bill("c1", rest, "01", 1, DateTime.Now.AddDays(-2));
            Assert.True(Db.Save(recent, new List<NorralinBillDishes> { Db.Dish(Db.Id(), 1m, 5m) }, new List<NorralinBillPayment>()));
            string sent = Db.Id(), unsent = Db.Id();
            string oldTime = Db.Time(DateTime.Now.AddDays(-20));
            // Two hand-written old log entries that differ only in status: '1' sent, '0' not sent.
            Db.Exec("insert into cm_transaction(chain_id,rest_id,nop,ntable,nid_key,nid_value,status,create_time) values('c1','" + rest + "','insert','x','id','" + sent + "','1','" + oldTime + "')");
            Db.Exec("insert into cm_transaction(chain_id,rest_id,nop,ntable,nid_key,nid_value,status,create_time) values('c1','" + rest + "','insert','x','id','" + unsent + "','0','" + oldTime + "')");

            CmRest_BLL.Instance().ClearBusinessData();

            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from norralin_bill where bill_id='" + old.billId + "'")));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from norralin_bill_dishes where bill_id='" + old.billId + "'")));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from norralin_bill_payment where bill_id='" + old.billId + "'")));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from norralin_bill_dishes where bill_id='" + recent.billId + "'")));
            // The purge removes old rows without logging delete entries for the bill or its
            // payment.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from cm_transaction where nop='delete' and nid_value in ('" + old.billId + "','" + oldPayment.dbpId + "')")));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from cm_transaction where nid_value='" + sent + "'")));
            // Unsent entries are kept however old they are; the test deletes its own afterwards.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from cm_transaction where nid_value='" + unsent + "'")));
            Db.Exec("delete from cm_transaction where nid_value='" + unsent + "'");
        }
    }
}
