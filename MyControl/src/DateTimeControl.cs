/*
 * Lets the user choose a date plus an hour and minute. A DateTimePicker holds the date, two
 * two-digit text boxes hold the hour and minute, and plus/minus pictures step them by one hour or
 * ten minutes, rolling over to 00. InitDateTime should be called first: it loads the button
 * images, sets the earliest pickable date and fills all three fields from a time string.
 * GetDateTime then joins them back into a "yyyy-MM-dd HH:mm:00" string. Both text boxes share the
 * key filter and the Leave handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MyControl
{
    public class DateTimeControl : UserControl
    {
        const int WM_SYSKEYDOWN = 0x104;  //Define the message to throw down
        const int VK_DOWN = 0x28;         //Define the virtual keys down.
        /// <summary>
        /// Win32 SendMessage is used only to post a keystroke to the picker so it opens its
        /// calendar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern long SendMessage(IntPtr hWnd, uint Msg, uint wParam, long lParam);

        private IContainer components = null;
        private MyPicture btnHdel;
        private MyPicture btnMdel;
        private MyPanel myPanel5;
        private MyPanel myPanel6;
        private TextBox txtMu;
        private MyPanel myPanel3;
        private MyPanel myPanel4;
        private TextBox txtHour;
        private Label label2;
        private Label label1;
        private MyPanel myPanel1;
        private MyPanel myPanel2;
        private DateTimePicker Datetiming;
        private MyPicture btnMadd;
        private MyPicture btnHadd;

        public DateTimeControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnHdel = new MyPicture();
            this.btnMdel = new MyPicture();
            this.myPanel5 = new MyPanel();
            this.myPanel6 = new MyPanel();
            this.txtMu = new TextBox();
            this.myPanel3 = new MyPanel();
            this.myPanel4 = new MyPanel();
            this.txtHour = new TextBox();
            this.myPanel1 = new MyPanel();
            this.myPanel2 = new MyPanel();
            this.Datetiming = new DateTimePicker();
            this.btnMadd = new MyPicture();
            this.btnHadd = new MyPicture();
            ((ISupportInitialize)(this.btnHdel)).BeginInit();
            ((ISupportInitialize)(this.btnMdel)).BeginInit();
            this.myPanel5.SuspendLayout();
            this.myPanel6.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel4.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            ((ISupportInitialize)(this.btnMadd)).BeginInit();
            ((ISupportInitialize)(this.btnHadd)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 28F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Location = new Point(541, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 36);
            this.label2.TabIndex = 29;
            this.label2.Text = "分";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 28F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(315, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 36);
            this.label1.TabIndex = 28;
            this.label1.Text = "时";
            // 
            // btnHdel
            // 
            this.btnHdel.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnHdel.Location = new Point(351, 0);
            this.btnHdel.Name = "btnHdel";
            this.btnHdel.Size = new Size(65, 55);
            this.btnHdel.TabIndex = 24;
            this.btnHdel.TabStop = false;
            this.btnHdel.Click += new EventHandler(this.btnHdel_Click);
            // 
            // btnMdel
            // 
            this.btnMdel.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnMdel.Location = new Point(577, 0);
            this.btnMdel.Name = "btnMdel";
            this.btnMdel.Size = new Size(65, 55);
            this.btnMdel.TabIndex = 26;
            this.btnMdel.TabStop = false;
            this.btnMdel.Click += new EventHandler(this.btnMdel_Click);
            // 
            // myPanel5
            // 
            this.myPanel5.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel5.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel5.BorderSize = 1;
            this.myPanel5.BorderVisbile = false;
            this.myPanel5.Controls.Add(this.myPanel6);
            this.myPanel5.Location = new Point(488, 0);
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Size = new Size(56, 55);
            this.myPanel5.TabIndex = 31;
            // 
            // myPanel6
            // 
            this.myPanel6.BackColor = Color.White;
            this.myPanel6.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel6.BorderSize = 1;
            this.myPanel6.BorderVisbile = false;
            this.myPanel6.Controls.Add(this.txtMu);
            this.myPanel6.Location = new Point(1, 1);
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Size = new Size(54, 53);
            this.myPanel6.TabIndex = 23;
            // 
            // txtMu
            // 
            this.txtMu.BorderStyle = BorderStyle.None;
            this.txtMu.Font = new Font("微软雅黑", 26F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtMu.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtMu.Location = new Point(3, 8);
            this.txtMu.MaxLength = 2;
            this.txtMu.Name = "txtMu";
            this.txtMu.Size = new Size(49, 35);
            this.txtMu.TabIndex = 4;
            this.txtMu.Text = "59";
            this.txtMu.TextAlign = HorizontalAlignment.Center;
            this.txtMu.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            this.txtMu.Leave += new EventHandler(this.txt_Leave);
            // 
            // myPanel3
            // 
            this.myPanel3.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel3.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel3.BorderSize = 1;
            this.myPanel3.BorderVisbile = false;
            this.myPanel3.Controls.Add(this.myPanel4);
            this.myPanel3.Location = new Point(262, 0);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new Size(56, 55);
            this.myPanel3.TabIndex = 30;
            // 
            // myPanel4
            // 
            this.myPanel4.BackColor = Color.White;
            this.myPanel4.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel4.BorderSize = 1;
            this.myPanel4.BorderVisbile = false;
            this.myPanel4.Controls.Add(this.txtHour);
            this.myPanel4.Location = new Point(1, 1);
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Size = new Size(54, 53);
            this.myPanel4.TabIndex = 22;
            // 
            // txtHour
            // 
            this.txtHour.BackColor = Color.White;
            this.txtHour.BorderStyle = BorderStyle.None;
            this.txtHour.Font = new Font("微软雅黑", 26F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtHour.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtHour.Location = new Point(2, 8);
            this.txtHour.MaxLength = 2;
            this.txtHour.Multiline = true;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new Size(50, 37);
            this.txtHour.TabIndex = 3;
            this.txtHour.Text = "23";
            this.txtHour.TextAlign = HorizontalAlignment.Center;
            this.txtHour.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            this.txtHour.Leave += new EventHandler(this.txt_Leave);
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = Color.FromArgb(221, 221, 221);
            this.myPanel1.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = false;
            this.myPanel1.Controls.Add(this.myPanel2);
            this.myPanel1.Location = new Point(2, 7);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(185, 43);
            this.myPanel1.TabIndex = 27;
            // 
            // myPanel2
            // 
            this.myPanel2.BackColor = Color.White;
            this.myPanel2.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel2.BorderSize = 1;
            this.myPanel2.BorderVisbile = false;
            this.myPanel2.Controls.Add(this.Datetiming);
            this.myPanel2.Location = new Point(1, 1);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new Size(184, 41);
            this.myPanel2.TabIndex = 19;
            // 
            // Datetiming
            // 
            this.Datetiming.CalendarFont = new Font("微软雅黑", 25F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Datetiming.CalendarForeColor = Color.FromArgb(51, 51, 51);
            this.Datetiming.CalendarTitleForeColor = Color.FromArgb(51, 51, 51);
            this.Datetiming.CustomFormat = "yyyy-MM-dd";
            this.Datetiming.Dock = DockStyle.Fill;
            this.Datetiming.Font = new Font("微软雅黑", 26F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Datetiming.Format = DateTimePickerFormat.Custom;
            this.Datetiming.Location = new Point(0, 0);
            this.Datetiming.Name = "Datetiming";
            this.Datetiming.Size = new Size(184, 42);
            this.Datetiming.TabIndex = 2;
            this.Datetiming.Value = new DateTime(2015, 8, 28, 0, 0, 0, 0);
            this.Datetiming.MouseDown += new MouseEventHandler(this.Datetiming_MouseDown);
            // 
            // btnMadd
            // 
            this.btnMadd.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnMadd.Location = new Point(422, 0);
            this.btnMadd.Name = "btnMadd";
            this.btnMadd.Size = new Size(65, 55);
            this.btnMadd.TabIndex = 25;
            this.btnMadd.TabStop = false;
            this.btnMadd.Click += new EventHandler(this.btnMadd_Click);
            // 
            // btnHadd
            // 
            this.btnHadd.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnHadd.Location = new Point(196, 0);
            this.btnHadd.Name = "btnHadd";
            this.btnHadd.Size = new Size(65, 55);
            this.btnHadd.TabIndex = 23;
            this.btnHadd.TabStop = false;
            this.btnHadd.Click += new EventHandler(this.btnHadd_Click);
            // 
            // DateTimeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnHdel);
            this.Controls.Add(this.btnMdel);
            this.Controls.Add(this.myPanel5);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.btnMadd);
            this.Controls.Add(this.btnHadd);
            this.Name = "DateTimeControl";
            this.Size = new Size(646, 57);
            ((ISupportInitialize)(this.btnHdel)).EndInit();
            ((ISupportInitialize)(this.btnMdel)).EndInit();
            this.myPanel5.ResumeLayout(false);
            this.myPanel6.ResumeLayout(false);
            this.myPanel6.PerformLayout();
            this.myPanel3.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            this.myPanel4.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.btnMadd)).EndInit();
            ((ISupportInitialize)(this.btnHadd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //第一个参数是定时时间
        //第二个参数是单量的开始就餐时间(就餐时间是动态的，可能会是明天的时间)
        public void InitDateTime(string datetime, DateTime MinDate)
        {
            try
            {
                // 加减按钮
                btnHadd.BackgroundImage = MyResources.ImageResources.Eat_Add;
                btnMadd.BackgroundImage = MyResources.ImageResources.Eat_Add;
                btnHdel.BackgroundImage = MyResources.ImageResources.Eat_Dele;
                btnMdel.BackgroundImage = MyResources.ImageResources.Eat_Dele;

                //两个时间相比较
                double days = (MinDate - Convert.ToDateTime(datetime)).TotalDays;
                //大于0 就说明最小时间大
                if (days > 0)
                {
                    // Here the earliest pickable date drops to midnight of the scheduled day.
                    // Example: scheduled at 12:30 and MinDate at 09:00 the next day gives a
                    // positive difference, so the picker still allows the scheduled day itself.
                    Datetiming.MinDate = Convert.ToDateTime(Convert.ToDateTime(datetime).ToString("yyyy-MM-dd"));
                }
                else
                {
                    // Otherwise the floor is MinDate minus ten minutes, a small margin before the
                    // start time.
                    Datetiming.MinDate = MinDate.AddMinutes(-10);
                }

                // "HH" gives a 24-hour, zero-padded hour, so 9:05 in the evening fills "21" and
                // "05".
                txtHour.Text = Convert.ToDateTime(datetime).ToString("HH");
                txtMu.Text = Convert.ToDateTime(datetime).ToString("mm");
                // The picker keeps only the date at midnight, because the time of day lives in the
                // two text boxes.
                Datetiming.Value = DateTime.Parse(Convert.ToDateTime(datetime).ToString("yyyy-MM-dd"));
            }
            catch (Exception ex)
            {
                // A datetime that Convert.ToDateTime cannot parse ends up here. It is logged and
                // the remaining assignments are skipped.
                Log.BugInfo("InitDateTime定时", ex.ToString(),"");
            }
        }
        //取得时间
        public string GetDateTime()
        {
                string hour = txtHour.Text.Trim().ToString();
                string mu = txtMu.Text.Trim().ToString();
                // An hour above 23 becomes "00", and a minute above 59 becomes "00" the same way.
                // Example: "25" and "07" produce "<date> 00:07:00". Empty text is not changed
                // here; the Leave handler normally fills blanks with "01".
                if (!string.IsNullOrEmpty(hour) && Convert.ToInt32(hour) > 23)
                {
                    hour = "00";
                }
                if (!string.IsNullOrEmpty(mu) && Convert.ToInt32(mu) > 59)
                {
                    mu = "00";
                }
                return Datetiming.Value.ToString("yyyy-MM-dd") + " " + hour + ":" + mu + ":00";
        }

        private void Datetiming_MouseDown(object sender, MouseEventArgs e)
        {
            // WM_SYSKEYDOWN with VK_DOWN acts as Alt+Down, which drops the calendar open, so one
            // click anywhere on the picker shows it.
            SendMessage(Datetiming.Handle, WM_SYSKEYDOWN, VK_DOWN, 0);
        }

        //点击增加小时按钮时间
        private void btnHadd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtHour.Text.Trim()))
                {
                    // Adding one to 23 gives 24, which is out of 1..23 and wraps to "00". Adding
                    // one to 8 gives 9, which is padded to "09".
                    int hour = Convert.ToInt32(txtHour.Text.Trim()) + 1;
                    if (hour <= 23 && hour > 0)
                    {
                        if (hour < 10)
                        {
                            txtHour.Text = "0" + hour;
                        }
                        else
                        {
                            txtHour.Text = hour + "";
                        }
                    }
                    else
                    {
                        txtHour.Text = "00";
                    }
                }
                else
                {
                    // A blank box is treated as 00, so one step up gives "01".
                    txtHour.Text = "01";
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("定时点击减小时按钮", ex.ToString(), "");
                // Text that Convert.ToInt32 rejects is reset to "00" rather than left invalid.
                txtHour.Text = "00";
            }
        }
        private void btnHdel_Click(object sender, EventArgs e)
        {
            try
            {
                // Stepping down from exactly "00" wraps to 23. This check is a plain text match,
                // so "0" falls through to the arithmetic below, where -1 becomes "00".
                if (txtHour.Text == "00")
                {
                    txtHour.Text = "23";
                    return;
                }
                if (!string.IsNullOrEmpty(txtHour.Text.Trim()))
                {
                    // From "01" the result is 0, which is outside 1..23 and so also writes "00".
                    int hour = Convert.ToInt32(txtHour.Text.Trim()) - 1;
                    if (hour <= 23 && hour > 0)
                    {
                        if (hour < 10)
                        {
                            txtHour.Text = "0" + hour;
                        }
                        else
                        {
                            txtHour.Text = hour + "";
                        }
                    }
                    else
                    {
                        txtHour.Text = "00";
                    }
                }
                else
                {
                    txtHour.Text = "23";
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("定时点击加小时按钮", ex.ToString(), "");
                txtHour.Text = "00";
            }
        }
        //加减分钟
        private void btnMadd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMu.Text.Trim()))
                {
                    // Minutes move in steps of ten. Example: 45 becomes 55, but 55 becomes 65,
                    // which is over 59 and so rolls to "00" rather than 05.
                    int mu = Convert.ToInt32(txtMu.Text.Trim()) + 10;
                    if (mu <= 59 && mu > 0)
                    {
                        if (mu < 10)
                        {
                            txtMu.Text = "0" + mu;
                        }
                        else
                        {
                            txtMu.Text = mu + "";
                        }
                    }
                    else
                    {
                        txtMu.Text = "00";
                    }
                }
                else
                {
                    // A blank minute box becomes "01" on a step up, the same as the hour box.
                    txtMu.Text = "01";
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("定时点击加分钟按钮", ex.ToString(), "");
                txtMu.Text = "00";
            }
        }
        private void btnMdel_Click(object sender, EventArgs e)
        {
            try
            {
                // Stepping down from "00" jumps to 59, the top of the range, instead of stepping
                // by ten.
                if (txtMu.Text == "00")
                {
                    txtMu.Text = "59";
                    return;
                }
                if (!string.IsNullOrEmpty(txtMu.Text.Trim()))
                {
                    // Subtracting ten from 59 gives 49. From 05 or 10 the result is 0 or less,
                    // which writes "00".
                    int hour = Convert.ToInt32(txtMu.Text.Trim()) - 10;
                    if (hour <= 59 && hour > 0)
                    {
                        if (hour < 10)
                        {
                            txtMu.Text = "0" + hour;
                        }
                        else
                        {
                            txtMu.Text = hour + "";
                        }
                    }
                    else
                    {
                        txtMu.Text = "00";
                    }
                }
                else
                {
                    txtMu.Text = "59";
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("定时点击减分钟按钮", ex.ToString(), "");
                txtMu.Text = "00";
            }
        }
        //输入数字控制
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Digits and control characters (codes 0 to 31, such as Backspace) pass through.
                // Every other key is marked handled so it never reaches the box. Together with
                // MaxLength 2, this keeps typed entries to at most two digits.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar <= 31)
                {
                    if (e.KeyChar <= 31)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    else
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("txtHour_KeyPress", ex.ToString(), "");
            }
        }

        //失去焦点事件
        private void txt_Leave(object sender, EventArgs e)
        {
            // The handler is shared by both text boxes, so the sender tells which one lost focus.
            // A blank or whitespace-only box is refilled with "01".
            TextBox txt = (TextBox)sender;
            if (txt.Text.Trim() == "")
            {
                txt.Text = "01";
            }
        }
    }
}
