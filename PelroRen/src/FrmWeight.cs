/*
 * Opens the serial port named in the scale settings once the form is shown and collects the text
 * the scale sends. It turns the last "<number> kg" reading into a weight in kilograms. ShowWeight
 * converts that weight to the unit the settings choose, stores it in unitNum and refreshes the
 * weight and amount labels. Typing in txtWeight takes the same path, so manual entry and scale
 * readings share one state. BtnYes_Click accepts only a positive unitNum, and FormClosed stops the
 * polling timer and closes the port.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;

namespace PelroRen
{
    /// <summary>
    /// 称重：从电子秤（串口，norralinScaleSetting）读取重量，换算成菜品的计量单位后返回 unitNum；
    /// 秤没有数据时可手工输入重量（kg）
    /// </summary>
    public class FrmWeight : MyFrmBox
    {
        private Label lbDishName;
        private Label lbUnitPrice;
        private Label lbWeight;
        private Label lbTotal;
        private TextBox txtWeight;
        private Label lbErrorInfo;
        private MyButton BtnYes;
        private MyButton BtnCancle;
        private IContainer components = null;

        /// <summary>
        /// 称重数量（按秤设置的换算单位）
        /// </summary>
        public decimal unitNum = 0;
        /// <summary>
        /// Price per converted unit; the amount shown is unitNum times this value.
        /// </summary>
        private decimal unitPrice = 0;
        /// <summary>
        /// Stays null until FrmWeight_Shown creates it, so FormClosed checks for null before
        /// touching it.
        /// </summary>
        private SerialPort comDevice = null;
        /// <summary>
        /// Holds received text across DataReceived events, because one reading can arrive split
        /// over several events.
        /// </summary>
        private string charData = "";
        private NorralinScaleSetting scaleSetting = null;
        /// <summary>
        /// Created only for the DIBAO scale type and null for every other scale.
        /// </summary>
        private Timer pollTimer = null;

        public FrmWeight(string dishName, decimal unitPrice)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            this.SetTitle("称重");
            this.unitPrice = unitPrice;
            this.lbDishName.Text = dishName;
            this.lbUnitPrice.Text = "单价：" + unitPrice.ToString("0.##");
            // The settings must be read before ShowWeight below, since ConvertWeight reads
            // scaleSetting.
            scaleSetting = BasicClass.Instance().norralinScaleSetting;
            // Starts from zero: unitNum is 0 and the label reads 0.000kg, so OK is refused until a
            // weight arrives.
            ShowWeight(0);
        }

        /// <summary>
        /// Runs after the form is on screen. If opening the port throws, the error label asks for
        /// manual entry and focus still goes to txtWeight.
        /// </summary>
        private void FrmWeight_Shown(object sender, EventArgs e)
        {
            try
            {
                int baudRate = 9600;
                int.TryParse(scaleSetting.baudRate, out baudRate);
                comDevice = new SerialPort(scaleSetting.portName, baudRate, Parity.None, 8, StopBits.One);
                comDevice.DataReceived += new SerialDataReceivedEventHandler(Com_DataReceived);
                comDevice.Open();
                //友和秤（DIBAO）需定时发送"$"才回传重量，同电子秤设置的串口检测
                if (scaleSetting.scaleType == ((int)EnumClass.ScaleType.DIBAO).ToString())
                {
                    pollTimer = new Timer();
                    pollTimer.Interval = 500;
                    // The timer writes the single byte every 500 ms; write errors are swallowed so
                    // a failing write does not raise on the UI thread.
                    pollTimer.Tick += (s, ev) => { try { comDevice.Write(new byte[] { 0x24 }, 0, 1); } catch { } };
                    pollTimer.Start();
                }
            }
            catch (Exception ex)
            {
                lbErrorInfo.Text = "打开电子秤失败，请手工输入重量！";
                Log.BugInfo("打开电子秤串口失败!", ex.ToString(), "");
            }
            txtWeight.Focus();
        }

        /// <summary>
        /// 换算成秤设置的单位（g/kg/斤）
        /// </summary>
        private decimal ConvertWeight(decimal weightKg)
        {
            // Example with 0.6 kg: the g setting gives 600, the jin setting gives 1.2, and any
            // other value leaves 0.6 as kilograms.
            if (scaleSetting.ConvertWeightUnit == ((int)EnumClass.WeightUnit.g).ToString())
            {
                return weightKg * 1000;
            }
            if (scaleSetting.ConvertWeightUnit == ((int)EnumClass.WeightUnit.jin).ToString())
            {
                return weightKg * 2;
            }
            return weightKg;
        }

        private void ShowWeight(decimal weightKg)
        {
            // Rounded to three decimals before pricing. For example, 0.6 kg in jin with unit price
            // 28 gives unitNum 1.2 and amount 33.6.
            unitNum = Math.Round(ConvertWeight(weightKg), 3);
            lbWeight.Text = "重量：" + weightKg.ToString("F3") + "kg";
            lbTotal.Text = "金额：" + Math.Round(unitNum * unitPrice, 2).ToString("0.##");
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread, so the UI updates below are queued to
        /// the form's thread with BeginInvoke.
        /// </summary>
        private void Com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                byte[] buf = new byte[comDevice.BytesToRead];
                comDevice.Read(buf, 0, buf.Length);
                charData += Encoding.UTF8.GetString(buf);
                //取最后一个完整的重量数据，如 "S 01.234kg"
                MatchCollection matches = Regex.Matches(charData, @"(\d+\.\d+)\s*kg", RegexOptions.IgnoreCase);
                if (matches.Count > 0)
                {
                    decimal weight = 0;
                    decimal.TryParse(matches[matches.Count - 1].Groups[1].Value, out weight);
                    charData = "";
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        // Setting the text also fires txtWeight_TextChanged, which computes the
                        // same weight again.
                        txtWeight.Text = weight.ToString("F3");
                        ShowWeight(weight);
                        //自动确认模式，读到重量即确认
                        if (weight > 0 && scaleSetting.weighingMode == ((int)EnumClass.WeighingMode.AutoConfirm).ToString())
                        {
                            // Goes through the same positive-weight guard as the OK button;
                            // setting DialogResult ends a ShowDialog call.
                            BtnYes_Click(null, null);
                        }
                    });
                }
                // Once the buffer passes 200 characters without a match it is dropped, so text
                // without "kg" cannot grow it without limit.
                if (charData.Length > 200)
                {
                    charData = "";
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取电子秤数据失败!", ex.ToString(), "");
            }
        }

        /// <summary>
        /// Text that does not parse, including an empty box, yields 0 and so leaves unitNum at 0.
        /// </summary>
        private void txtWeight_TextChanged(object sender, EventArgs e)
        {
            decimal weight = 0;
            decimal.TryParse(txtWeight.Text.Trim(), out weight);
            ShowWeight(weight);
        }

        /// <summary>
        /// Also called with null arguments from the Enter key and from auto-confirm.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            if (unitNum <= 0)
            {
                lbErrorInfo.Text = "重量必须大于0！";
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Errors while stopping the timer or closing the port are swallowed so closing the form
        /// cannot fail; the port is closed only if it was opened.
        /// </summary>
        private void FrmWeight_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (pollTimer != null)
                {
                    pollTimer.Stop();
                }
                if (comDevice != null && comDevice.IsOpen)
                {
                    comDevice.Close();
                }
            }
            catch { }
        }

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the carriage return that Enter produces, so Enter confirms like the OK button.
            if (e.KeyChar == 13)
            {
                BtnYes_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All labels share the font, the left edge at x 40 and the 420×34 size; only the row y,
        /// font size and colour differ.
        /// </summary>
        private Label NewLabel(string name, int y, float fontSize, Color foreColor)
        {
            Label lb = new Label();
            lb.Font = new Font("微软雅黑", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            lb.ForeColor = foreColor;
            lb.Location = new Point(40, y);
            lb.Name = name;
            lb.Size = new Size(420, 34);
            lb.TextAlign = ContentAlignment.MiddleLeft;
            return lb;
        }

        /// <summary>
        /// Places the labels in rows from y 60 down to 270, the weight box at 222 and the buttons
        /// at 310. It also wires Shown and FormClosed, which open and release the port.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbDishName = NewLabel("lbDishName", 60, 24F, Color.FromArgb(70, 70, 69));
            this.lbUnitPrice = NewLabel("lbUnitPrice", 100, 20F, Color.FromArgb(70, 70, 69));
            this.lbWeight = NewLabel("lbWeight", 140, 20F, Color.FromArgb(70, 70, 69));
            this.lbTotal = NewLabel("lbTotal", 180, 20F, Color.FromArgb(249, 125, 4));
            this.lbErrorInfo = NewLabel("lbErrorInfo", 270, 14F, Color.Red);
            this.txtWeight = new TextBox();
            this.BtnYes = new MyButton();
            this.BtnCancle = new MyButton();
            this.SuspendLayout();
            // 
            // txtWeight
            // 
            this.txtWeight.Font = new Font("微软雅黑", 25F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtWeight.Location = new Point(40, 222);
            this.txtWeight.MaxLength = 8;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new Size(200, 40);
            this.txtWeight.TabIndex = 0;
            this.txtWeight.TextChanged += new EventHandler(this.txtWeight_TextChanged);
            this.txtWeight.KeyPress += new KeyPressEventHandler(this.txtWeight_KeyPress);
            // 
            // BtnYes
            // 
            this.BtnYes.BackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.Cursor = Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatStyle = FlatStyle.Flat;
            this.BtnYes.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = Color.White;
            this.BtnYes.Location = new Point(120, 310);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new Size(100, 56);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Text = "确定";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.Cursor = Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatStyle = FlatStyle.Flat;
            this.BtnCancle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = Color.White;
            this.BtnCancle.Location = new Point(260, 310);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new Size(100, 56);
            this.BtnCancle.TabIndex = 2;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            // 
            // FrmWeight
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 390);
            this.Controls.Add(this.lbDishName);
            this.Controls.Add(this.lbUnitPrice);
            this.Controls.Add(this.lbWeight);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Name = "FrmWeight";
            this.Shown += new EventHandler(this.FrmWeight_Shown);
            this.FormClosed += new FormClosedEventHandler(this.FrmWeight_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
