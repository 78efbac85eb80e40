/*
 * Edits one front-desk checkout printer setting inside a dialog and writes the form values back
 * into the NorralinPrinterSetting object the caller passes in. The constructor fills the fixed
 * lists and builds two template tables. Print_Load then either copies a stored setting into the
 * controls through FillInfo or binds the default template list. Save and test print share the same
 * path: CheckPrintInfo validates the form, and SetPrintInfo copies every control into the shared
 * setting object. Save then adds or updates the record through the business layer, while test
 * print sends the object to the test-ticket printer. The image handlers copy chosen files into the
 * ticket image folder and keep the copied path in each picture box's Tag, which SetPrintInfo later
 * saves.
 */
using MyModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace PelroRen.canyin_main
{
    public partial class frmPrintFrontDesk : MyControl.MyFrmBox1
    {
        #region 变量
        PrintDocument printDocument;
        /// <summary>
        /// Empty means the dialog is creating a new printer; a non-empty id makes Print_Load call
        /// FillInfo and makes save call Update instead of Add.
        /// </summary>
        string printId = "";//打印机ID
        /// <summary>
        /// Placeholder kept at index 0 of the driver list; CheckPrintInfo rejects it as "no driver
        /// chosen".
        /// </summary>
        string setDefault = "请选择打印机驱动...";//选择打印机文字
        /// <summary>
        /// The caller's object, edited in place: both SetPrintInfo calls (from save and from test
        /// print) overwrite its fields, so the caller sees the form values even if Add or Update
        /// later fails.
        /// </summary>
        NorralinPrinterSetting norralinPrinterSetting = null;
        /// <summary>
        /// Template choices for the 80mm spec (cbSpec index 0); columns ptId and name, with a first
        /// "默认" row whose ptId is empty.
        /// </summary>
        DataTable dt80Template = new DataTable();
        /// <summary>
        /// Same layout as dt80Template, but for the 58mm spec (cbSpec index 1).
        /// </summary>
        DataTable dt58Template = new DataTable();

        /// <summary>
        /// Receives the error text from PrintFrontDeskTicket by ref during a test print; it is not
        /// shown by this form.
        /// </summary>
        string errorInfo = "";
        #endregion

        #region  初始化  构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public frmPrintFrontDesk(NorralinPrinterSetting norralinPrinterSetting)
        {
            // Must run first so the designer controls exist before their item lists are replaced
            // below.
            InitializeComponent();
            this.SetTitle("设置前台收银打印机");

            //打印机设置
            this.norralinPrinterSetting = norralinPrinterSetting;
            //获取系统打印机驱动列表
            this.cbPrinterDriver.Items.Clear();
            // The placeholder goes in before the real printers so it always sits at index 0, which
            // the SelectedIndex = 0 below selects.
            this.cbPrinterDriver.Items.Add(setDefault);
          foreach (string item in PrintCommand.Instance().GetLocalPrinters())
            {
                // Skips duplicate printer names so each driver appears once in the list.
                if (!this.cbPrinterDriver.Items.Contains(item))
                {
                    this.cbPrinterDriver.Items.Add(item);
                }
            }
            this.cbPrinterDriver.SelectedIndex = 0;
            // A new printer's ticket title defaults to the restaurant name; FillInfo overwrites it
            // for an existing record.
            tbTile.Text = BasicClass.myBasicClass.basicInfo.restName;
            //获取钱箱
            this.cbDrawer.Items.Clear();
            // The drawer index is saved as isUseDrawer, so 0 means not used and 1 means used;
            // FillInfo reads it back as an index.
            this.cbDrawer.Items.Add("不使用");
            this.cbDrawer.Items.Add("使用");

            this.cbDrawer.SelectedIndex = 0;
            //规格
            this.cbSpec.Items.Clear();
            // Replaces the designer's three sizes with two, so cbSpec index 0 is 80mm and 1 is
            // 58mm; that index is what SetPrintInfo stores as template.
            this.cbSpec.Items.Add("80mm");
            this.cbSpec.Items.Add("58mm");
            this.cbSpec.SelectedIndex = 0;
            #region 模板
            dt80Template.Columns.Add("ptId");
            dt80Template.Columns.Add("name");

            DataRow dr = dt80Template.NewRow();
            // An empty ptId marks the default template; SetPrintInfo stores it as "" when this row
            // is chosen.
            dr["ptId"] = "";
            dr["name"] = "默认";
            dt80Template.Rows.Add(dr);

            dt58Template.Columns.Add("ptId");
            dt58Template.Columns.Add("name");

            DataRow dr1 = dt58Template.NewRow();
            dr1["ptId"] = "";
            dr1["name"] = "默认";
            dt58Template.Rows.Add(dr1);

            foreach (var temp in BasicClass.Instance().printTemplateList)
            {
                // Only templates of type "1" are offered; spec "0" goes to the 80mm table and spec
                // "1" to the 58mm table, and any other combination is skipped.
                if (temp.spec == "0"&&temp.templateType=="1")
                {
                    dr = dt80Template.NewRow();
                    dr["ptId"] = temp.ptId;
                    dr["name"] = temp.templateName;

                    dt80Template.Rows.Add(dr);
                }
                else if (temp.spec == "1" && temp.templateType == "1")
                {
                    dr1 = dt58Template.NewRow();
                    dr1["ptId"] = temp.ptId;
                    dr1["name"] = temp.templateName;

                    dt58Template.Rows.Add(dr1);
                }

            }

            
            #endregion
            //状态
            this.cbPrintStatus.Items.Clear();
            // Index doubles as the stored status value: 0 disabled, 1 enabled, which is why a new
            // printer starts at 1.
            this.cbPrintStatus.Items.Add("停用");
            this.cbPrintStatus.Items.Add("启用");
            this.cbPrintStatus.SelectedIndex = 1;
            // A null printerId is normalised to "" so the IsNullOrEmpty tests in Print_Load,
            // btnSaves_Click and SetPrintInfo treat it as a new record.
            this.printId = norralinPrinterSetting.printerId == null ? "" : norralinPrinterSetting.printerId;

            // New printers print both the store copy and the customer copy by default; FillInfo
            // replaces these for existing records.
            ckPrintRest.Checked = true;
            ckPrintCustomer.Checked = true;

        }
        #endregion

        #region  加载
        /// <summary>
        ///加载
        /// </summary>
        private void Print_Load(object sender, EventArgs e)
        {
            //端口号
            string[] str = System.IO.Ports.SerialPort.GetPortNames();
            // Lists the serial port names present at load time; the list is empty when the machine
            // has none, hence the count check.
            cbPortName.Items.AddRange(str);//绑定端口号
            if (cbPortName.Items.Count > 0)
            { cbPortName.SelectedIndex = 0; }
            // Index 7 of the designer's baud list is "9600", the default serial speed.
            cbBaudRate.SelectedIndex = 7;
            cbNoDrivePortType.SelectedIndex = 0;
            // Starts in driver mode; setting the index raises CbIsDiver_SelectedIndexChanged,
            // which sets visibility and tab order before FillInfo may switch modes.
            CbIsDiver.SelectedIndex = 0;

            if (!string.IsNullOrEmpty(printId))
            {
                // Editing an existing printer: FillInfo copies the stored values over the defaults
                // set above.
                FillInfo();
            }
            else
            {
                this.cbPrinterDriver.SelectedIndex = 0;
                this.cbSpec.SelectedIndex = 0;
                // SelectionChangeCommitted fires only on a user's choice, not on a SelectedIndex
                // set in code, so the handler is called directly to bind the 80mm template list.
                cbSpec_SelectionChangeCommitted(null, null);
            }
        }
        #endregion

        #region FillInfo
        /// <summary>
        /// FillInfo
        /// </summary>
        private void FillInfo()
        {
            // Any failure while reading the stored setting falls to the catch, which blocks
            // saving.
            try
            {
                // template holds the cbSpec index as text ("0" 80mm, "1" 58mm), as written by
                // SetPrintInfo; a value that does not parse throws into the catch.
                this.cbSpec.SelectedIndex = int.Parse(this.norralinPrinterSetting.template);
                // Binds the template table for that spec before SelectedValue is set, otherwise
                // the stored ptId would be looked up in the wrong table.
                cbSpec_SelectionChangeCommitted(null, null);

                this.cbTemplate.SelectedValue = this.norralinPrinterSetting.ptId;
              
                // status is the stored cbPrintStatus index as text, e.g. "1" selects "启用".
                this.cbPrintStatus.SelectedIndex = Convert.ToInt32(this.norralinPrinterSetting.status);

                if (this.norralinPrinterSetting.isDriver == true)
                {
                    this.CbIsDiver.SelectedIndex = 0;
                    // Setting Text selects the matching driver entry when that printer is still
                    // installed.
                    this.cbPrinterDriver.Text = this.norralinPrinterSetting.sysName;
                }
                else
                {
                    this.CbIsDiver.SelectedIndex = 1;
                    // noDrivePortType is stored one higher than the list index (see SetPrintInfo):
                    // "1" becomes index 0 (serial), "2" becomes index 1 (network).
                    this.cbNoDrivePortType.SelectedIndex = Convert.ToInt32(this.norralinPrinterSetting.noDrivePortType) - 1;
                    // Setting Text lets a stored baud rate or port show even when it is not in the
                    // list.
                    this.cbBaudRate.Text = this.norralinPrinterSetting.baudRate;
                    this.cbPortName.Text = this.norralinPrinterSetting.noDrivePortName;
                }
                this.tbPrinterName.Text = this.norralinPrinterSetting.Name;
                this.tbPrinterIp.Text = this.norralinPrinterSetting.printerIp;
                // isUseDrawer is stored as the drawer list index (0 or 1), so it maps straight
                // back to SelectedIndex.
                this.cbDrawer.SelectedIndex = Convert.ToInt32(this.norralinPrinterSetting.isUseDrawer);
                this.tbTicketFoot.Text = this.norralinPrinterSetting.footnote;
                this.ckPrintRest.Checked = norralinPrinterSetting.isPrintRest;
                this.ckPrintCustomer.Checked = norralinPrinterSetting.isPrintCustomer;
                tbTile.Text = norralinPrinterSetting.title;
                // Order-source flags are stored as "1" or "0"; a null flag is treated as "" and so
                // leaves the box unchecked.
                if ((norralinPrinterSetting.isPrintStoreSystem ?? "") == "1")
                {
                    cbStoreSystem.Checked = true;
                }
                else
                {
                    cbStoreSystem.Checked = false;
                }
                if ((norralinPrinterSetting.isPrintTakeoutSystem ?? "") == "1")
                {
                    cbTakeoutSystem.Checked = true;
                }
                else
                {
                    cbTakeoutSystem.Checked = false;
                }
                if ((norralinPrinterSetting.isPrintWxEatOrSince ?? "") == "1")
                {
                    cbWxEatOrSince.Checked = true;
                }
                else
                {
                    cbWxEatOrSince.Checked = false;
                }
                if ((norralinPrinterSetting.isPrintWxTakeout ?? "") == "1")
                {
                    cbWxTakeout.Checked = true;
                }
                else
                {
                    cbWxTakeout.Checked = false;
                }
              

                // The stored image is shown only if the file still exists; otherwise Tag stays
                // unset and the next save writes an empty footImageUrl.
                if (File.Exists(this.norralinPrinterSetting.footImageUrl))
                {
                    this.picFoot.ImageLocation = this.norralinPrinterSetting.footImageUrl;
                    // Tag, not ImageLocation, is the path SetPrintInfo saves and the browse and
                    // delete handlers compare against.
                    this.picFoot.Tag = this.norralinPrinterSetting.footImageUrl;
                    this.picFoot.SizeMode = PictureBoxSizeMode.Zoom;
                }

                if (File.Exists(this.norralinPrinterSetting.headerImageUrl))
                {
                    this.picHeader.ImageLocation = this.norralinPrinterSetting.headerImageUrl;
                    this.picHeader.Tag = this.norralinPrinterSetting.headerImageUrl;
                    this.picHeader.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception before the user sees the generic message.
                Log.BugInfo("填充前台收银打印机信息失败", ex.ToString(), "");
                // 没有读全的设置不能保存，否则未读出的项会被默认值覆盖
                this.btnSaves.Enabled = false;
                // The form stays open after the error so the user can still read the values, but
                // with save disabled.
                BasicClass.Instance().ErrorBox("打印机设置读取失败，不能修改！");
            }
        }
        #endregion

        #region  判断打印设置
        /// <summary>
        /// 判断打印设置
        /// </summary>
        private bool CheckPrintInfo(string printerName)
        {
            // Index 0 is driver mode, where only a driver choice is required; index 1 is no-driver
            // mode, checked by port type below.
            if (this.CbIsDiver.SelectedIndex == 0)
            {
                //選擇驅動方式
                if (string.IsNullOrEmpty(this.cbPrinterDriver.Text) || this.cbPrinterDriver.Text == this.setDefault)
                {
                    // Each failed check shows one message, focuses the offending control and
                    // stops, so only the first problem is reported.
                    BasicClass.Instance().ErrorBox("请选择系统打印机驱动!");
                    this.cbPrinterDriver.Focus();
                    return false;
                }
            }
            else
            {
                //選擇无驅方式                
                if (this.cbNoDrivePortType.SelectedIndex == 0)
                {
                    //端口号填寫驗證
                    if (string.IsNullOrEmpty(this.cbPortName.Text))
                    {
                        // Serial mode (port type index 0) needs both a port name and a baud rate.
                        BasicClass.Instance().ErrorBox("端口号必须选!");
                        this.cbPortName.Focus();
                        return false;
                    }

                    //波特率填寫驗證
                    if (string.IsNullOrEmpty(this.cbBaudRate.Text))
                    {
                        BasicClass.Instance().ErrorBox("波特率必须选!");
                        this.cbBaudRate.Focus();
                        return false;
                    }
                }
                else if (this.cbNoDrivePortType.SelectedIndex == 1)
                {
                    //IP填寫驗證
                    if (string.IsNullOrEmpty(this.tbPrinterIp.Text))
                    {
                        // Network mode (port type index 1) needs the IP box filled; its format is
                        // checked further down.
                        BasicClass.Instance().ErrorBox("IP须填!");
                        this.tbPrinterIp.Focus();
                        return false;
                    }
                }
            }
            //系統名稱填寫驗證
            if (string.IsNullOrEmpty(this.tbPrinterName.Text.Trim()))
            {
                // The name is checked after trimming, so a name made only of spaces is rejected.
                BasicClass.Instance().ErrorBox("打印机名称须填!");
                this.tbPrinterName.Focus();
                return false;
            }

            //IP格式判斷
            if (!string.IsNullOrEmpty(this.tbPrinterIp.Text.Trim()))
            {
                try
                {
                    if (!this.IsCorrectIP(this.tbPrinterIp.Text.Trim()))
                    {
                        BasicClass.Instance().ErrorBox("您的当前IP配置有误,请检重新配置！");
                        this.tbPrinterIp.Focus();
                        return false;
                    }

                }
                catch
                {
                    BasicClass.Instance().ErrorBox("您的当前IP配置有误,请检重新配置！");
                    this.tbPrinterIp.Focus();
                    return false;
                }
            }
            //打印机名称是否重復判斷
            if (MyBLL.NorralinPrinterSetting_BLL.Instance().ExistsSysteName(printerName, printId, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo))
            {
                // The trimmed name is checked against stored printers using this printId and the
                // chain, restaurant and device identifiers from basicInfo.
                BasicClass.Instance().ErrorBox("已经有该打印机名称");
                return false;
            }
            // Only when every check passes do callers go on to SetPrintInfo.
            return true;
        }
        #endregion

        #region  保存
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSaves_Click(object sender, EventArgs e)
        {
            try
            {
                bool isDriver = false;
                // Driver mode is the first entry of CbIsDiver; any other index counts as
                // no-driver.
                if (this.CbIsDiver.SelectedIndex == 0)
                {
                    isDriver = true;
                }
                string printerName = this.tbPrinterName.Text.Trim();
                //判斷設置是否正確
                if (CheckPrintInfo(printerName))
                {
                    //设置打印信息
                    SetPrintInfo(isDriver, printerName);
                    if (string.IsNullOrEmpty(printId))
                    {
                        // A new record (empty printId) is added, and the success path runs only
                        // when Add returns true.
                        if (!MyBLL.NorralinPrinterSetting_BLL.Instance().Add(norralinPrinterSetting))
                        {
                            BasicClass.Instance().ErrorBox("添加前台收银打印机失败！");
                            return;
                        }
                        // Reloads the front-desk printer info after a successful write so the
                        // change takes effect.
                        BasicClass.Instance().GetFrontDeskPrintInfo();
                        BasicClass.Instance().SuccessBox("添加前台收银打印机成功!");
                    }
                    else
                    {
                        // An existing record is updated under its printId; a false result shows
                        // the error and leaves the form open.
                        if (!MyBLL.NorralinPrinterSetting_BLL.Instance().Update(norralinPrinterSetting))
                        {
                            BasicClass.Instance().ErrorBox("修改前台收银打印机失败！");
                            return;
                        }
                        BasicClass.Instance().GetFrontDeskPrintInfo();
                        BasicClass.Instance().SuccessBox("修改前台收银打印机成功!");
                    }
                    // Setting DialogResult closes the modal dialog and tells the caller the save
                    // succeeded; failures return earlier, leaving it open.
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch (Exception ex)
            {
                // Any exception during validation, copying or saving ends here; the user gets a
                // generic message and the details go to the log.
                BasicClass.Instance().ErrorBox("打印机设置失败");
                Log.BugInfo("添加或修改打印设置失败!", ex.ToString(), "");
            }
        }
        #endregion

        #region 設置信息
        /// <summary>
        /// 設置信息
        /// </summary>
        private void SetPrintInfo(bool isDriver, string printerName)
        {

            // Runs for every call while printId is empty, so each test print or save on a new
            // printer assigns a fresh GUID and resets the creation and label fields.
            if (string.IsNullOrEmpty(printId))
            {
                norralinPrinterSetting.printerId = Lanvetro8Config.GetGuid();
                this.norralinPrinterSetting.createBy = BasicClass.myBasicClass.basicInfo.userId;
                this.norralinPrinterSetting.createTime = BasicClass.Instance().GetCurrentDateTime();
                // Label-printing switches start as "0" with type "1" for new records; this form
                // never changes them afterwards.
                norralinPrinterSetting.labelIsPrintDelivery = "0";
                norralinPrinterSetting.labelIsPrintEat = "0";
                norralinPrinterSetting.labelIsPrintPack = "0";

                norralinPrinterSetting.labelPrintDeliveryType = "1";
                norralinPrinterSetting.labelPrintEatType = "1";
                norralinPrinterSetting.labelPrintPackType = "1";

            }
            // Stores the spec as the cbSpec index text ("0" 80mm, "1" 58mm), which FillInfo parses
            // back into SelectedIndex.
            string template = this.cbSpec.SelectedIndex.ToString();
            string status = this.cbPrintStatus.SelectedIndex.ToString();

            this.norralinPrinterSetting.isDriver = isDriver;
            this.norralinPrinterSetting.Name = printerName;
            this.norralinPrinterSetting.sysName = this.cbPrinterDriver.Text;
            this.norralinPrinterSetting.disheCategory = "";
            this.norralinPrinterSetting.restId = BasicClass.Instance().basicInfo.restId;
            this.norralinPrinterSetting.deviceNo = BasicClass.myBasicClass.basicInfo.deviceNo;
            this.norralinPrinterSetting.chainId = BasicClass.myBasicClass.basicInfo.chainId;
            this.norralinPrinterSetting.template = template;
            // The default template row has an empty ptId, so it is saved as ""; a null
            // SelectedValue also becomes "".
            this.norralinPrinterSetting.ptId = this.cbTemplate.SelectedValue+"";
            this.norralinPrinterSetting.status = status;
            // Type 1 and printMode "0" are fixed for every record written by this dialog.
            this.norralinPrinterSetting.Type = 1;
            this.norralinPrinterSetting.printerIp = this.tbPrinterIp.Text;
            this.norralinPrinterSetting.updateBy = BasicClass.myBasicClass.basicInfo.userId;
            this.norralinPrinterSetting.updateTime = BasicClass.Instance().GetCurrentDateTime();
            this.norralinPrinterSetting.isPrintRest = ckPrintRest.Checked;
            this.norralinPrinterSetting.isPrintCustomer = ckPrintCustomer.Checked;
            this.norralinPrinterSetting.printMode = "0";
            //无驱动
            if (isDriver == false)
            {
                // Port type is saved as index + 1: serial becomes "1", network becomes "2".
                this.norralinPrinterSetting.noDrivePortType = Convert.ToString(cbNoDrivePortType.SelectedIndex + 1);
                if (norralinPrinterSetting.noDrivePortType == "1")
                {
                    // Only serial mode keeps the baud rate and port name; network mode saves both
                    // as "".
                    this.norralinPrinterSetting.baudRate = cbBaudRate.Text;
                    this.norralinPrinterSetting.noDrivePortName = cbPortName.Text;
                }
                else
                {
                    this.norralinPrinterSetting.baudRate = "";
                    this.norralinPrinterSetting.noDrivePortName = "";
                }
                // No-driver records keep no system driver name, so sysName is cleared after being
                // set above.
                norralinPrinterSetting.sysName = "";
            }
            else
            {
                // Driver records always carry port type "1" with empty serial fields, so the
                // serial settings from another mode are not kept.
                norralinPrinterSetting.noDrivePortType = "1";
                this.norralinPrinterSetting.baudRate = "";
                this.norralinPrinterSetting.noDrivePortName = "";
            }
          

            // Tag + "" turns a null Tag into "", so a printer with no chosen image saves an empty
            // path.
            this.norralinPrinterSetting.footImageUrl = this.picFoot.Tag + "";
            this.norralinPrinterSetting.headerImageUrl = this.picHeader.Tag + "";
            this.norralinPrinterSetting.footnote = this.tbTicketFoot.Text;

            this.norralinPrinterSetting.title = tbTile.Text;
            // Saves the drawer list index: 0 not used, 1 used.
            this.norralinPrinterSetting.isUseDrawer = this.cbDrawer.SelectedIndex;

            // Each order-source checkbox is saved as "1" when checked and "0" otherwise, the form
            // FillInfo reads back.
            if (this.cbStoreSystem.Checked)
            {
                norralinPrinterSetting.isPrintStoreSystem = "1";
            }
            else
            {
                norralinPrinterSetting.isPrintStoreSystem = "0";
            }
            if (cbTakeoutSystem.Checked)
            {
                norralinPrinterSetting.isPrintTakeoutSystem = "1";
            }
            else
            {
                norralinPrinterSetting.isPrintTakeoutSystem = "0";
            }
            if (cbWxEatOrSince.Checked)
            {
                norralinPrinterSetting.isPrintWxEatOrSince = "1";
            }
            else
            {
                norralinPrinterSetting.isPrintWxEatOrSince = "0";
            }
            if (cbWxTakeout.Checked)
            {
                norralinPrinterSetting.isPrintWxTakeout = "1";
            }
            else
            {
                norralinPrinterSetting.isPrintWxTakeout = "0";
            }
        }
        #endregion

        #region 檢查IP
        /// <summary>
        /// 檢查IP
        /// </summary>
        public bool IsCorrectIP(string ip)
        {

            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }
        #endregion
        #region 瀏覽
        /// <summary>
        /// 瀏覽
        /// </summary>
        private void btnLic_Click(object sender, EventArgs e)
        {
            try
            {
                // Lets the user pick one existing image file as the ticket footer.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "请选择注脚图片";
                dialog.Filter = "可选择图片(*.png,*.jpeg,*.jpg,*.bmp)|*.png;*.jpeg;*.jpg;*.bmp";
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.Multiselect = false;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The limit is 1048576 bytes, so a file of exactly that size is accepted.
                    FileInfo fileInfo = new FileInfo(dialog.FileName);
                    //1048576  1MB
                    if (fileInfo.Length <= 1048576)
                    {
                        //清除旧圖片
                        if (!string.IsNullOrEmpty(this.picFoot.Tag + "") && (this.picFoot.Tag + "") != this.norralinPrinterSetting.footImageUrl)
                        {
                            try
                            {
                                System.IO.File.Delete(this.picFoot.Tag + "");
                            }
                            catch
                            {

                            }
                        }
                        this.tbPicPath.Text = dialog.FileName;
                        //计算复制图片后的地址
                        string newImageUrl = Path.Combine(BasicClass.Instance().ticketImagePath, Path.GetFileName(dialog.FileName));

                        // Overwrites any file already at that destination, such as an earlier
                        // image with the same name.
                        System.IO.File.Copy(dialog.FileName, newImageUrl, true);
                        // The copied path goes into Tag, which SetPrintInfo saves as footImageUrl;
                        // the text box only shows where the file came from.
                        this.picFoot.Tag = newImageUrl;
                        this.picFoot.ImageLocation = newImageUrl;
                    }
                    else
                    {
                        BasicClass.Instance().ErrorBox("请上传小于1MB的图片");
                    }
                }
            }
            catch (Exception ex)
            {
                // Copy or dialog failures are only logged; Tag and the preview keep whatever
                // values they had before the failing step.
                Log.BugInfo("上传图片失败", ex.ToString(), "");
            }
        }
        #endregion

        #region 取消
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, although a test print may already have changed the
            // shared setting object.
            this.Close();
        }
        #endregion

        #region Comoboxz选择
        /// <summary>
        /// Comoboxz选择
        /// </summary>
        private void cmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every key press, so the combo boxes, and tbPicPath which shares this
            // handler, change only by mouse selection or code.
            e.Handled = true;
        }
        #endregion

        #region 删除图片
        /// <summary>
        /// 删除图片
        /// </summary>
        private void lbdelPic_Click(object sender, EventArgs e)
        {
            //清除旧圖片
            if (!string.IsNullOrEmpty(this.picFoot.Tag + ""))
            {
                // Deletes the file at Tag even when it is the saved footImageUrl; a delete error
                // is ignored and the fields are still cleared.
                try
                {
                    System.IO.File.Delete(this.picFoot.Tag + "");
                }
                catch
                {

                }
            }
            this.tbPicPath.Text = "";
            this.picFoot.Image = null;
            // An empty Tag makes the next save write footImageUrl as "".
            this.picFoot.Tag = "";
        }
        #endregion

        #region SelectedIndexChanged 事件
        /// <summary>
        /// SelectedIndexChanged 事件
        /// </summary>
        private void cbNoDrivePortType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the tab order for the no-driver layout; only the relative order of TabIndex
            // values matters, so gaps in the numbers are harmless.
            this.CbIsDiver.TabIndex = 0;
            this.cbNoDrivePortType.TabIndex = 1;
            this.pbNoDrive.TabIndex = 2;
            int ocuped = 0;
            switch (this.cbNoDrivePortType.SelectedIndex)
            {
                //串口
                case 0:
                    // Serial mode shows the port and baud controls with their required-field
                    // stars.
                    this.cbBaudRate.Visible = true;
                    this.cbPortName.Visible = true;
                    this.lbComPort.Visible = true;
                    this.label2.Visible = true;
                    this.lbBaudRate.Visible = true;
                    this.label15.Visible = true;

                    this.cbPortName.TabIndex = 3;
                    this.cbBaudRate.TabIndex = 4;
                    // Pushes the fields after the serial controls five places later, e.g.
                    // tbPrinterName gets 7 and btnCancle 15.
                    ocuped = 5;
                    break;
                //網口
                case 1:
                    // Network mode hides every serial control and leaves ocuped at 0, so the
                    // following fields keep their base positions.
                    this.label15.Visible = false;
                    this.cbBaudRate.Visible = false;
                    this.cbPortName.Visible = false;
                    this.lbComPort.Visible = false;
                    this.label2.Visible = false;
                    this.lbBaudRate.Visible = false;
                    break;
            }
            this.tbPrinterName.TabIndex = 2 + ocuped;
            this.tbPrinterIp.TabIndex = 3 + ocuped;
            this.cbDrawer.TabIndex = 4 + ocuped;
            this.tbTicketFoot.TabIndex = 5 + ocuped;
            this.tbPicPath.TabIndex = 6 + ocuped;
            this.cbSpec.TabIndex = 7 + ocuped;
            this.cbPrintStatus.TabIndex = 8 + ocuped;
            this.btnSaves.TabIndex = 9 + ocuped;
            this.btnCancle.TabIndex = 10 + ocuped;
        }
        #endregion

        #region  切换
        /// <summary>
        /// 切换驱动或非驱动
        /// </summary>
        private void CbIsDiver_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is driver mode: shows the driver combo and its note and hides the no-driver
            // panel, which lies over the same row of the form.
            if (this.CbIsDiver.SelectedIndex == 0)
            {
                lbPrintWayDesc.Visible = true;
                pbNoDrive.Visible = false;
                this.cbPrinterDriver.Visible = true;
                //驱动
                this.CbIsDiver.TabIndex = 0;
                this.cbPrinterDriver.TabIndex = 1;
                tbPrinterName.TabIndex = 2;
                tbPrinterIp.TabIndex = 3;
                cbDrawer.TabIndex = 4;
                tbTicketFoot.TabIndex = 5;
                tbPicPath.TabIndex = 6;
                cbSpec.TabIndex = 7;
                cbPrintStatus.TabIndex = 8;
                btnSaves.TabIndex = 9;
                btnCancle.TabIndex = 10;

            }
            else
            {
                lbPrintWayDesc.Visible = false;
                // No-driver mode swaps in the port panel, hides the driver combo, and lays out tab
                // order by the current port type.
                pbNoDrive.Visible = true;
                this.cbPrinterDriver.Visible = false;
                //无驱动
                this.CbIsDiver.TabIndex = 0;
                this.cbNoDrivePortType.TabIndex = 1;
                this.pbNoDrive.TabIndex = 2;
                int ocuped = 0;
                switch (this.cbNoDrivePortType.SelectedIndex)
                {
                    //串口
                    case 0:
                        this.cbPortName.TabIndex = 3;
                        this.cbBaudRate.TabIndex = 4;
                        // Here the serial shift is 3 rather than the 5 used by the port-type
                        // handler, so tbPrinterName gets 5; a network port keeps 0.
                        ocuped = 3;
                        break;
                }
                this.tbPrinterName.TabIndex = 2 + ocuped;
                tbPrinterIp.TabIndex = 3 + ocuped;
                cbDrawer.TabIndex = 4 + ocuped;
                tbTicketFoot.TabIndex = 5 + ocuped;
                tbPicPath.TabIndex = 6 + ocuped;
                cbSpec.TabIndex = 7 + ocuped;
                cbPrintStatus.TabIndex = 8 + ocuped;
                btnSaves.TabIndex = 9 + ocuped;
                btnCancle.TabIndex = 10 + ocuped;
            }
        }
        #endregion

        #region 測試打印
        /// <summary>
        /// 測試打印
        /// </summary>
        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the same validation and copy steps as save, but prints instead of storing.
                bool isDriver = false;
                if (this.CbIsDiver.SelectedIndex == 0)
                {
                    isDriver = true;
                }
                string printerName = this.tbPrinterName.Text.Trim();
                //判斷設置是否正確
                if (CheckPrintInfo(printerName))
                {
                    // Writes the form values into the shared setting object before printing, so
                    // the test ticket uses unsaved values and the caller's object holds them
                    // afterwards.
                    SetPrintInfo(isDriver, printerName);
                    // Any error text from the printer call goes into errorInfo; exceptions fall to
                    // the catch below.
                    MyPrint.PrintTestTicket.Instance().PrintFrontDeskTicket(norralinPrinterSetting, ref errorInfo);
                }
            }
            catch (Exception ex)
            {
                BasicClass.Instance().ErrorBox("打印失败，请检查打印机设置！");
                Log.BugInfo("打印失败，请检查打印机设置！", ex.ToString(), "");
            }

        }
        #endregion

        /// <summary>
        /// Header-image twin of lbdelPic_Click: deletes the file at Tag, ignoring errors, and
        /// clears the path so the next save stores an empty headerImageUrl.
        /// </summary>
        private void lbDelHearderImage_Click(object sender, EventArgs e)
        {
            //清除旧圖片
            if (!string.IsNullOrEmpty(this.picHeader.Tag + ""))
            {
                try
                {
                    System.IO.File.Delete(this.picHeader.Tag + "");
                }
                catch
                {

                }
            }
            this.picHeader.Tag = "";
            this.tbHeaderPath.Text = "";
            this.picHeader.Image = null;
        }

        /// <summary>
        /// Header-image twin of btnLic_Click, with the same 1048576-byte limit, copy into
        /// ticketImagePath and Tag handling, compared against headerImageUrl.
        /// </summary>
        private void btnBrower_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "请选择页眉图片";
                dialog.Filter = "可选择图片(*.png,*.jpeg,*.jpg,*.bmp)|*.png;*.jpeg;*.jpg;*.bmp";
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.Multiselect = false;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(dialog.FileName);
                    //1048576  1MB
                    if (fileInfo.Length <= 1048576)
                    {
                        //清除旧圖片
                        if (!string.IsNullOrEmpty(this.picHeader.Tag + "") && (this.picHeader.Tag + "") != this.norralinPrinterSetting.headerImageUrl)
                        {
                            try
                            {
                                System.IO.File.Delete(this.picHeader.Tag + "");
                            }
                            catch
                            {

                            }
                        }
                        this.tbHeaderPath.Text = dialog.FileName;
                        //计算复制图片后的地址
                        string newImageUrl = Path.Combine(BasicClass.Instance().ticketImagePath, Path.GetFileName(dialog.FileName));

                        // The copy overwrites any same-named file in the ticket image folder,
                        // which the footer image may also be using.
                        System.IO.File.Copy(dialog.FileName, newImageUrl, true);
                        this.picHeader.Tag = newImageUrl;
                        this.picHeader.ImageLocation = newImageUrl;
                    }
                    else
                    {
                        BasicClass.Instance().ErrorBox("请上传小于1MB的图片");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("上传图片失败", ex.ToString(), "");
            }
        }

        /// <summary>
        /// Binds cbTemplate to the table for the chosen spec; the call from code in Print_Load and
        /// FillInfo is needed because this event does not fire on changes made in code.
        /// </summary>
        private void cbSpec_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbSpec.SelectedIndex == 0)
            {
                // Replacing DataSource moves the selection to the first row, "默认", so FillInfo
                // sets SelectedValue only after this runs.
                this.cbTemplate.DataSource = dt80Template;
                this.cbTemplate.DisplayMember = "name";
                this.cbTemplate.ValueMember = "ptId";
            }
            else if (cbSpec.SelectedIndex == 1)
            {
                this.cbTemplate.DataSource = dt58Template;
                this.cbTemplate.DisplayMember = "name";
                this.cbTemplate.ValueMember = "ptId";
            }
        }
    }
}
