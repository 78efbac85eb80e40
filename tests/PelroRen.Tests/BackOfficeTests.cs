/*
 * Drives the back office window, frmMain, the way a user would, through reflection on its controls
 * and handlers. It checks the MySQL rows, the caches held by BasicClass and the tickets a loopback
 * port printer receives. BackOffice supplies the steps: Open the window, click a menu with Menu
 * and read the page with Page, arm OnModal before any call that shows a dialog, and query with
 * Lines or Scalar. Test rows carry the Run stamp or a prefix, and each test deletes them and
 * reloads the affected cache in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MyBLL;
using MyControl;
using MyModel;
using MySql.Data.MySqlClient;
using PelroRen.canyin_main;
using Xunit;
using static PelroRen.Tests.BackOffice;

namespace PelroRen.Tests
{
    /// <summary>The back office as the ordering screen opens it, and ways to drive its pages and dialogs.</summary>
    static class BackOffice
    {
        /// <summary>
        /// Time-of-day stamp added to names and ids, so this run's rows are told apart and cleanup
        /// by name or prefix touches only them.
        /// </summary>
        public static readonly string Run = DateTime.Now.ToString("HHmmssfff");
        /// <summary>
        /// Reaches private designer fields and event handlers, which these tests call directly.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static BackOffice()
        {
            // the print layouts beside the test assembly (Application.StartupPath is the test host's folder)
            foreach (FieldInfo field in typeof(MyPrint.Forms).GetFields().Where(f => f.FieldType == typeof(DataTable)))
            {
                // A field named xxFoo loads PrintModel/Foo.xml, dropping the two-character prefix;
                // a missing file leaves the field as it was.
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintModel", field.Name.Substring(2) + ".xml");
                if (!File.Exists(file)) continue;
                DataSet ds = new DataSet();
                ds.ReadXml(file);
                // Sets the print_template table read from the file on the Forms singleton.
                field.SetValue(MyPrint.Forms.Instance(), ds.Tables["print_template"]);
            }
        }

        public static frmMain Open()
        {
            BasicClass b = TestStore.Load();
            // The ordering screen must exist: a disposed one left by an earlier test is replaced.
            if (b.myFrmDish == null || b.myFrmDish.IsDisposed) b.myFrmDish = new frmDish();
            frmMain m = new frmMain(0, 0);
            m.Show();
            // Lets pending window messages run before the test reads the controls.
            Application.DoEvents();
            return m;
        }

        /// <summary>Clicks a menu button of frmMain and returns the page it shows.</summary>
        public static T Menu<T>(frmMain m, string button) where T : Form
        {
            // Finds the button anywhere in the control tree and calls its private click handler
            // with the button as sender, as a click would.
            Call(m, button + "_Click", m.Controls.Find(button, true)[0], EventArgs.Empty);
            return Page<T>(m);
        }

        public static T Page<T>(frmMain m) where T : Form
        {
            Application.DoEvents();
            // Single: the panel must hold exactly one page of type T, otherwise this throws.
            return ((Panel)Get(m, "pnlMain")).Controls.OfType<T>().Single();
        }

        public static object Call(object o, string method, params object[] args)
        {
            // GetMethod by name alone, so the handler must not be overloaded.
            MethodInfo mi = o.GetType().GetMethod(method, Any);
            // With no arguments and a two-parameter method, null and EventArgs.Empty are passed,
            // so Call(f, "btnSaves_Click") works for event handlers; given arguments are passed as
            // they are.
            object r = mi.Invoke(o, args.Length == 0 && mi.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
            // Pumps messages so work the handler queued has run before the caller checks results.
            Application.DoEvents();
            return r;
        }

        public static object Get(object o, string field)
        {
            // Walks up the base types because reflection does not return a base class's private
            // fields from the derived type.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                if (t.GetField(field, Any) != null) return t.GetField(field, Any).GetValue(o);
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static void Text(object o, string field, string text) { ((Control)Get(o, field)).Text = text; }

        public static string TextOf(object o, string field) { return ((Control)Get(o, field)).Text; }

        /// <summary>
        /// Setting SelectedIndex raises the combo's change event, so its handlers run as for a
        /// user's choice.
        /// </summary>
        public static void Index(object o, string field, int index) { ((ComboBox)Get(o, field)).SelectedIndex = index; }

        /// <summary>When a dialog of type T opens (ShowDialog blocks the caller), runs drive on it (the topmost, when dialogs are stacked).</summary>
        public static void OnModal<T>(Action<T> drive) where T : Form
        {
            // A WinForms timer ticks on the UI thread, also inside the nested message loop that
            // ShowDialog runs, so drive runs while the dialog is open; it must therefore be armed
            // before the call that shows the dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Until a visible modal T is open, each tick does nothing.
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null) return;
                // Stopped and disposed before drive runs, so it acts on one dialog only, even if
                // drive opens another.
                timer.Stop();
                timer.Dispose();
                drive(f);
            };
            timer.Start();
        }

        /// <summary>Answers the next confirm box (FrmIsMsg) with OK.</summary>
        public static void Confirm() { OnModal<FrmIsMsg>(f => f.DialogResult = DialogResult.OK); }

        /// <summary>
        /// ToList takes a copy, because closing forms while enumerating OpenForms would change the
        /// collection.
        /// </summary>
        static IEnumerable<Form> ToastForms() { return Application.OpenForms.Cast<Form>().Where(f => f is PelroRen.frmError || f is frmSuccess).ToList(); }

        /// <summary>
        /// Depth first: each child's text, followed by the texts of its descendants.
        /// </summary>
        static IEnumerable<string> Texts(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x.Text }.Concat(Texts(x))); }

        /// <summary>Texts of the toasts (ErrorBox / SuccessBox) open now.</summary>
        public static List<string> Toasts() { return ToastForms().SelectMany(Texts).Where(t => t != "").ToList(); }

        public static void Close(Form m)
        {
            // Toasts are closed first, so none is left open for the next test.
            foreach (Form f in ToastForms()) f.Close();
            m.Close();
            Application.DoEvents();
        }

        /// <summary>Clicks a cell of a page's grid: the row whose first cell shows first, or row index.</summary>
        public static void Cell(object page, string grid, string handler, string column, object row)
        {
            DataGridView g = (DataGridView)Get(page, grid);
            // An int picks the row by index; any other value picks the first row whose first
            // cell's text equals it, and First throws when there is none.
            int index = row is int ? (int)row : g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value + "" == row + "").Index;
            // Null sender, with the column's index and the row, as a grid click event carries.
            Call(page, handler, null, new DataGridViewCellEventArgs(g.Columns[column].Index, index));
        }

        /// <summary>The rows of a query, each as its values joined by "|".</summary>
        public static List<string> Lines(string sql, params MySqlParameter[] ps)
        {
            // DBNull values join as empty text; a row of 1, 0 and '2' becomes "1|0|2".
            return TestStore.Rows(sql, ps).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToList();
        }

        /// <summary>
        /// Null when the query returns no rows; a multi-column row comes back joined, such as
        /// "2|0|1".
        /// </summary>
        public static string Scalar(string sql, params MySqlParameter[] ps) { return Lines(sql, ps).FirstOrDefault(); }

        /// <summary>A paid bill of this device with one payment (cash type 1 unless given).</summary>
        public static void Bill(string billId, int status, string deviceNo, string cptName, decimal money, string updateTime = null, string paymentType = "1")
        {
            // The bill id doubles as bill_no and payment id, and cptName fills both cpt_id and
            // cpt_name, so a test finds its payment rows by that name; the update time defaults to
            // now.
            MySqlParameter[] ps = { P("@id", billId), P("@dev", deviceNo), P("@st", status), P("@m", money), P("@t", updateTime ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), P("@pt", paymentType), P("@cpt", cptName) };
            // Chain and rest are fixed at '1', is_shift '0' leaves the bill not yet handed over,
            // and create and update time are the same.
            TestStore.Exec("insert into norralin_bill(bill_id,chain_id,rest_id,device_no,bill_no,bill_status,is_shift,real_cost,create_time,update_time,delete_flag) values(@id,'1','1',@dev,@id,@st,'0',@m,@t,@t,0);"
                + "insert into norralin_bill_payment(dbp_id,bill_id,chain_id,rest_id,device_no,payment_type,cpt_id,cpt_name,money,odd_change,delete_flag) values(@id,@id,'1','1',@dev,@pt,@cpt,@cpt,@m,0,0)", ps);
        }

        public static void Clean(string prefix)
        {
            // Removes payments and bills whose id starts with prefix; dish rows are left to the
            // tests that add them.
            TestStore.Exec("delete from norralin_bill_payment where bill_id like @p; delete from norralin_bill where bill_id like @p", P("@p", prefix + "%"));
        }

        /// <summary>Hands over every bill this device has not handed over yet (as a handover by settlement time does, its record then
        /// dropped), so the shift that follows holds only the test's own bills, whatever other classes left open.</summary>
        public static void NewShift()
        {
            // A Guid id, so repeated calls never clash.
            NorralinShiftRecord record = new NorralinShiftRecord { shiftId = "bo-new-" + Guid.NewGuid().ToString("N"), chainId = "1", restId = "1", deviceNo = "1", name = "收银员", createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), deleteFlag = 0 };
            // Mode "1" with an empty start time.
            Assert.True(NorralinShiftRecord_BLL.Instance().SaveShiftRecord(record, new List<NorralinShiftIncomeDetail>(), 1, 3, "", "1"));
            // Only the record row is deleted; the bills keep their tags.
            TestStore.Exec("delete from norralin_shift_record where shift_id=@id", P("@id", record.shiftId));
        }

        /// <summary>Uploads the changes waiting in the given tables, as the program's upload does (only those tables: other classes' rows
        /// in other tables are no business of these tests).</summary>
        public static void Upload(params string[] tables)
        {
            // Each table goes through its own upload form, with a cutoff a minute ahead so changes
            // written just now are included; the table name is the failure message.
            foreach (string table in tables) Assert.True(new frmUpLoadData(table).UpLoadData(DateTime.Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss")), table);
        }

        public static MySqlParameter P(string name, object value) { return new MySqlParameter(name, value); }
    }

    /// <summary>A port printer on 127.0.0.1 set as this device's only front-desk printer (with a print template if given); keeps the text of each job.</summary>
    sealed class BackOfficePrinter : IDisposable
    {
        /// <summary>
        /// The same ESC/POS command pattern as the EscPos helper of the print tests, removed from
        /// job text unless commands are asked for.
        /// </summary>
        static readonly Regex Commands = new Regex(@"\x1B\$[\s\S]{2}|\x1DV[\s\S]{2}|(\x1C!|\x1B[!aEMd ]|\x1D[B!])[\s\S]|\x1B[@S]|\x18");
        /// <summary>
        /// Port 0 gets a free port from the system; the stored printer_ip is built from it.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<string> jobs = new List<string>();
        /// <summary>
        /// One id per run, used as both printer_id and name.
        /// </summary>
        readonly string id = "bo-prn-" + Run;

        public BackOfficePrinter(string ptId = "")
        {
            listener.Start();
            new Thread(() =>
            {
                // Stopping the listener in Dispose makes AcceptTcpClient throw, which ends this
                // thread through the empty catch.
                try
                {
                    while (true)
                        using (TcpClient c = listener.AcceptTcpClient())
                        {
                            MemoryStream ms = new MemoryStream();
                            c.GetStream().CopyTo(ms);
                            // Each connection is one job, stored as its whole GB18030 text.
                            lock (jobs) jobs.Add(Encoding.GetEncoding("GB18030").GetString(ms.ToArray()));
                        }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            // A front-desk (type 1), non-driver, enabled printer for device 1 at this listener,
            // linked to template ptId, which is empty by default.
            TestStore.Exec("insert into norralin_printer_setting(printer_id,type,name,status,template,is_driver,printer_ip,no_drive_port_type,is_use_drawer,is_print_rest,is_print_customer,is_print_store_system,pt_id,chain_id,rest_id,device_no,delete_flag) "
                + "values(@id,1,@id,'1','0','0',@ip,'2',0,'1','1','1',@pt,'1','1','1',0)", P("@id", id), P("@ip", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port), P("@pt", ptId));
            // Reloaded after the insert, so the cached front-desk list holds the new row.
            BasicClass.Instance().GetFrontDeskPrintInfo();
            // printers other classes left for this device are not asked (one that fails would stop the job before this one)
            BasicClass.Instance().frontDeskPrintList.RemoveAll(p => p.printerId != id);
        }

        /// <summary>Text of the jobs printed so far (GB18030, control bytes dropped unless commands), waiting for count jobs.</summary>
        public List<string> Tickets(int count, bool commands = false)
        {
            // Pump is given 30000 ms for count jobs to arrive; the half second after takes in late
            // jobs, so more than count may be returned.
            TestStore.Pump(() => { lock (jobs) return jobs.Count >= count; }, 30000);
            Thread.Sleep(500);
            lock (jobs) return jobs.Select(j => commands ? j : Commands.Replace(j, "")).ToList();
        }

        public void Dispose()
        {
            // The row is deleted and the cache reloaded, so later tests do not see this printer.
            TestStore.Exec("delete from norralin_printer_setting where printer_id=@id", P("@id", id));
            BasicClass.Instance().GetFrontDeskPrintInfo();
            listener.Stop();
        }
    }

    public class BackOfficePrinterTests
    {
        [Fact]
        public void FrontDeskPrinter_AddedFromPrinterList_WritesRowReloadsCache_DuplicateNameRefused()
        {
            // The Run stamp makes the name unique, so the duplicate check can only hit this test's
            // first save.
            string name = "前台" + Run;
            frmMain m = Open();
            try
            {
                frmPrinterList list = Menu<frmPrinterList>(m, "btnPrinter");
                DialogResult second = DialogResult.None;
                List<string> toasts = null;
                // Two rounds with the same name; a dialog handler is armed before each
                // btnAdd_Click, because ShowDialog blocks.
                for (int i = 0; i < 2; i++)
                {
                    OnModal<frmPrintFrontDesk>(f =>
                    {
                        Index(f, "CbIsDiver", 1);
                        Index(f, "cbNoDrivePortType", 1);
                        Text(f, "tbPrinterIp", "127.0.0.1");
                        Text(f, "tbPrinterName", name);
                        Call(f, "btnSaves_Click");
                        // Saved: the dialog closes on its own with OK.
                        if (f.DialogResult == DialogResult.OK) return;
                        second = f.DialogResult;
                        toasts = Toasts();
                        // Refused: the result and the toasts are taken while the dialog is still
                        // open, then it is closed so btnAdd_Click returns.
                        f.Close();
                    });
                    Call(list, "btnAdd_Click");
                }
                // Exactly one live row: index 1 of CbIsDiver stored is_driver 0, and index 1 of
                // cbNoDrivePortType stored port type '2'.
                Assert.Equal(new[] { "1|0|2|127.0.0.1|1" }, Lines("select type,is_driver,no_drive_port_type,printer_ip,status from norralin_printer_setting where name=@n and delete_flag=0", P("@n", name)));
                Assert.Contains(BasicClass.Instance().frontDeskPrintList, p => p.Name == name);
                Assert.Contains(((DataGridView)Get(list, "dgvPrinter")).Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value + "" == name);
                // the same name again: the dialog stays open and says so as an error
                Assert.NotEqual(DialogResult.OK, second);
                Assert.Contains("已经有该打印机名称", toasts);

                // Armed before the delete click, which asks for confirmation in a modal box.
                Confirm();
                Cell(list, "dgvPrinter", "dgvPrinter_CellContentClick", "delete", name);
                // No live row (delete_flag 0) is left, and the cache no longer lists the printer.
                Assert.Equal("0", Scalar("select count(*) from norralin_printer_setting where name=@n and delete_flag=0", P("@n", name)));
                Assert.DoesNotContain(BasicClass.Instance().frontDeskPrintList, p => p.Name == name);
            }
            finally
            {
                // Removes every row with this name, deleted ones included, then reloads the cache.
                TestStore.Exec("delete from norralin_printer_setting where name=@n", P("@n", name));
                BasicClass.Instance().GetFrontDeskPrintInfo();
                Close(m);
            }
        }

        [Fact]
        public void FrontDeskPrinter_StoredSettingNotReadable_EditCannotSaveDefaultsOverIt()
        {
            // Status '0' and is_use_drawer 1 are values the dialog's defaults would overwrite.
            string id = "bo-76-" + Run;
            // 76mm paper ("2") is a width the dialog has no item for
            TestStore.Exec("insert into norralin_printer_setting(printer_id,type,name,status,template,is_driver,sys_name,no_drive_port_type,is_use_drawer,chain_id,rest_id,device_no,delete_flag) values(@id,1,@id,'0','2','1','POS80','1',1,'1','1','1',0)",
                P("@id", id));
            frmMain m = Open();
            try
            {
                frmPrinterList list = Menu<frmPrinterList>(m, "btnPrinter");
                bool canSave = true;
                List<string> toasts = null;
                OnModal<frmPrintFrontDesk>(f =>
                {
                    // Read while the dialog is open, before it is closed.
                    canSave = ((Control)Get(f, "btnSaves")).Enabled;
                    toasts = Toasts();
                    f.Close();
                });
                Cell(list, "dgvPrinter", "dgvPrinter_CellContentClick", "edit", id);
                // The edit dialog disables saving and shows an error instead of filling in
                // defaults.
                Assert.False(canSave);
                Assert.Contains("打印机设置读取失败，不能修改！", toasts);
                // Template, status and drawer flag are unchanged: "2|0|1".
                Assert.Equal("2|0|1", Scalar("select template,status,is_use_drawer from norralin_printer_setting where printer_id=@id", P("@id", id)));
            }
            finally
            {
                TestStore.Exec("delete from norralin_printer_setting where printer_id=@id", P("@id", id));
                BasicClass.Instance().GetFrontDeskPrintInfo();
                Close(m);
            }
        }

        [Fact]
        public void FrontDeskPrinter_HeaderAndFooterImagesBrowsed_CopiedPreviewedSaved()
        {
            string name = "图片" + Run, dir = Path.Combine(Path.GetTempPath(), "bo-img-" + Run);
            Directory.CreateDirectory(dir);
            string[] files = { Path.Combine(dir, "head" + Run + ".png"), Path.Combine(dir, "foot" + Run + ".png") };
            // One 8×8 image saved to each of the two files.
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(8, 8))
                foreach (string file in files) image.Save(file);
            List<string> previews = new List<string>();
            frmMain m = Open();
            // where the program copies them: its ticketImage folder, set when the store is loaded
            string[] copies = files.Select(f => Path.Combine(BasicClass.Instance().ticketImagePath, Path.GetFileName(f))).ToArray();
            try
            {
                frmPrinterList list = Menu<frmPrinterList>(m, "btnPrinter");
                OnModal<frmPrintFrontDesk>(f =>
                {
                    Index(f, "CbIsDiver", 1);
                    Index(f, "cbNoDrivePortType", 1);
                    Text(f, "tbPrinterIp", "127.0.0.1");
                    Text(f, "tbPrinterName", name);
                    // 页眉图片 and 页脚图片: 浏览, the file typed into the file dialog and opened
                    string[] buttons = { "btnBrower_Click", "btnLic_Click" }, pictures = { "picHeader", "picFoot" };
                    // For each of header and footer, the file-dialog handler is armed first, then
                    // the browse handler opens the dialog.
                    for (int i = 0; i < 2; i++)
                    {
                        string file = files[i];
                        OnModal<Form>(d =>
                        {
                            // OnModal<Form> takes the topmost modal form, the file dialog's
                            // window; its owner field holds the dialog object whose file-name box
                            // and open button are used.
                            object dialog = Get(d, "owner");
                            ((Control)Get(dialog, "fileNameComboBox")).Text = file;
                            ((Button)Get(dialog, "openSaveButton")).PerformClick();
                        });
                        Call(f, buttons[i]);
                        // ImageLocation shows which file the preview loaded.
                        previews.Add(((PictureBox)Get(f, pictures[i])).ImageLocation);
                    }
                    Call(f, "btnSaves_Click");
                    // If saving fails, the dialog is closed so the test can go on to its asserts.
                    if (f.DialogResult != DialogResult.OK) f.Close();
                });
                Call(list, "btnAdd_Click");
                // The previews point at the copies, not at the temp files.
                Assert.Equal(copies, previews);
                Assert.All(copies, c => Assert.True(File.Exists(c), c));
                // Stored as the paths of the copies, header then footer.
                Assert.Equal(copies[0] + "|" + copies[1], Scalar("select concat(header_image_url,'|',foot_image_url) from norralin_printer_setting where name=@n and delete_flag=0", P("@n", name)));
            }
            finally
            {
                TestStore.Exec("delete from norralin_printer_setting where name=@n", P("@n", name));
                BasicClass.Instance().GetFrontDeskPrintInfo();
                // The copies are deleted too, as they sit in the program's folder.
                foreach (string file in copies) File.Delete(file);
                Directory.Delete(dir, true);
                Close(m);
            }
        }

        [Fact]
        public void ProductionLine_WithLabelPrinter_SavedAndDeletedTogether()
        {
            string line = "线" + Run, label = "标签" + Run;
            frmMain m = Open();
            try
            {
                frmProductionLine page = Menu<frmProductionLine>(m, "btnProductionLine");
                Text(page, "tbPplName", line);
                // Saves a production line named from the text box.
                Call(page, "btnAddLine_Click");
                // Live and enabled (ppl_status '1').
                string pplId = Scalar("select ppl_id from norralin_printing_production_line where ppl_name=@n and ppl_status='1' and delete_flag=0", P("@n", line));
                Assert.NotNull(pplId);
                Assert.Contains(BasicClass.Instance().printingProductionLineList, l => l.pplId == pplId);

                OnModal<frmPrintLabel>(f =>
                {
                    // The driver name is typed into the combo; the label size is left to the
                    // dialog.
                    Text(f, "cbPrinterDriveName", "POS80");
                    Text(f, "tbPrinterName", label);
                    Call(f, "btnSave_Click");
                    if (f.DialogResult != DialogResult.OK) f.Close();
                });
                Call(page, "btnAddLabel_Click");
                // One live label printer: type 3, driver, queue POS80, template 40*30, linked to
                // the line, with a non-empty dish category.
                Assert.Equal(new[] { "3|1|POS80|40*30|" + pplId + "|1" }, Lines("select type,is_driver,sys_name,template,ppl_id,dishe_category<>'' from norralin_printer_setting where name=@n and delete_flag=0", P("@n", label)));
                // The line's cached kitchen printer list holds the label printer.
                Assert.Contains(BasicClass.Instance().printingProductionLineList.Single(l => l.pplId == pplId).kitchenPrinterList, p => p.Name == label);

                Confirm();
                // Deleting the line sets its delete_flag and removes its printers, whatever their
                // flag, as the count without a flag filter shows.
                Cell(page, "dgvLine", "dgvLine_CellClick", "delete", line);
                Assert.Equal("1", Scalar("select delete_flag from norralin_printing_production_line where ppl_id=@id", P("@id", pplId)));
                Assert.Equal("0", Scalar("select count(*) from norralin_printer_setting where ppl_id=@id", P("@id", pplId)));
                Assert.DoesNotContain(BasicClass.Instance().printingProductionLineList, l => l.pplId == pplId);
            }
            finally
            {
                TestStore.Exec("delete from norralin_printer_setting where name=@n; delete from norralin_printing_production_line where ppl_name=@l", P("@n", label), P("@l", line));
                // Reloads the kitchen print cache after the rows are removed.
                BasicClass.Instance().GetKichenPrintInfo();
                Close(m);
            }
        }

        [Fact]
        public void CheckOutTemplate_AddedFromTemplateList_WritesTemplateAndFields()
        {
            string name = "模板" + Run;
            frmMain m = Open();
            try
            {
                frmPrintTemplate list = Menu<frmPrintTemplate>(m, "btnPrintTemplate");
                // Add on the list swaps the panel to the template editor page.
                Call(list, "btnAdd_Click");
                frmCheckOutTemplate page = Page<frmCheckOutTemplate>(m);
                Text(page, "tbPrinterName", name);
                Call(page, "btnSave_Click");

                // A check-out template: type '1', spec '0'.
                string ptId = Scalar("select pt_id from norralin_print_template where template_name=@n and template_type='1' and spec='0' and delete_flag=0", P("@n", name));
                Assert.NotNull(ptId);
                // A new template has three fields in show_seq order: number at size 20, billNo and
                // molingModeCost at 9.
                Assert.Equal(new[] { "[number]|20", "[billNo]|9", "[molingModeCost]|9" }, Lines("select parameter_name,drive_font_size from norralin_print_template_setting where pt_id=@id order by show_seq", P("@id", ptId)));
                Assert.Contains(BasicClass.Instance().printTemplateList, t => t.ptId == ptId);
                // back on the list, which opens it again for editing with its fields
                Cell(Page<frmPrintTemplate>(m), "dgvTemplate", "dgvTemplate_CellContentClick", "edit", name);
                page = Page<frmCheckOutTemplate>(m);
                Assert.Equal(name, TextOf(page, "tbPrinterName"));
                // One panel row per stored field.
                Assert.Equal(3, ((Panel)Get(page, "pnlList")).Controls.Count);
            }
            finally
            {
                // The settings go first, through a join on the template name, then the template
                // itself.
                TestStore.Exec("delete s from norralin_print_template_setting s join norralin_print_template t on s.pt_id=t.pt_id where t.template_name=@n; delete from norralin_print_template where template_name=@n", P("@n", name));
                BasicClass.Instance().GetPrintTemplate();
                Close(m);
            }
        }
    }

    public class BackOfficeTemplatePrintTests
    {
        [Fact]
        public void CheckOutTemplate_BigBillNo_PrintsDoubleSizeOnPortPrinter()
        {
            string name = "大字" + Run, ptId = null;
            frmMain m = Open();
            frmDish dish = null;
            try
            {
                Call(Menu<frmPrintTemplate>(m, "btnPrintTemplate"), "btnAdd_Click");
                frmCheckOutTemplate page = Page<frmCheckOutTemplate>(m);
                Text(page, "tbPrinterName", name);
                // 单号 (the second field, 小 on a new template) set to 大
                ((RadioButton)Get(((Panel)Get(page, "pnlList")).Controls[1], "rbBig")).Checked = true;
                Call(page, "btnSave_Click");
                ptId = Scalar("select pt_id from norralin_print_template where template_name=@n", P("@n", name));
                // The back office is closed before check-out.
                Close(m);
                // The printer is linked to this template, so its ticket uses the big bill number.
                using (BackOfficePrinter printer = new BackOfficePrinter(ptId))
                {
                    dish = CheckOutDriver.Dish("101");
                    // Handlers keyed by form name: the check-out dialog is paid and settled, then
                    // the change dialog that follows is closed.
                    CheckOutDriver.CheckOut(dish, new Dictionary<string, Action<Form>>
                    {
                        { "frmCheckOut", f => { CheckOutDriver.Pay(f, "1", "100"); CheckOutDriver.Settle(f); } },
                        { "FrmOddChange", CheckOutDriver.Close },
                    });
                    // the bill number line in double width and height (FS ! 12, ESC ! 32), the others as the layout sets them
                    string ticket = printer.Tickets(1, true)[0];
                    // The space in the pattern is the ESC ! argument byte 0x20; Tickets is called
                    // with commands true so these bytes stay in the text.
                    Assert.Matches("\x1C!\x0C\x1B! [^\n]*单号：", ticket);
                    // Zero arguments reset both sizes on the cashier line.
                    Assert.Matches("\x1C!\x00\x1B!\x00[^\n]*收银员：", ticket);
                }
            }
            finally
            {
                // Removes the template's fields and the template, then reloads the template cache.
                TestStore.Exec("delete from norralin_print_template_setting where pt_id=@id; delete from norralin_print_template where template_name=@n", P("@id", ptId), P("@n", name));
                BasicClass.Instance().GetPrintTemplate();
                if (dish != null) dish.Close();
            }
        }
    }

    public class BackOfficeDeviceTests
    {
        [Fact]
        public void ScaleAndCustomerDisplay_SavedFromTheirPages_ReloadBasicClass()
        {
            // Kept so the test can check that the pages' saves reach it in memory.
            BasicClass b = TestStore.Load();
            frmMain m = Open();
            try
            {
                frmScalesSeting scale = Menu<frmScalesSeting>(m, "btnScales");
                Text(scale, "cmbCom", "/dev/ttyS0");
                // Index 3 of the scale type combo is stored as scale type "4".
                Index(scale, "cmbScaleType", 3);
                ((RadioButton)Get(scale, "rbstart")).Checked = true;
                Call(scale, "btnSave_Click");
                // One scale row for device 1 with the typed port, type 4, status 1 and baud 9600,
                // which the page fills in.
                Assert.Equal(new[] { "/dev/ttyS0|4|1|9600" }, Lines("select port_name,scale_type,status,baud_rate from norralin_scale_setting where scale_type<>'-1' and chain_id='1' and rest_id='1' and device_no='1'"));
                Assert.Equal("4", b.norralinScaleSetting.scaleType);

                frmCustomerDisplaySeting display = Menu<frmCustomerDisplaySeting>(m, "btnCustomerDisplay");
                Text(display, "cmbCom", "/dev/ttyUSB7");
                Text(display, "cbBaudRate", "9600");
                ((RadioButton)Get(display, "rbstart")).Checked = true;
                Call(display, "btnSave_Click");
                // The customer display is kept in the same table with scale_type '-1'.
                Assert.Equal("/dev/ttyUSB7|1", Scalar("select port_name,status from norralin_scale_setting where scale_type='-1' and device_no='1'"));
                Assert.Equal("/dev/ttyUSB7", b.norralinCustomerDisplaySetting.portName);
                // A private flag that is set when the display is enabled.
                Assert.True((bool)Get(b, "isOpenCustomerDisplay"));
            }
            finally
            {
                // Both rows go, both settings reload, and the display's serial port is closed.
                TestStore.Exec("delete from norralin_scale_setting where chain_id='1' and rest_id='1' and device_no='1'");
                b.LoadScaleSetting();
                b.LoadCustomerDisplaySetting();
                MyCommon.CustomerDisplay.Instance().CloseComPort();
                Close(m);
            }
        }
    }

    public class BackOfficeShiftTests
    {
        [Fact]
        public void Handover_TagsBills_WritesRecordAndIncomeDetails_Prints()
        {
            string prefix = "bo-shift-" + Run, cpt = "现金" + Run;
            // Two bills of 60 and 40 paid under the same payment name, which is unique to this
            // run, so its row on the page can be found.
            Bill(prefix + "a", 1, "1", cpt, 60);
            Bill(prefix + "b", 1, "1", cpt, 40);
            frmMain m = Open();
            try
            {
                using (BackOfficePrinter printer = new BackOfficePrinter())
                {
                    frmShift page = Menu<frmShift>(m, "btnShift");
                    // The page's row for this payment name shows 100, the two bills together.
                    MyShiftTotal row = ((FlowLayoutPanel)Get(page, "flpShiftTotal")).Controls.OfType<MyShiftTotal>().Single(r => r.cptName == cpt);
                    Assert.Equal(100m, row.payMoney);
                    // the cashier enters what was counted: 95 against 100 booked
                    Assert.False(row.tbStocktakingMoney.ReadOnly);
                    row.tbStocktakingMoney.Text = "95";
                    // Overflow is counted minus booked: 95 - 100 = -5.
                    Assert.Equal("-5", row.Controls["lbOverflowMoney"].Text);
                    Text(page, "tbSparePrice", "200");
                    // Armed before btnShift_Click, whose confirm box would otherwise block.
                    Confirm();
                    Call(page, "btnShift_Click");

                    // Distinct over both bills: a single row means they share the tag and the
                    // shift id.
                    List<string> bills = Lines("select distinct is_shift,shift_id from norralin_bill where bill_id like @p", P("@p", prefix + "%"));
                    Assert.Single(bills);
                    Assert.StartsWith("1|", bills[0]);
                    // Drops the "1|" before the id.
                    string shiftId = bills[0].Substring(2);
                    // spare_price holds the 200 typed on the page.
                    Assert.Equal("收银员|200.00", Scalar("select name,spare_price from norralin_shift_record where shift_id=@id", P("@id", shiftId)));
                    // Payment type 1, booked 100, counted 95, over/short -5 for this payment name.
                    Assert.Equal("1|100.00|95.00|-5.00", Scalar("select payment_type,carrying_money,stocktaking_money,overflow_money from norralin_shift_income_detail where shift_id=@id and cpt_name=@c",
                        P("@id", shiftId), P("@c", cpt)));
                    string ticket = printer.Tickets(1).Single();
                    Assert.Contains(cpt, ticket);
                    Assert.Contains("收银员", ticket);
                    // a fresh handover page: nothing of these bills is left to hand over
                    Assert.DoesNotContain(((FlowLayoutPanel)Get(Page<frmShift>(m), "flpShiftTotal")).Controls.OfType<MyShiftTotal>(), r => r.cptName == cpt);
                }
            }
            finally
            {
                // Bills and payments are removed by prefix; the shift rows are left.
                Clean(prefix);
                Close(m);
            }
        }

        [Fact]
        public void ShiftDetail_FromRecordList_ShowsStoredFigures_ReprintNamesShiftPerson()
        {
            BasicClass b = TestStore.Load();
            // A unique shift id and person name, so the search finds only this record.
            string shiftId = "bo-sd-" + Run, now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), person = "交班人" + Run;
            NorralinShiftRecord record = new NorralinShiftRecord
            {
                shiftId = shiftId, userId = "9", loginUserName = "bo" + Run, name = person, lastShiftTime = "2026-01-01 08:00:00", sparePrice = 50,
                chainId = "1", restId = "1", deviceNo = "1", createTime = now, deleteFlag = 0,
            };
            NorralinShiftIncomeDetail detail = new NorralinShiftIncomeDetail
            {
                sidId = shiftId + "-1", shiftId = shiftId, cptId = "c1", paymentType = "1", cptName = "现金", carryingMoney = 88.5m, stocktakingMoney = 90, overflowMoney = 1.5m,
                chainId = "1", restId = "1", deviceNo = "1", createTime = now, deleteFlag = 0,
            };
            frmMain m = null;
            try
            {
                // the shift holds one bill, with a whole-bill (member) discount of 8 and a single-item discount of 3
                NewShift();
                // The bill's payment name is the shift id, and its 88.5 matches the detail's
                // booked amount.
                Bill(shiftId + "-bill", 1, "1", shiftId, 88.5m);
                TestStore.Exec("update norralin_bill set member_discount_money=8,single_discount_moeny=3 where bill_id=@id", P("@id", shiftId + "-bill"));
                // saved as a handover saves it, then uploaded: the record list is the cloud's
                Assert.True(NorralinShiftRecord_BLL.Instance().SaveShiftRecord(record, new List<NorralinShiftIncomeDetail> { detail }, 1, 3, DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"), "0"));
                Upload("norralin_bill", "norralin_shift_record", "norralin_shift_income_detail");
                m = Open();
                using (BackOfficePrinter printer = new BackOfficePrinter())
                {
                    frmReliefInfo list = Menu<frmReliefInfo>(m, "btnReliefInfo");
                    Text(list, "tbShiftName", person);
                    Call(list, "btnSearch_Click");
                    DataGridView grid = (DataGridView)Get(list, "dgvShift");
                    // The search by person returns only this record.
                    Assert.Equal(1, grid.Rows.Count);
                    // The first cell holds the person and the fourth the booked total 88.5; the
                    // second, checked next, holds the record's lastShiftTime.
                    Assert.Equal(person + "|88.5", grid.Rows[0].Cells[0].Value + "|" + grid.Rows[0].Cells[3].Value);
                    Assert.Equal(new DateTime(2026, 1, 1, 8, 0, 0), Convert.ToDateTime(grid.Rows[0].Cells[1].Value));
                    // Clicking row 0's operation cell opens the detail page in the panel.
                    Cell(list, "dgvShift", "dgvShift_CellContentClick", "operation", 0);

                    frmShiftRecordDetail page = Page<frmShiftRecordDetail>(m);
                    // Total, counted, over/short and spare money are the stored figures: 88.5, 90,
                    // 1.5 and 50.
                    Assert.Equal("88.5|90|1.5|50", string.Join("|", new[] { "lbTotal1", "lbStocktakingMoney", "lbOverflowMoney", "labImprest1" }.Select(f => TextOf(page, f))));
                    Func<string, int, int, string> row = (g, i, n) => string.Join("|", ((DataGridView)Get(page, g)).Rows[i].Cells.Cast<DataGridViewCell>().Take(n).Select(c => c.Value));
                    // The first four cells of the payment grid's first row.
                    Assert.Equal("现金：|88.5|90|1.5", row("dgvShift1", 0, 4));
                    Assert.Contains(person, TextOf(page, "lbShiftInfo"));
                    // Row 3 of dgvShift4 lists the whole-bill discount as one bill of 8; the
                    // single-item discount of 3 is not in this row.
                    Assert.Equal("整单折扣|1单|8", row("dgvShift4", 3, 3));

                    // 打印 and 返回 on the page, inside the back office's panel (the page at its designed size)
                    Panel panel = (Panel)Get(m, "pnlMain");
                    foreach (Control button in new[] { (Control)Get(page, "btnPrint"), (Control)Get(page, "btnCancle") })
                        Assert.True(TestStore.Inside(panel, button), button.Text);
                    // Reprints the shift ticket.
                    Call(page, "btnRelief_Click");
                    string ticket = printer.Tickets(1).Single();
                    Assert.Contains(person, ticket);
                    // The ticket names the shift person, not the name in the store's basic info.
                    Assert.DoesNotContain(b.basicInfo.name, ticket);
                }
            }
            finally
            {
                // Income details first, then the record, then the bill and payment by prefix.
                TestStore.Exec("delete from norralin_shift_income_detail where shift_id=@id; delete from norralin_shift_record where shift_id=@id", P("@id", shiftId));
                Clean(shiftId);
                if (m != null) Close(m);
            }
        }
    }

    public class BackOfficeCallNoTests
    {
        [Fact]
        public void CallNoSetting_StoredWithoutNumbers_LoadsAtStart_SavedFromPage()
        {
            BasicClass b = TestStore.Load();
            string cnsId = "bo-cns-" + Run;
            // Every public call-number field of BasicClass, saved so finally can put them back
            // after the load and the page change them.
            FieldInfo[] slots = typeof(BasicClass).GetFields().Where(f => f.FieldType == typeof(NorralinCallNoSetting)).ToArray();
            object[] before = slots.Select(f => f.GetValue(b)).ToArray();
            // Ids present before the test, so finally deletes only the rows added since.
            List<string> existing = Lines("select cns_id from norralin_call_no_setting");
            // a call-number row without its range (NULL), as a download may leave it: start still loads it, as "no range"
            TestStore.Exec("insert into norralin_call_no_setting(cns_id,prefix,call_no_begin,call_no_end,set_type,set_information,chain_id,rest_id,device_no,delete_flag) values(@id,'',NULL,NULL,'1','0','1','1','1',0)",
                P("@id", cnsId));
            frmMain m = null;
            try
            {
                b.LoadCallNoSetting();
                // NULL begin and end load as 0.
                Assert.Equal(cnsId + "|0|0", b.callNoSetting.cnsId + "|" + b.callNoSetting.callNoBegin + "|" + b.callNoSetting.callNoEnd);

                m = Open();
                frmCallNoSetting page = Menu<frmCallNoSetting>(m, "btnCallNo");
                // The page shows the loaded 0 as its begin.
                Assert.Equal("0", TextOf(page, "tbCallNoBegin"));
                Text(page, "tbPrefix", "A");
                Text(page, "tbCallNoBegin", "1");
                Text(page, "tbCallNoEnd", "99");
                ((List<CheckBox>)Get(page, "switchList")).Single(c => c.Tag + "" == "1").Checked = true;
                // The switch with tag "1" is checked before saving and stores set_information '1'.
                Call(page, "btnSave_Click");
                Assert.Equal("A|1|99|1", Scalar("select prefix,call_no_begin,call_no_end,set_information from norralin_call_no_setting where cns_id=@id", P("@id", cnsId)));
                // After saving, device 1 has exactly 11 call-number rows.
                Assert.Equal("11", Scalar("select count(*) from norralin_call_no_setting where chain_id='1' and rest_id='1' and device_no='1'"));
                // The in-memory setting follows the save.
                Assert.Equal("A|99", b.callNoSetting.prefix + "|" + b.callNoSetting.callNoEnd);
            }
            finally
            {
                // Deletes device 1's rows that were not in the list taken before the test.
                TestStore.Exec("delete from norralin_call_no_setting where device_no='1' and cns_id not in ('" + string.Join("','", existing) + "')");
                for (int i = 0; i < slots.Length; i++) slots[i].SetValue(b, before[i]);
                if (m != null) Close(m);
            }
        }
    }

    /// <summary>The rules the shift and report jobs rest on (settlement window, shift filters, over/short, ticket totals).</summary>
    public class BackOfficeRuleTests
    {
        [Fact]
        public void SettlementWindow_CalendarDay_OrFromSettlementTime_BeforeItIsYesterday()
        {
            BasicClass b = TestStore.Load();
            // Both fields are changed below and restored in finally, since the BasicClass instance
            // is shared.
            bool crossDay = b.isCrossDay;
            string settlement = b.settlementTime;
            try
            {
                string start = "", end = "", current = "";
                b.isCrossDay = false;
                b.GetSettlement("2026-12-13", ref start, ref end);
                // Not cross-day: midnight to midnight of the given date, with seconds.
                Assert.Equal("2026-12-13 00:00:00|2026-12-14 00:00:00", start + "|" + end);
                b.isCrossDay = true;
                b.settlementTime = "04:00";
                b.GetSettlement("2026-12-13", ref start, ref end);
                // Cross-day: from the settlement time to the same time the next day, in the form
                // the time was given.
                Assert.Equal("2026-12-13 04:00|2026-12-14 04:00", start + "|" + end);
                // now is before 23:59:59: the business day is yesterday's
                b.settlementTime = "23:59:59";
                // This overload works from the current time and also returns the business date in
                // current.
                b.GetSettlement(ref current, ref start, ref end);
                string today = DateTime.Today.ToString("yyyy-MM-dd"), yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
                Assert.Equal(yesterday + "|" + yesterday + " 23:59:59|" + today + " 23:59:59", current + "|" + start + "|" + end);
            }
            finally
            {
                b.isCrossDay = crossDay;
                b.settlementTime = settlement;
            }
        }

        [Fact]
        public void ShiftFilters_OnlyThisDevicesClosedBillsSinceShiftStart_CouponsNotCounted()
        {
            TestStore.Load();
            // The shift starts half an hour ago, so the two-hour-old bill falls before it.
            string prefix = "bo-rule-" + Run, start = DateTime.Now.AddMinutes(-30).ToString("yyyy-MM-dd HH:mm:ss"), shiftId = prefix + "-shift";
            // Each bill's payment name is the prefix plus its name here, so result rows map back
            // to these names.
            string[] names = { "paid", "returned", "cancelled", "ordered", "otherDevice", "beforeStart", "coupon" };
            Bill(prefix + "paid", 1, "1", prefix + "paid", 10);
            Bill(prefix + "returned", 3, "1", prefix + "returned", 20);
            Bill(prefix + "cancelled", 4, "1", prefix + "cancelled", 30);
            Bill(prefix + "ordered", 2, "1", prefix + "ordered", 40);
            Bill(prefix + "otherDevice", 1, "2", prefix + "otherDevice", 50);
            Bill(prefix + "beforeStart", 1, "1", prefix + "beforeStart", 60, DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss"));
            // Paid by the coupon payment type.
            Bill(prefix + "coupon", 1, "1", prefix + "coupon", 70, null, ((int)MyCommon.EnumClass.PaymentType.COUPON).ToString());
            try
            {
                // Totals with arguments 1, 3 and the coupon type keep only the paid (1) and
                // returned (3) bills; the cancelled (4) and ordered (2) bills, the other device's
                // bill, the bill before the start and the coupon payment drop out.
                DataTable totals = NorralinBillPayMent_BLL.Instance().GetShiftList(1, 3, (int)MyCommon.EnumClass.PaymentType.COUPON, start, "1", "1", "1", "0").Tables[0];
                Assert.Equal(new[] { "paid", "returned" }, names.Where(n => totals.Rows.Cast<DataRow>().Any(r => r["cpt_name"] + "" == prefix + n)));

                NorralinShiftRecord record = new NorralinShiftRecord { shiftId = shiftId, chainId = "1", restId = "1", deviceNo = "1", name = "收银员", createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), deleteFlag = 0 };
                Assert.True(NorralinShiftRecord_BLL.Instance().SaveShiftRecord(record, new List<NorralinShiftIncomeDetail>(), 1, 3, start, "0"));
                // Tagging takes more than the totals count: the cancelled and coupon bills are
                // tagged too, while the ordered, other-device and before-start bills are not.
                Assert.Equal(new[] { "paid", "returned", "cancelled", "coupon" }, names.Where(n => Scalar("select shift_id from norralin_bill where bill_id=@id", P("@id", prefix + n)) == shiftId));
                // handing over by settlement time takes every untagged bill, whatever its time
                record.shiftId = shiftId + "2";
                Assert.True(NorralinShiftRecord_BLL.Instance().SaveShiftRecord(record, new List<NorralinShiftIncomeDetail>(), 1, 3, start, "1"));
                // Mode "1" also takes the bill from before the start.
                Assert.Equal("1", Scalar("select is_shift from norralin_bill where bill_id=@id", P("@id", prefix + "beforeStart")));
            }
            finally
            {
                Clean(prefix);
                // Both records, by prefix.
                TestStore.Exec("delete from norralin_shift_record where shift_id like @id", P("@id", shiftId + "%"));
            }
        }

        [Fact]
        public void SalesDetailTicket_ThisShiftsPaidDishesByCategory_WithSubtotals()
        {
            TestStore.Load();
            string r = Run, prefix = "bo-sd-" + r, catA = "甲类" + r, catB = "乙类" + r;
            frmMain m = null;
            try
            {
                // a new shift: this shift's bills are the test's own
                NewShift();
                // Two categories named with the run stamp, so their headers can be found on the
                // ticket.
                TestStore.Exec("insert into cm_dish_category(category_id,rest_id,category_name) values(@a,'1',@na),(@b,'1',@nb)",
                    P("@a", prefix + "A"), P("@na", catA), P("@b", prefix + "B"), P("@nb", catB));
                // The paid bill's 55 is the sum of its three counted dishes: 20 + 5 + 30.
                Bill(prefix + "paid", 1, "1", prefix, 55);
                Bill(prefix + "returned", 3, "1", prefix, 9);
                // Adds a dish row from bill, id, name, category, quantity, cost, dish status and
                // set division, with ids prefixed and names stamped.
                Action<string, string, string, string, decimal, decimal, int, int> dish = (bill, id, name, cat, num, cost, status, setDiv) =>
                    TestStore.Exec("insert into norralin_bill_dishes(bd_id,bill_id,chain_id,rest_id,device_no,dish_id,dish_name,category_id,unit_num,current_total_cost,dish_satus,dish_set_div,delete_flag) values(@bd,@bill,'1','1','1',@id,@n,@c,@num,@cost,@st,@div,0)",
                        P("@bd", prefix + bill + id), P("@bill", prefix + bill), P("@id", prefix + id), P("@n", name + r), P("@c", prefix + cat),
                        P("@num", num), P("@cost", cost), P("@st", status), P("@div", setDiv));
                dish("paid", "x", "鱼", "A", 2, 20, 0, 1);
                dish("paid", "y", "虾", "A", 1.5m, 5, 0, 1);
                dish("paid", "z", "茶", "B", 3, 30, 0, 1);
                // Dish status 1 on the paid bill: must not be listed.
                dish("paid", "r", "退菜", "A", 1, 7, 1, 1);
                // Set division 3 with no cost: must not be listed.
                dish("paid", "s", "套餐子菜", "B", 1, 0, 0, 3);
                // A dish of the returned bill: must not be listed.
                dish("returned", "w", "退单菜", "A", 4, 9, 0, 1);
                m = Open();
                using (BackOfficePrinter printer = new BackOfficePrinter())
                {
                    Call(m, "btnSalesDetail_Click");
                    // Runs of spaces collapse to one, so column padding does not matter.
                    List<string> lines = printer.Tickets(1).Single().Split('\n').Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).ToList();
                    // each category of this shift's paid dishes (no returned dish, set child or returned bill) with its subtotal
                    Func<string, string> block = cat =>
                    {
                        // The lines after the category's header.
                        List<string> rest = lines.Skip(lines.IndexOf("【" + cat + "】") + 1).ToList();
                        // Up to and including the first subtotal line, with the dashed rules
                        // dropped.
                        return string.Join("|", rest.Take(rest.FindIndex(l => l.StartsWith("分类合计")) + 1).Where(l => !l.StartsWith("---")));
                    };
                    // Category A: 1.5 + 2 = 3.5 units and 5 + 20 = 25.00.
                    Assert.Equal("虾" + r + " 1.5 5|鱼" + r + " 2 20|分类合计： 3.5 25.00", block(catA));
                    // Category B holds its single counted dish: 3 units, 30.00.
                    Assert.Equal("茶" + r + " 3 30|分类合计： 3 30.00", block(catB));
                }
            }
            finally
            {
                // Dishes and categories by prefix, then bills and payments.
                TestStore.Exec("delete from norralin_bill_dishes where bd_id like @p; delete from cm_dish_category where category_id like @p", P("@p", prefix + "%"));
                Clean(prefix);
                if (m != null) Close(m);
            }
        }

        [Fact]
        public void DaySalesTicket_CategoryQuantitiesOfTodaysUploadedBills()
        {
            TestStore.Load();
            string prefix = "bo-day-" + Run;
            frmMain m = null;
            try
            {
                Bill(prefix + "paid", 1, "1", prefix, 12);
                // The pay time is now, so the bill falls in today's sales; one dish of 2.5 units
                // whose category id is the prefix.
                TestStore.Exec("update norralin_bill set pay_time=now() where bill_id=@bill;"
                    + "insert into norralin_bill_dishes(bd_id,bill_id,chain_id,rest_id,device_no,dish_id,dish_name,category_id,unit_num,current_total_cost,delete_flag) values(@id,@bill,'1','1','1','d','菜',@cat,2.5,12,0)",
                    P("@id", prefix + "d"), P("@bill", prefix + "paid"), P("@cat", prefix));
                // The bill and the dish are uploaded before the report is printed.
                Upload("norralin_bill", "norralin_bill_dishes");
                m = Open();
                using (BackOfficePrinter printer = new BackOfficePrinter())
                {
                    Call(m, "btnDaySales_Click");
                    // A line that starts with the prefix ends with the quantity 2.5.
                    Assert.Contains(printer.Tickets(1).Single().Split('\n'), l => l.StartsWith(prefix) && l.TrimEnd().EndsWith(" 2.5"));
                }
            }
            finally
            {
                TestStore.Exec("delete from norralin_bill_dishes where bd_id like @p", P("@p", prefix + "%"));
                Clean(prefix);
                if (m != null) Close(m);
            }
        }
    }

    public class BackOfficePageTests
    {
        [Fact]
        public void UpgradeLog_OpenedFromOrderingScreen_PagesTenAtATime()
        {
            BasicClass b = TestStore.Load();
            string prefix = "bo-up-" + Run;
            // Twelve records, v1 to v12, each a minute older than the last before a far-future
            // time, so v1 is newest and all twelve come ahead of other rows.
            for (int i = 1; i <= 12; i++)
                TestStore.Exec("insert into norralin_update_record(update_id,chain_id,rest_id,device_no,current_version,latest_version,create_time) values(@id,'1','1','1',@cur,'9.9.9',@t)",
                    P("@id", prefix + i), P("@cur", "v" + i), P("@t", new DateTime(2099, 1, 1).AddMinutes(-i)));
            frmDish dish = new frmDish();
            // The back office is opened from this ordering screen, whose main button shows it as a
            // dialog.
            b.myFrmDish = dish;
            List<string> page1 = null, page2 = null;
            try
            {
                // Armed before btnMain_Click, because the back office opens modally and blocks
                // until it is closed here.
                OnModal<frmMain>(m =>
                {
                    frmUpgrade page = Menu<frmUpgrade>(m, "btnUpgrade");
                    DataGridView grid = (DataGridView)Get(page, "gridViewUpgrade");
                    Func<List<string>> versions = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["current_version"].Value + "").ToList();
                    page1 = versions();
                    // Next page through the pager's private handler.
                    Call(Get(page, "pagerUp"), "PageNext_Click");
                    page2 = versions();
                    // Closing ends the dialog, so btnMain_Click returns.
                    Close(m);
                });
                Call(dish, "btnMain_Click");
                // Ten rows a page, newest first.
                Assert.Equal(Enumerable.Range(1, 10).Select(i => "v" + i), page1);
                Assert.Equal(10, page2.Count);
                // Page two is full as well: v11 and v12 come first, then rows already in the
                // table.
                Assert.Equal(new[] { "v11", "v12" }, page2.Take(2));
            }
            finally
            {
                TestStore.Exec("delete from norralin_update_record where update_id like @p", P("@p", prefix + "%"));
                dish.Close();
            }
        }

        [Fact]
        public void ReportPage_OpensInTheSystemBrowser()
        {
            BasicClass b = TestStore.Load();
            frmMain m = Open();
            List<System.Diagnostics.Process> browsers = new List<System.Diagnostics.Process>();
            try
            {
                // The button is the sender, as in Menu; this page goes to the browser instead of
                // the panel.
                Call(m, "btnPaid_Click", m.Controls.Find("btnPaid", true)[0], EventArgs.Empty);
                // a process other than the opener itself (xdg-open) shows the store's 实收情况 page
                string url = b.restReportUrl + string.Format(Lanvetro8Config.btnPaidPath, "1", "1", "1", "1");
                // Matches each process's command line from /proc against the URL; processes that
                // exit or cannot be read count as no match.
                Func<System.Diagnostics.Process, bool> shows = p =>
                {
                    try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(url) && p.ProcessName != "xdg-open"; }
                    catch (Exception) { return false; }
                };
                // Polls for up to 15000 ms until at least one such process runs.
                TestStore.Pump(() => (browsers = System.Diagnostics.Process.GetProcesses().Where(shows).ToList()).Count > 0, 15000);
                Assert.NotEmpty(browsers);
            }
            finally
            {
                // Browsers found are killed, so none is left running.
                foreach (System.Diagnostics.Process p in browsers) p.Kill();
                Close(m);
            }
        }

        [Fact]
        public void ReportPage_ReportServerUnreachable_ShowsOfflinePage()
        {
            BasicClass b = TestStore.Load();
            string url = b.restReportUrl;
            frmMain m = Open();
            try
            {
                // The report address is pointed at port 9 on the loopback address.
                b.restReportUrl = "http://127.0.0.1:9/";
                // btnPaid then shows an error page in the panel, whose labelName holds the
                // breadcrumb text.
                Assert.Equal("首页>实收情况", TextOf(Menu<PelroRen.canyin_main.frmError>(m, "btnPaid"), "labelName"));
            }
            finally
            {
                // The shared instance gets its address back.
                b.restReportUrl = url;
                Close(m);
            }
        }
    }
}
