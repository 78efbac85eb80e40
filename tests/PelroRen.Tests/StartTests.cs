/*
 * End-to-end and in-process tests of the store program's start job, its login forms and the
 * BasicClass rules they use. StartUi reaches a form's control fields and click handlers by
 * reflection, so a test can fill boxes and press buttons without a user. StartRun builds a private
 * run folder with a free loopback port, starts the database server and the program as separate
 * processes, queries that database directly, and finds and clicks visible windows through xdotool;
 * disposing it stops both processes and deletes the folder. The in-process classes share the
 * BasicClass that TestStore.Load returns and put back, in finally blocks, every value they change.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyModel;
using MySql.Data.MySqlClient;
using Xunit;
using static MyCommon.EnumClass;

namespace PelroRen.Tests
{
    /// <summary>
    /// Reflection helpers that drive a form through its own fields and handlers. The form does not
    /// have to be shown.
    /// </summary>
    static class StartUi
    {
        /// <summary>
        /// Looks the field up by name on the form's runtime type, public or not, and sets the Text
        /// of the Control it holds. A wrong name makes GetField return null, so the call throws.
        /// </summary>
        public static void Set(Form form, string field, string text)
        {
            ((Control)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).Text = text;
        }

        public static string Get(Form form, string field)
        {
            // Reads the same control's Text the same way, so a test can check what a handler wrote
            // into a box or label.
            return ((Control)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).Text;
        }

        public static void Click(Form form, string handler)
        {
            // Calls a non-public instance handler taking (object, EventArgs), with a null sender,
            // as the button's click would. Public handlers are not found by these binding flags.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }

    /// <summary>
    /// The program as the user starts it: a run folder of its own (scripts/layout.sh, under /tmp, a free port), its
    /// database server and ValteFen.exe under Mono on the test's display. The start job reads everything beside
    /// Application.StartupPath, which in the test host is the SDK's folder, so it runs in its own process.
    /// </summary>
    sealed class StartRun : IDisposable
    {
        /// <summary>
        /// A folder name unique to this run: eight hex digits of a new GUID under the temp folder.
        /// Dispose deletes it.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        /// <summary>
        /// The loopback port the run's database server listens on. The connection string and the
        /// program's config both use it.
        /// </summary>
        public readonly int Port;
        public readonly string Conn;
        /// <summary>
        /// Null until StartDatabase or StartProgram sets them. Dispose and ProgramRunning check for
        /// that.
        /// </summary>
        Process mysqld, program;

        public StartRun()
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped at once, so
            // the database server can take that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0); l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // The test's own connection to the run's light_store database, as root with no
            // password and no SSL.
            Conn = "Server=127.0.0.1;Port=" + Port + ";Database=light_store;Uid=root;Pwd=;CharSet=utf8mb4;SslMode=None";
            // Four levels above the test output folder, where scripts/layout.sh is looked for.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            // layout.sh gets the run folder and the port as its two arguments. The constructor
            // waits for it to finish.
            Process layout = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(root, "scripts", "layout.sh") + "\" " + Dir + " " + Port) { UseShellExecute = false });
            layout.WaitForExit();
            // A failing layout fails the test here, before any config or process is touched.
            Assert.Equal(0, layout.ExitCode);
            string config = Path.Combine(Dir, "ValteFen", "ValteFen.exe.config");
            // Points the program's connection string at this run's port. If the config has no
            // "Port=3306;" text, the file is written back unchanged.
            File.WriteAllText(config, File.ReadAllText(config).Replace("Port=3306;", "Port=" + Port + ";"));
        }

        public ProcessStartInfo Info(string file, string args, string dir)
        {
            // Output and error are redirected, and callers then read both streams asynchronously,
            // so a chatty process cannot block on a full pipe.
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
            // MYSQL_HOME puts the run folder's mysql directory in the environment. The updater
            // test also uses it to tell this run's processes from others, because its value
            // contains Dir.
            info.EnvironmentVariables["MYSQL_HOME"] = Path.Combine(Dir, "mysql");
            info.EnvironmentVariables["LANG"] = "zh_CN.UTF-8";
            return info;
        }

        /// <summary>Starts the store's database server from the run folder (the program then attaches to it).</summary>
        public void StartDatabase()
        {
            // Runs mysqld.exe from its own bin folder with --console.
            mysqld = Process.Start(Info(Path.Combine(Dir, "mysql", "bin", "mysqld.exe"), "--console", Path.Combine(Dir, "mysql", "bin")));
            // Draining both streams keeps the server from stalling on a full pipe.
            mysqld.BeginOutputReadLine(); mysqld.BeginErrorReadLine();
            // Polls "select 1" for up to 30 s. Any exception, such as a refused connection, counts
            // as not ready yet.
            Assert.True(Until(() => { try { Rows("select 1"); return true; } catch { return false; } }, 30000));
        }

        public void StartProgram()
        {
            // Starts ValteFen.exe under mono, with its own folder as the working directory.
            program = Process.Start(Info("mono", "ValteFen.exe", Path.Combine(Dir, "ValteFen")));
            program.BeginOutputReadLine(); program.BeginErrorReadLine();
        }

        public DataTable Rows(string sql)
        {
            DataTable dt = new DataTable();
            // Opens a new connection for each query. Fill opens and closes it, and a
            // MySqlException comes out while the server is not yet up.
            using (MySqlConnection conn = new MySqlConnection(Conn)) { new MySqlDataAdapter(sql, conn).Fill(dt); }
            return dt;
        }

        public int Exec(string sql)
        {
            // Returns the number of affected rows.
            using (MySqlConnection conn = new MySqlConnection(Conn))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn)) { conn.Open(); return cmd.ExecuteNonQuery(); }
        }

        public static bool Until(Func<bool> done, int milliseconds)
        {
            // Polls every 250 ms until done returns true or the deadline passes, so 30000 ms gives
            // about 120 tries.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end) System.Threading.Thread.Sleep(250);
            // done is checked once more after the loop, so the result is its state at the end.
            // Callers' done functions may run many times and must bear repeating.
            return done();
        }

        static string[] Xdotool(string args)
        {
            // Runs xdotool and reads all of its output before waiting for it to exit. Waiting
            // first could block once the pipe fills.
            Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // One entry per non-empty output line.
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The names of the visible windows (Mono gives every control its own X window, named by its text).</summary>
        public static string[] Windows()
        {
            // "--name ." matches every window with a non-empty name. getwindowname %@ prints the
            // name of each match, one per line.
            return Xdotool("search --onlyvisible --name . getwindowname %@");
        }

        /// <summary>Clicks the visible control of that text (xdotool), if there is one.</summary>
        public static bool Click(string text)
        {
            // Two separate searches. An id and a name belong together only by their position in
            // the two lists.
            string[] ids = Xdotool("search --onlyvisible --name ."), names = Windows();
            int i = Array.IndexOf(names, text);
            // Returns false when no window has that exact text, or when the window list changed
            // between the searches and the positions no longer match.
            if (i < 0 || ids.Length != names.Length) return false;
            // Moves the pointer five pixels into the window and presses button 1.
            Xdotool("mousemove --window " + ids[i] + " 5 5 click 1");
            return true;
        }

        public bool ProgramRunning { get { return program != null && !program.HasExited; } }

        public void Dispose()
        {
            // The program is stopped first, so it is no longer using the database when the server
            // shuts down.
            if (program != null && !program.HasExited) { program.Kill(); program.WaitForExit(10000); }
            // Shuts the server down through the run folder's socket. --no-defaults keeps
            // mariadb-admin from reading option files. It is run even when this test never called
            // StartDatabase.
            Process.Start(new ProcessStartInfo("mariadb-admin", "--no-defaults --socket=" + Path.Combine(Dir, "mysql", "mysqld.sock") + " -uroot shutdown") { UseShellExecute = false }).WaitForExit(30000);
            // Kills mysqld only if it has not exited within 10 s of the shutdown request.
            if (mysqld != null && !mysqld.WaitForExit(10000)) mysqld.Kill();
            // Files still held open can make the delete fail. That IOException is ignored, so
            // cleanup does not fail the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>The start job in the program's own process.</summary>
    public class StartProgram
    {
        [Fact]
        public void NewStoreStartsInTrialWithTrialDataToTheOrderingScreen()
        {
            // The shipped trial dish table, read from the test output folder. Its row count is
            // what the import must produce.
            DataSet trialDishes = new DataSet();
            trialDishes.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrialData", "cm_dish_key.xml"));
            using (StartRun run = new StartRun())
            {
                // No StartDatabase call here: the test only waits until the program's database
                // answers.
                run.StartProgram();
                // the binding dialog (the cloud refuses or is away): 试用, until the trial store row is there
                Assert.True(StartRun.Until(() =>
                {
                    // Clicks on every poll, because the dialog may not be up yet. Click returns
                    // false harmlessly until it is.
                    StartRun.Click("试用");
                    // Until the database answers, Rows throws MySqlException, which counts as not
                    // there yet.
                    try { return run.Rows("select * from cm_rest where mac_address='0a2d5271-e614-11e7-bbab-54ee750129e5'").Rows.Count == 1; }
                    catch (MySqlException) { return false; }
                }, 90000));
                // the trial data imported, then 开店营业: 开始营业 with the spare cash the dialog offers
                Assert.True(StartRun.Until(() => run.Rows("select * from cm_dish_key").Rows.Count == trialDishes.Tables[0].Rows.Count, 30000));
                // Keeps pressing the button until exactly one spare cash row exists.
                Assert.True(StartRun.Until(() => { StartRun.Click("开始营业"); return run.Rows("select * from norralin_spare_cash").Rows.Count == 1; }, 30000));

                // The first store row. The checks below expect the trial store to be the only row.
                DataRow rest = run.Rows("select * from cm_rest").Rows[0];
                // Compared as objects, so these columns must come back as strings, including the
                // numeric-looking ids.
                Assert.Equal(new object[] { "1", "1", "1", "轻餐邦", "5.0.3" }, new[] { rest["chain_id"], rest["rest_id"], rest["device_no"], rest["rest_name"], rest["sql_version"] });
                Assert.True(run.Rows("select * from cm_dish_category").Rows.Count > 0);
                // Exactly one log row with that note: the trial login is recorded once.
                Assert.Equal(1, run.Rows("select * from norralin_rest_sys_log where notes='试用账号登录成功！'").Rows.Count);
                // the ordering screen: the program goes on running and shows the bill list and its total
                System.Threading.Thread.Sleep(3000);
                // Three seconds after opening, the program must still be running, not have
                // crashed.
                Assert.True(run.ProgramRunning);
                string[] windows = StartRun.Windows();
                // Mono names each control's window by its text, so these label texts show that the
                // ordering screen is on display.
                Assert.Contains("序号", windows);
                Assert.Contains("合计：", windows);
            }
        }

        [Fact]
        public void UpgradesDatabaseFromDBUpdateFilesNewerThanTheStoreRow()
        {
            using (StartRun run = new StartRun())
            {
                // beside the shipped update_5.0.3.xml, a script no newer than the store's version, which is passed over
                File.WriteAllText(Path.Combine(run.Dir, "ValteFen", "DBUpdate", "update_5.0.2.xml"), "<NewDataSet><line><sql>update cm_rest set rest_name='旧版本脚本'</sql></line></NewDataSet>");
                // The database is started here, so the store row can be inserted before the
                // program first connects.
                run.StartDatabase();
                // A bound store row at sql_version 5.0.2, so the shipped update_5.0.3.xml is newer
                // and the 5.0.2 script is not.
                run.Exec("insert into cm_rest(rest_id,chain_id,rest_code,rest_name,device_no,mac_address,is_cross_day,settlement_time,moling_mode,login_username,user_id,name,create_time,data_version,sql_version) "
                    + "values('1','1','S001','升级门店','1','02:00:00:00:00:09',0,'00:00',0,'admin','1','收银员',now(),'1','5.0.2')");
                run.StartProgram();

                // Waits up to 90 s for the program to record an upgrade.
                Assert.True(StartRun.Until(() => run.Rows("select * from norralin_update_record").Rows.Count > 0, 90000));
                DataRow record = run.Rows("select * from norralin_update_record").Rows[0];
                // The record goes from the store's 5.0.2 to the shipped 5.0.3 for chain 1, device
                // 1.
                Assert.Equal(new object[] { "5.0.2", "5.0.3", "1", "1" }, new[] { record["current_version"], record["latest_version"], record["chain_id"], record["device_no"] });
                DataRow rest = run.Rows("select * from cm_rest").Rows[0];
                // The version is raised, and the store name is unchanged, so the 5.0.2 script's
                // rename never ran.
                Assert.Equal(new object[] { "5.0.3", "升级门店" }, new[] { rest["sql_version"], rest["rest_name"] });
                System.Threading.Thread.Sleep(3000);
                Assert.True(run.ProgramRunning);
            }
        }

        /// <summary>
        /// MyUpdate.exe as the README runs it, beside the running program: it stops that program (a mono process whose
        /// command line names ValteFen.exe), unpacks the package over the folder, records the version in the
        /// installer's key that the run layout made, and starts the program again.
        /// </summary>
        [Fact]
        public void UpdaterStopsTheProgramReplacesItsFilesAndStartsItAgain()
        {
            // The uninstall key that the run layout created. The updater writes the new version
            // into it.
            const string KeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{PELTERIX-STORE-44A2-9D07-2DD617F2B1BA}";
            using (StartRun run = new StartRun())
            {
                // The update package is built inside the run folder, so Dispose removes it too.
                string folder = Path.Combine(run.Dir, "ValteFen"), zip = Path.Combine(run.Dir, "5.0.4.zip");
                // A package with one entry holding the text 5.0.4. Finding that file in the
                // program folder afterwards shows it was unpacked there.
                using (System.IO.Compression.ZipArchive archive = System.IO.Compression.ZipFile.Open(zip, System.IO.Compression.ZipArchiveMode.Create))
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("Readme_5.0.4.txt").Open())) writer.Write("5.0.4");
                // Lists processes from /proc: numeric directories whose command line names
                // ValteFen.exe and whose environment contains this run's folder. A process that
                // vanished or cannot be read is skipped.
                Func<int[]> programs = () => Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(id => id.All(char.IsDigit)).Where(id =>
                {
                    try { return File.ReadAllText("/proc/" + id + "/cmdline").Contains("ValteFen.exe") && File.ReadAllText("/proc/" + id + "/environ").Contains(run.Dir); }
                    catch (Exception) { return false; }
                }).Select(int.Parse).ToArray();
                // the key as the updater wrote it (read anew: Mono keeps a key's values from when it was opened)
                Func<string> installed = () => { using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KeyPath)) return key.GetValue("DisplayVersion") + "|" + key.GetValue("VersionNum"); };
                // The version the layout recorded. The finally block writes it back for the next
                // run.
                Assert.Equal("5.0.3|55", installed());
                try
                {
                    run.StartProgram();
                    System.Threading.Thread.Sleep(3000);
                    int[] before = programs();
                    // Exactly one program process belongs to this run before the updater starts.
                    Assert.Single(before);
                    // One quoted argument that joins the package path, the version and the number
                    // 56 with U+0003 characters, run from the program's folder.
                    Process updater = Process.Start(run.Info("mono", "MyUpdate.exe \"" + zip + "\u0003" + "5.0.4\u000356\"", folder));
                    Assert.True(updater.WaitForExit(60000));
                    // The process that StartProgram started has exited, stopped by the updater.
                    Assert.False(run.ProgramRunning);
                    Assert.Equal("5.0.4", File.ReadAllText(Path.Combine(folder, "Readme_5.0.4.txt")));
                    Assert.Equal("5.0.4|56", installed());
                    // A program process that was not in the earlier list must appear within 10 s:
                    // the updater restarted it.
                    Assert.True(StartRun.Until(() => programs().Except(before).Any(), 10000));
                }
                finally
                {
                    // Kills every one of this run's program processes, including one the updater
                    // started, which the program field does not hold and Dispose would not stop.
                    foreach (int id in programs()) try { Process.GetProcessById(id).Kill(); } catch (Exception) { }
                    // Puts the key back to 5.0.3 and 55, so the baseline check holds in later
                    // runs.
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KeyPath, true)) { key.SetValue("DisplayVersion", "5.0.3"); key.SetValue("VersionNum", "55"); }
                }
            }
        }
    }

    /// <summary>The rules of BasicClass the start and the ordering jobs rest on.</summary>
    public class StartBasicRules
    {
        [Fact]
        public void SettlementWindowFollowsCrossDaySetting()
        {
            BasicClass b = TestStore.Load();
            // The loaded BasicClass is shared by all tests, so the two settings are saved here and
            // restored in finally.
            bool cross = b.isCrossDay; string time = b.settlementTime;
            try
            {
                string start = "", end = "", current = "";
                b.isCrossDay = false;
                // Not cross-day: the window runs from midnight to the next midnight.
                b.GetSettlement("2026-03-01", ref start, ref end);
                Assert.Equal(new[] { "2026-03-01 00:00:00", "2026-03-02 00:00:00" }, new[] { start, end });

                // Cross-day with a 05:00:00 settlement time: the window runs from 05:00:00 to
                // 05:00:00 on the next day.
                b.isCrossDay = true; b.settlementTime = "05:00:00";
                b.GetSettlement("2026-03-01", ref start, ref end);
                Assert.Equal(new[] { "2026-03-01 05:00:00", "2026-03-02 05:00:00" }, new[] { start, end });

                // before the settlement time the business day is still yesterday's
                b.settlementTime = "23:59:59";
                // This overload works out the business day from the current time and returns it in
                // current.
                b.GetSettlement(ref current, ref start, ref end);
                DateTime today = DateTime.Today;
                // With a 23:59:59 settlement time, nearly any moment of the day falls before it,
                // so the business day is yesterday's.
                Assert.Equal(today.AddDays(-1).ToString("yyyy-MM-dd"), current);
                Assert.Equal(today.AddDays(-1).ToString("yyyy-MM-dd") + " 23:59:59", start);
                Assert.Equal(today.ToString("yyyy-MM-dd") + " 23:59:59", end);

                // With a 00:00:00 settlement time, every moment falls after it, so the business
                // day is today and the window ends at the next midnight.
                b.settlementTime = "00:00:00";
                b.GetSettlement(ref current, ref start, ref end);
                Assert.Equal(today.ToString("yyyy-MM-dd"), current);
                Assert.Equal(today.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00", end);
            }
            finally { b.isCrossDay = cross; b.settlementTime = time; }
        }

        [Fact]
        public void MoLingRoundsToYuanOrJiao()
        {
            BasicClass b = TestStore.Load();
            // Saved and restored in finally, like the settlement settings.
            MolingMode mode = b.molingMode; CalTypeEnum cal = b.calTypeEnum;
            try
            {
                b.molingMode = MolingMode.NOTDEAL;
                Assert.Equal(0m, b.MoLingCal(12.34m));
                b.molingMode = MolingMode.SI_SHE_WU_RU; b.calTypeEnum = CalTypeEnum.CAL_YUAN;
                // The result is the amount minus its rounded value. 12.50 rounds to 13, giving
                // -0.5. 12.49 rounds to 12, giving 0.49.
                Assert.Equal(-0.5m, b.MoLingCal(12.50m));
                Assert.Equal(0.49m, b.MoLingCal(12.49m));
                b.calTypeEnum = CalTypeEnum.CAL_JIAO;
                // Rounding to the jiao: 12.35 becomes 12.4, so -0.05.
                Assert.Equal(-0.05m, b.MoLingCal(12.35m));
                b.molingMode = MolingMode.QUAN_SHE;
                // Rounding always down: 12.38 becomes 12.3 (0.08), and to the yuan 12.99 becomes
                // 12 (0.99).
                Assert.Equal(0.08m, b.MoLingCal(12.38m));
                b.calTypeEnum = CalTypeEnum.CAL_YUAN;
                Assert.Equal(0.99m, b.MoLingCal(12.99m));
                b.molingMode = MolingMode.QUAN_RU;
                // Rounding always up: 12.01 becomes 13 (-0.99) and 12.34 becomes 12.4 (-0.06).
                // Amounts already whole give 0.
                Assert.Equal(-0.99m, b.MoLingCal(12.01m));
                Assert.Equal(0m, b.MoLingCal(12.00m));
                b.calTypeEnum = CalTypeEnum.CAL_JIAO;
                Assert.Equal(-0.06m, b.MoLingCal(12.34m));
                Assert.Equal(0m, b.MoLingCal(12.30m));
            }
            finally { b.molingMode = mode; b.calTypeEnum = cal; }
        }

        [Fact]
        public void BillNumberGoesOnFromCacheAndCallNumberFromSetting()
        {
            BasicClass b = TestStore.Load();
            NorralinCallNoSetting setting = b.callNoSetting;
            try
            {
                string current = "", start = "", end = "", callNo = "";
                int currentCallNo = 0;
                b.GetSettlement(ref current, ref start, ref end);
                // Bill numbers start with the store code, the business day as yyMMdd and the
                // device number.
                string head = b.basicInfo.restCode + Convert.ToDateTime(current).ToString("yyMMdd") + b.basicInfo.deviceNo;

                // no call number setting: the call number is the last five characters of the bill number (device no. and counter);
                // the cached number, when higher than the database's, is carried on once
                b.callNoSetting = new NorralinCallNoSetting();
                // A cached bill number ending in 9000, used to test that the cached counter is
                // carried on.
                b.basicInfo.maxBillNo = head + "9000";
                string billNo = b.GetMaxBillNo(ref callNo, ref currentCallNo);
                Assert.Equal(head + "9001", billNo);
                // With device "1" and counter 9001, the last five characters are "19001".
                Assert.Equal("19001", callNo);
                // The cache is emptied once used, so the next number comes from the database.
                Assert.Equal("", b.basicInfo.maxBillNo);
                Assert.NotEqual(head + "9001", b.GetMaxBillNo(ref callNo, ref currentCallNo));

                // a call number range: the first number of the range, with the prefix, padded to the end's width
                b.callNoSetting = new NorralinCallNoSetting { cnsId = "start-test", prefix = "A", callNoBegin = 7001, callNoEnd = 79999 };
                b.GetMaxBillNo(ref callNo, ref currentCallNo);
                Assert.Equal(7001, currentCallNo);
                // 7001 padded to the five digits of 79999, then prefixed: A07001.
                Assert.Equal("A07001", callNo);
            }
            finally { b.callNoSetting = setting; b.basicInfo.maxBillNo = ""; }
        }
    }

    /// <summary>The offline logins of the start page: a history account (cm_chain_user) or the store's maintenance account.</summary>
    public class StartOfflineLogin
    {
        /// <summary>
        /// Laid out for a 6x12 font (AutoScaleMode.Font): with the test script's fonts (those of run.sh) the form keeps
        /// its designed size, so the keyboard's last row lies inside its panel, and its keys type into the focused box.
        /// </summary>
        [Fact]
        public void LoginFormAtItsDesignedSize_KeyboardsLastRowTypes()
        {
            using (FrmLogin login = new FrmLogin(true, "测试门店"))
            {
                login.Show();
                // Pumps messages for 300 ms so the form finishes its layout before it is measured.
                TestStore.Pump(() => false, 300);
                Assert.Equal(new System.Drawing.Size(930, 676), login.ClientSize);
                Control board = (Control)BackOffice.Get(login, "loginKeyBoard1");
                // Searches the keyboard's child controls recursively and takes the first button
                // named btnZ.
                Button z = (Button)board.Controls.Find("btnZ", true)[0];
                // The key must lie wholly inside the keyboard's client area, or a user could not
                // reach it.
                Assert.True(TestStore.Inside(board, z));
                login.Activate();
                ((Control)BackOffice.Get(login, "txtNumber")).Focus();
                // Lets the focus change be processed before the key is pressed.
                TestStore.Pump(() => false, 100);
                // a click (MyButton is not selectable, so PerformClick does nothing)
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(z, new object[] { EventArgs.Empty });
                // The key typed into the focused number box.
                Assert.Equal("z", StartUi.Get(login, "txtNumber"));
            }
        }

        [Fact]
        public void HistoryAccountLogsInOnlyWithItsPassword()
        {
            BasicClass b = TestStore.Load();
            BasicInfo info = b.basicInfo;
            string userId = info.userId, name = info.name, login = info.loginUserName, pwd = info.userPwd;
            ArrayList perms = b.alAuthorityPermission;
            // Removes the row first, so one left behind by an earlier failed run cannot clash with
            // the insert.
            TestStore.Exec("delete from cm_chain_user where user_id='start-u1'");
            // The password is stored as the lowercase MD5 hex of 246810, and the permission column
            // as a list holding one permission string.
            TestStore.Exec("insert into cm_chain_user(user_id,chain_id,rest_id,login_username,login_password,name,permission,create_time) values('start-u1','1','1','start01',@p,'断网收银员',@perm,now())",
                new MySqlParameter("@p", EncryptionAndDecryption.Md5Encrypt("246810").ToLower()),
                new MySqlParameter("@perm", "[\"perms[cashier_frontdesk_jiezhang:create]\"]"));
            try
            {
                using (FrmLogin login1 = new FrmLogin(true, "测试门店"))
                {
                    StartUi.Set(login1, "txtNumber", "start01");
                    StartUi.Set(login1, "txtPwd", "wrong");
                    StartUi.Click(login1, "BtnYes_Click");
                    // A wrong password shows the error text and leaves DialogResult at None, so
                    // the form stays open.
                    Assert.Equal("用户名或密码错误!", StartUi.Get(login1, "lbErrorInfo"));
                    Assert.Equal(DialogResult.None, login1.DialogResult);

                    StartUi.Set(login1, "txtPwd", "246810");
                    StartUi.Click(login1, "BtnYes_Click");
                    Assert.Equal(DialogResult.OK, login1.DialogResult);
                }
                // A successful history login replaces the shared BasicClass's cashier with that
                // row's user and permissions. All of these are restored below.
                Assert.Equal("start-u1", b.basicInfo.userId);
                Assert.Equal("断网收银员", b.basicInfo.name);
                Assert.True(b.isHistoryLoginAccount);
                Assert.Equal(new object[] { "perms[cashier_frontdesk_jiezhang:create]" }, b.alAuthorityPermission.ToArray());
            }
            finally
            {
                TestStore.Exec("delete from cm_chain_user where user_id='start-u1'");
                info.userId = userId; info.name = name; info.loginUserName = login; info.userPwd = pwd;
                b.alAuthorityPermission = perms; b.isHistoryLoginAccount = false;
            }
        }

        [Fact]
        public void MaintenanceAccountOfTheStoreRow()
        {
            TestStore.Load();
            // The current maintenance value, written back in finally.
            object old = TestStore.Rows("select maintain_account from cm_rest").Rows[0][0];
            // The maintenance password is stored as the lowercase MD5 hex of 8888.
            TestStore.Exec("update cm_rest set maintain_account=@m", new MySqlParameter("@m", EncryptionAndDecryption.Md5Encrypt("8888").ToLower()));
            try
            {
                CmRest rest = new CmRest_BLL().GetRestList();
                using (frmOffNet offNet = new frmOffNet(rest.restName))
                {
                    // Confirming the offline dialog closes it with OK.
                    StartUi.Click(offNet, "BtnYes_Click");
                    Assert.Equal(DialogResult.OK, offNet.DialogResult);
                }
                using (frmMaintainAccount account = new frmMaintainAccount(rest))
                {
                    // The maintenance form fills in the store row's login user name.
                    Assert.Equal(rest.loginUserName, StartUi.Get(account, "txtNumber"));
                    StartUi.Set(account, "txtPwd", "8889");
                    StartUi.Click(account, "BtnYes_Click");
                    // A wrong password shows the error text.
                    Assert.Equal("维护账号或密码错误!", StartUi.Get(account, "lbErrorInfo"));
                    StartUi.Set(account, "txtNumber", "other");
                    StartUi.Set(account, "txtPwd", "8888");
                    StartUi.Click(account, "BtnYes_Click");
                    // The right password with a different user name is still refused.
                    Assert.NotEqual(DialogResult.OK, account.DialogResult);
                    StartUi.Set(account, "txtNumber", rest.loginUserName);
                    StartUi.Click(account, "BtnYes_Click");
                    // Only the store's user name together with the right password is accepted.
                    Assert.Equal(DialogResult.OK, account.DialogResult);
                }
                Assert.True(BasicClass.Instance().blMaintainAccountLogin);
            }
            finally
            {
                // Clears the flag on the shared instance so that later tests do not start as a
                // maintenance login.
                BasicClass.Instance().blMaintainAccountLogin = false;
                TestStore.Exec("update cm_rest set maintain_account=@m", new MySqlParameter("@m", old));
            }
        }
    }
}
