using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyBLL;
using MyDBUtility;
using MyModel;
using MySql.Data.MySqlClient;
using PelroRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelroRen.Tests
{
    /// <summary>
    /// The store the program's jobs run in: the database of test.sh (TEST_DB_CONN) with a bound store
    /// (chain/rest/device "1", behind the binding gate, as a test seeds it) and the trial data the program ships,
    /// the cloud URLs at the cloud stand-in (TEST_CLOUD_URL), a cashier with every permission, and BasicClass
    /// loaded the way the start page loads it after login.
    /// </summary>
    public static class TestStore
    {
        static bool loaded;
        static System.Threading.Timer watchdog;
        static readonly System.Collections.Generic.Dictionary<Form, DateTime> modalSince = new System.Collections.Generic.Dictionary<Form, DateTime>();

        /// <summary>
        /// A dialog that a test does not answer would block the whole run: one left open a minute is closed on
        /// its own thread, and the test that opened it fails on what it finds instead of hanging.
        /// </summary>
        static void Watch(object state)
        {
            try
            {
                System.Collections.Generic.List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !f.IsDisposed).ToList();
                foreach (Form f in modalSince.Keys.Except(open).ToList()) modalSince.Remove(f);
                foreach (Form f in open)
                {
                    if (!modalSince.ContainsKey(f)) modalSince[f] = DateTime.Now;
                    else if (DateTime.Now - modalSince[f] > TimeSpan.FromSeconds(60)) f.BeginInvoke(new Action(f.Close));
                }
            }
            catch (Exception) { }
        }

        public static string Cloud
        {
            get { return Environment.GetEnvironmentVariable("TEST_CLOUD_URL") ?? "http://127.0.0.1:18090/"; }
        }

        public static BasicClass Load()
        {
            BasicClass basic = BasicClass.Instance();
            if (loaded) return basic;
            watchdog = new System.Threading.Timer(Watch, null, 5000, 5000);
            DbHelperMySQL.connectionString = Environment.GetEnvironmentVariable("TEST_DB_CONN");
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrialData");
            foreach (string file in Directory.GetFiles(dir, "*.xml"))
            {
                string table = Path.GetFileNameWithoutExtension(file);
                if (table == "cm_rest") continue;
                DataSet ds = new DataSet();
                ds.ReadXml(file);
                Exec("delete from " + table);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    string cols = "", vals = "";
                    MySqlParameter[] ps = new MySqlParameter[row.Table.Columns.Count];
                    for (int i = 0; i < ps.Length; i++)
                    {
                        cols += (i > 0 ? "," : "") + row.Table.Columns[i].ColumnName;
                        vals += (i > 0 ? "," : "") + "@p" + i;
                        // the file's markers, as the program's import (frmCloudData) reads them
                        object value = row[i];
                        if ("CANYIN_NULL".Equals(value)) value = DBNull.Value;
                        if ("CANYIN_EMPTY".Equals(value)) value = "";
                        ps[i] = new MySqlParameter("@p" + i, value);
                    }
                    Exec("insert into " + table + "(" + cols + ") values(" + vals + ")", ps);
                }
            }
            CmRest rest = new CmRest
            {
                chainId = "1", restId = "1", deviceNo = "1", restCode = "S001", restName = "测试门店",
                macAddress = "02:00:00:00:00:01", isCrossDay = false, settlementTime = "00:00", molingMode = 0,
                isShiftBySettlementTime = "0", lossConnectionRestLoginWay = "1", calType = "1",
                loginUserName = "admin", userId = "1", name = "收银员", dataversion = "1", sqlVersion = "5.0.3",
                createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            Assert.True(new CmRest_BLL().IsAddCmRest(rest));

            basic.isTrialVesrion = false;
            basic.cloudUrlPrefix = Cloud;
            basic.memberApiUrl = Cloud;
            basic.cloudTransactionUrl = Cloud + "transaction";
            basic.restReportUrl = Cloud + "report/";
            basic.waimaiApiUrl = Cloud + "waimai/";
            basic.InitInfo();
            basic.basicInfo.userId = "1";
            basic.basicInfo.name = "收银员";
            basic.basicInfo.loginUserName = "admin";
            foreach (DictionaryEntry permission in basic.hsCashierPermission)
            {
                basic.alAuthorityPermission.Add(permission.Value);
            }
            loaded = true;
            return basic;
        }

        public static int Exec(string sql, params MySqlParameter[] ps)
        {
            using (MySqlConnection conn = new MySqlConnection(DbHelperMySQL.connectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                cmd.Parameters.AddRange(ps);
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Rows(string sql, params MySqlParameter[] ps)
        {
            return DbHelperMySQL.Query(sql, ps).Tables[0];
        }

        /// <summary>
        /// Shows a new ordering screen. The program opens one a run, and with it the service-status checker, a
        /// thread that never ends; the tests open one a test, so they show it as the trial version does, without
        /// that thread: dozens of them would go on calling the cloud for screens already closed.
        /// </summary>
        public static frmDish ShowDish()
        {
            BasicClass b = Load();
            frmDish dish = new frmDish();
            b.myFrmDish = dish;
            b.isTrialVesrion = true;
            try { dish.Show(); }
            finally { b.isTrialVesrion = false; }
            return dish;
        }

        /// <summary>Whether the control lies wholly inside the client area of outer (an ancestor of it).</summary>
        public static bool Inside(Control outer, Control c)
        {
            return outer.ClientRectangle.Contains(outer.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)));
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return until();
        }
    }
}
