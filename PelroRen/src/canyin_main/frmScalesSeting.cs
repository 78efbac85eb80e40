/*
 * Lets the user configure a serial-port scale, test its live output and save the settings.
 * BindInfo fills the option lists and then overlays any saved record from BasicClass.
 * btnCheck_Click toggles a test session that opens the port, hooks Com_DataReceived and starts the
 * polling timers. The received text is echoed raw, and for one scale type a weight is parsed out
 * of it. btnSave_Click writes the chosen options back to that record, adding or updating it
 * through NorralinScaleSetting_BLL. Closing the form stops the timers and closes the port.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using MyCommon;
using System.Timers;
using MyModel;
using MyBLL;

namespace PelroRen.canyin_main
{
    public partial class frmScalesSeting : Form
    {
        /// <summary>
        /// Starts as an unconfigured port. Each test start replaces it with a new instance built
        /// from the chosen port name and baud rate.
        /// </summary>
        public SerialPort ComDevice = new SerialPort();

        /// <summary>
        /// The saved scale record, taken from BasicClass in BindInfo. An empty scaleId marks a
        /// record that has not been stored yet, and btnSave_Click then adds it instead of updating
        /// it.
        /// </summary>
        NorralinScaleSetting norralinScaleSetting = null;

        /// <summary>
        /// Created only when testing a DIBAO scale. It stays null until then, so every Stop call
        /// checks it first.
        /// </summary>
        private System.Timers.Timer timer1 = null;

        /// <summary>
        /// Created on each test start for every scale type. Its only job is to notice that the port
        /// has closed.
        /// </summary>
        private System.Timers.Timer timer2 = null;

        /// <summary>
        /// Carries partial DJOS2 text from one DataReceived call to the next, because a reading can
        /// arrive split over several chunks.
        /// </summary>
        private string charData = "";

        public frmScalesSeting()
        {
            InitializeComponent();

            // The timer and serial callbacks run off the UI thread and write to lbError, lbWeight
            // and txtReceived directly. This setting turns off the cross-thread check that would
            // otherwise throw on those writes.
            Control.CheckForIllegalCrossThreadCalls = false;
            BindInfo();
        }

        #region 方法

        /// <summary>
        /// 绑定信息
        /// </summary>
        private void BindInfo()
        {
            // Lists only the port names the system reports right now. If there are none, cmbCom
            // stays empty and both test and save stop at the empty-port check.
            cmbCom.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            #region 串口参数
            if (cmbCom.Items.Count > 0)
            {
                cmbCom.SelectedIndex = 0;
            }

            // Index 5 of the designer's baud list is "9600".
            combaudrand.SelectedIndex = 5;
            #endregion

            #region 电子秤类型
            cmbScaleType.Items.Clear();
            // The order of these four items matters. A scale type is stored and compared as
            // SelectedIndex + 1, so the first item is saved as "1".
            cmbScaleType.Items.Add(EnumDescriptionClass.GetDescription((EnumClass.ScaleType)Enum.Parse(typeof(EnumClass.ScaleType), ((int)EnumClass.ScaleType.DAHUADIANZICHENG).ToString(), true)));
            cmbScaleType.Items.Add(EnumDescriptionClass.GetDescription((EnumClass.ScaleType)Enum.Parse(typeof(EnumClass.ScaleType), ((int)EnumClass.ScaleType.DIBAO).ToString(), true)));
            cmbScaleType.Items.Add(EnumDescriptionClass.GetDescription((EnumClass.ScaleType)Enum.Parse(typeof(EnumClass.ScaleType), ((int)EnumClass.ScaleType.PRISJS30B).ToString(), true)));
            cmbScaleType.Items.Add(EnumDescriptionClass.GetDescription((EnumClass.ScaleType)Enum.Parse(typeof(EnumClass.ScaleType), ((int)EnumClass.ScaleType.DJOS2).ToString(), true)));

            cmbScaleType.SelectedIndex = 0;
            #endregion

            #region 转换重量单位
            cmbConvertUnit.Items.Clear();
            cmbConvertUnit.Items.Add(EnumDescriptionClass.GetDescription((EnumClass.WeightUnit)Enum.Parse(typeof(EnumClass.WeightUnit), ((int)EnumClass.WeightUnit.g).ToString(), true)));
            cmbConvertUnit.Items.Add(EnumDescriptionClass.GetDescription((EnumClass.WeightUnit)Enum.Parse(typeof(EnumClass.WeightUnit), ((int)EnumClass.WeightUnit.kg).ToString(), true)));
            cmbConvertUnit.Items.Add(EnumDescriptionClass.GetDescription((EnumClass.WeightUnit)Enum.Parse(typeof(EnumClass.WeightUnit), ((int)EnumClass.WeightUnit.jin).ToString(), true)));
            // Defaults to the second unit. Units use the same index + 1 storage as scale types.
            cmbConvertUnit.SelectedIndex = 1;
            #endregion

            #region 称重方式
            rdoYesMode.Checked = true;
            #endregion

            try
            {
                // Any failure here, including an unparsable stored number, is only logged. The
                // form then keeps the defaults set above.
                norralinScaleSetting = BasicClass.Instance().norralinScaleSetting;
                if (!string.IsNullOrEmpty(norralinScaleSetting.scaleId))
                {
                    // Converts the stored one-based value back to an index, e.g. scaleType "2"
                    // selects index 1. Changing the index also raises
                    // cmbScaleType_SelectedIndexChanged, which refreshes the unit box.
                    cmbScaleType.SelectedIndex = !string.IsNullOrEmpty(norralinScaleSetting.scaleType) ? Convert.ToInt32(norralinScaleSetting.scaleType) - 1 : 0;
                    cmbCom.Text = norralinScaleSetting.portName;
                    combaudrand.Text = norralinScaleSetting.baudRate;
                    cmbConvertUnit.SelectedIndex = !string.IsNullOrEmpty(norralinScaleSetting.ConvertWeightUnit) ? Convert.ToInt32(norralinScaleSetting.ConvertWeightUnit) - 1 : 0;
                    #region 称重方式
                    if (!string.IsNullOrEmpty(norralinScaleSetting.weighingMode)) {
                        rdoYesMode.Checked = norralinScaleSetting.weighingMode == ((int)EnumClass.WeighingMode.ManualConfirm).ToString();
                        rdoNoMode.Checked = norralinScaleSetting.weighingMode == ((int)EnumClass.WeighingMode.AutoConfirm).ToString();
                    }
                    #endregion
                    if (!string.IsNullOrEmpty(norralinScaleSetting.status)) {
                        rbstart.Checked = norralinScaleSetting.status == ((int)EnumClass.ScaleStatus.normal).ToString();
                        rbstop.Checked = norralinScaleSetting.status == ((int)EnumClass.ScaleStatus.stop).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("加载串口信息失败！", ex.ToString());
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 串口检测
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The button caption holds the test state. "串口检测" means idle, and any other caption
            // means a session is running and this click stops it.
            if (btntest.Text== "串口检测") {
                lbWeight.Text = "";
                string myName = cmbCom.Text.Trim().ToString();
                if (string.IsNullOrEmpty(myName))
                {
                    BasicClass.Instance().ErrorBox("串口号不能为空!");
                    return;
                }
                int baudRat = 9600;
                int.TryParse(combaudrand.Text, out baudRat);

                //波特率

                try
                {
                    lbError.Text = "";
                    // Parity none, 8 data bits and one stop bit are fixed. Only the port name and
                    // baud rate come from the form.
                    ComDevice = new SerialPort(myName, baudRat, System.IO.Ports.Parity.None, 8, StopBits.One);
                   
                    // Maps the combo index to the one-based value the enum comparisons use.
                    int ScaleType = cmbScaleType.SelectedIndex+1;

                    ComDevice.Close();
                    ComDevice.Open();
                    // Only the DIBAO type gets timer1, which writes a byte to the port every 500
                    // ms. The other types are read as they send.
                    if (ScaleType == (int)EnumClass.ScaleType.DIBAO)
                    {
                        //使用定时器
                        timer1 = new System.Timers.Timer(500);
                        timer1.Elapsed += new ElapsedEventHandler(timer1_Elapsed);
                        timer1.Start();
                    }
                    // The handler is attached to the new port instance, so it fires only for this
                    // session's port.
                    ComDevice.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(Com_DataReceived);

                    // Runs for every scale type. It reports an error when the port has closed and
                    // then stops itself.
                    timer2 = new System.Timers.Timer(500);

                    timer2.Elapsed += new ElapsedEventHandler(timer2_Elapsed);
                    timer2.Start();
                    btntest.Text = "停止检测";
                }
                catch (System.Exception ex)
                {
                    lbError.Text = ex.Message;
                    Log.BugInfo("打开串口失败!", ex.ToString());
                }
            }
            else {
                // Stopping swallows every error and always resets the caption, so the form can
                // return to idle even when Close fails.
                try
                {
                    if (timer1 != null) {
                        timer1.Stop();
                    }

                    if (timer2 != null)
                    {
                        timer2.Stop();
                    }
                    ComDevice.Close();
                }
                catch { }
                btntest.Text = "串口检测";
            }
        }

        /// <summary>
        /// 使用定时器-友和秤专用
        /// </summary>
        private void timer1_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A closed port stops the polling instead of attempting a write that would fail.
            if (!ComDevice.IsOpen)
            {
                lbError.Text = "串口打开失败！";
                timer1.Stop();
            }
            else { 
                //定时发送
                try
                {
                    byte[] sbuf2 = new byte[] { 0x24 };//$
                    ComDevice.Write(sbuf2, 0, sbuf2.Length);
                }
                catch (System.Exception ex)
                {
                    lbError.Text = "向串口秤发送信息失败!";
                    Log.BugInfo("向串口秤发送信息失败!", ex.ToString());
                }
            }
        }

        private void timer2_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Catches the port closing during a session, for example when the device is unplugged.
            if (!ComDevice.IsOpen)
            {
                lbError.Text = "串口打开失败！";
                timer2.Stop();
            }
        }
        /// <summary>
        /// Guards against overlapping DataReceived calls. A call that arrives while another is
        /// running returns at once and leaves its bytes in the port buffer.
        /// </summary>
        bool isReadingData = false;
        private void Com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (isReadingData)
            {
                return;
            }
            isReadingData = true;
            try
            {
                //接收处理

                byte[] buf;                                 //缓存
                // Reads only the bytes already buffered, so a single reading can be split over
                // several calls.
                buf = new byte[ComDevice.BytesToRead];      //设立缓存数组大小
                ComDevice.Read(buf, 0, buf.Length);         //读取串口数据
                string strRev = Encoding.UTF8.GetString(buf);
                // CR and LF are shown as literal \r and \n so line breaks stay visible in the log
                // box.
                txtReceived.Text += strRev.Replace("\r", "\\r").Replace("\n", "\\n");        //数据写入文本框中
                txtReceived.SelectionStart = txtReceived.Text.Length;

                // Weight parsing runs only for DJOS2. The other types are only echoed.
                if (cmbScaleType.SelectedIndex + 1 == (int)EnumClass.ScaleType.DJOS2)
                {
                    charData += strRev.Replace(" ", "").Replace("\n", "");
                    string[] collStr = charData.Split(new char[] { '\u0003' });
                    for (int i = 0; i < collStr.Length; i++)
                    {
                        string data = collStr[i];
                        if (data.IndexOf("kg") > -1 && data.IndexOf("S") > -1)
                        {
                            // Takes the text after the first "S". With spaces removed, "S12.345kg"
                            // gives "12.345kg".
                            string strDataWeight = data.Substring(data.IndexOf("S") + 1).Trim();
                            //去掉多余的前缀
                            if (strDataWeight.IndexOf("kg") >= 6)
                            {
                                // Keeps the six characters just before "kg". In "12.345kg", "kg"
                                // is at index 6, so this yields "12.345", which is shown as
                                // "12.345kg". Text that does not parse shows as "0.000kg".
                                strDataWeight = strDataWeight.Substring(strDataWeight.IndexOf("kg") - 6, 6);
                                decimal weight = 0;
                                decimal.TryParse(strDataWeight, out weight);
                                lbWeight.Text = weight.ToString("F3") + "kg";
                                // Clearing after a successful parse stops the same frame from
                                // being read again on the next chunk.
                                charData = "";
                                break;
                            }
                        }
                    }
                    // Discards the buffer once it passes 200 characters without a match, which
                    // keeps it from growing without bound.
                    if (charData.Length > 200)
                    {
                        charData = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                lbError.Text = "获取串口数据失败!";
                Log.BugInfo("获取串口数据失败!", ex.ToString());
            }
            // Sits outside the try block, so the guard is released even after an exception.
            isReadingData = false;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strCom = cmbCom.Text.Trim().ToString();
            if (string.IsNullOrEmpty(strCom))
            {
                BasicClass.Instance().ErrorBox("串口号不能为空!");
                return;
            }
            int baudRat = 9600;
            int.TryParse(combaudrand.Text, out baudRat);
            try
            {
                norralinScaleSetting.portName = strCom;
                norralinScaleSetting.baudRate = baudRat.ToString();
                // Status is stored as "1" for enabled and "0" for stopped.
                norralinScaleSetting.status = rbstart.Checked ? "1" : "0";
                // Stored one-based, matching the subtraction of 1 when BindInfo loads it.
                norralinScaleSetting.scaleType = (cmbScaleType.SelectedIndex + 1).ToString();
                norralinScaleSetting.ConvertWeightUnit = (cmbConvertUnit.SelectedIndex + 1).ToString();
                #region 称重方式
                if (rdoYesMode.Checked) {
                    norralinScaleSetting.weighingMode = ((int)EnumClass.WeighingMode.ManualConfirm).ToString();
                }

                if (rdoNoMode.Checked)
                {
                    norralinScaleSetting.weighingMode = ((int)EnumClass.WeighingMode.AutoConfirm).ToString();
                }
                #endregion
                norralinScaleSetting.updateTime = BasicClass.Instance().GetCurrentDateTime();
                norralinScaleSetting.updateBy = BasicClass.myBasicClass.basicInfo.name;
                // An empty scaleId means the record is new. It gets a fresh id, owner fields and
                // creation stamps, and is added instead of updated.
                if (string.IsNullOrEmpty(norralinScaleSetting.scaleId))
                {
                    norralinScaleSetting.scaleId = Lanvetro8Config.GetGuid();
                    norralinScaleSetting.chainId = BasicClass.myBasicClass.basicInfo.chainId;
                    norralinScaleSetting.restId = BasicClass.myBasicClass.basicInfo.restId;
                    norralinScaleSetting.deviceNo = BasicClass.myBasicClass.basicInfo.deviceNo;
                    norralinScaleSetting.createTime = BasicClass.Instance().GetCurrentDateTime();
                    norralinScaleSetting.createBy = BasicClass.myBasicClass.basicInfo.name;

                    if (!NorralinScaleSetting_BLL.Instance().Add(norralinScaleSetting))
                    {
                        BasicClass.Instance().ErrorBox("电子秤设置失败！");
                        return;
                    }
                }
                else
                {
                    if (!NorralinScaleSetting_BLL.Instance().Update(norralinScaleSetting))
                    {
                        BasicClass.Instance().ErrorBox("电子秤设置失败！");
                        return;
                    }
                }
                // Runs only after a successful add or update.
                BasicClass.Instance().LoadScaleSetting();
                BasicClass.Instance().SuccessBox("电子秤设置成功！");
            }
            catch (Exception ex)
            {
                BasicClass.Instance().ErrorBox("电子秤设置失败！");
                Log.BugInfo("电子秤设置失败！", ex.ToString());
            }
        }

        private void combaudrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every typed key in the combo boxes this is attached to, so their values come
            // from their lists or from code.
            e.Handled = true;
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            txtReceived.Text = "";
        }

        private void frmScalesSeting_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (timer1 != null)
                {
                    timer1.Stop();
                }

                if (timer2 != null)
                {
                    timer2.Stop();
                }
                // Closes the port even when no test ran. Errors are ignored so the form always
                // closes.
                ComDevice.Close();
            }
            catch
            {
            }
        }
        #endregion
        //选择电子秤类型事件
        void cmbScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the unit display box changes here. The conversion unit the user picked is left
            // as it is.
            int ScaleType = cmbScaleType.SelectedIndex + 1;
            //选择类型，将对应的单位默认值带出来
            if (ScaleType == (int)EnumClass.ScaleType.DAHUADIANZICHENG)
            {
                // DAHUADIANZICHENG is the only type that reports in grams. The other three report
                // in kilograms.
                cmbUnit.Text = "g";
            }
            else if (ScaleType == (int)EnumClass.ScaleType.DIBAO)
            {
                cmbUnit.Text = "kg";
            }
            else if (ScaleType == (int)EnumClass.ScaleType.PRISJS30B)
            {
                cmbUnit.Text = "kg";
            }
            else if (ScaleType == (int)EnumClass.ScaleType.DJOS2)
            {
                cmbUnit.Text = "kg";
            }
        }
    }
}
