/*
 * Shows a settings screen for a serial-port customer display. The user picks a port and baud rate,
 * runs a test, and saves. The constructor builds the controls, then BindInfo fills the port and
 * baud lists and copies any saved values from the settings object held by BasicClass.
 * btnCheck_Click opens the display with the chosen values and sends test digits. btnSave_Click
 * writes the control values onto that settings object, adds or updates it through the BLL, and
 * then asks BasicClass to reload it.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace PelroRen.canyin_main
{
	public class frmCustomerDisplaySeting : Form
	{
		private Label label1;

		public MyButton btntest;

		private LabelTx labelTx2;

		private LabelTx labelTx3;

		private ComboBox cmbCom;

		private ComboBox cbBaudRate;

		private LabelTx labelTx4;

		public MyButton btnSave;

		private RadioButton rbstart;

		private RadioButton rbstop;

		private Label label2;

		private MyPanel myPanel1;

		private NorralinScaleSetting norralinCustomerDisplaySetting = null;

		private IContainer components = null;

		public frmCustomerDisplaySeting()
		{
			InitializeComponent();
			// This is a static switch, so it turns off WinForms cross-thread checks for every
			// control in the process, not just this form.
			Control.CheckForIllegalCrossThreadCalls = false;
			// Must run after InitializeComponent, because it fills controls created there.
			BindInfo();
		}

		private void BindInfo()
		{
			cmbCom.Items.AddRange(SerialPort.GetPortNames());
			if (cmbCom.Items.Count > 0)
			{
				cmbCom.SelectedIndex = 0;
			}
			// Index 0 of the baud list is "2400".
			cbBaudRate.SelectedIndex = 0;
			try
			{
				norralinCustomerDisplaySetting = BasicClass.Instance().norralinCustomerDisplaySetting;
				// An empty scaleId means nothing has been saved yet, so the list defaults stay in
				// place.
				if (!string.IsNullOrEmpty(norralinCustomerDisplaySetting.scaleId))
				{
					cmbCom.Text = norralinCustomerDisplaySetting.portName;
					cbBaudRate.Text = norralinCustomerDisplaySetting.baudRate;
					if (!string.IsNullOrEmpty(norralinCustomerDisplaySetting.status))
					{
						// Status "1" checks rbstart and "0" checks rbstop. Any other value, such
						// as "2", leaves both unchecked, and a later save would then store "0".
						rbstart.Checked = (norralinCustomerDisplaySetting.status == 1.ToString());
						rbstop.Checked = (norralinCustomerDisplaySetting.status == 0.ToString());
					}
				}
			}
			catch (Exception exception)
			{
				Log.BugInfo("加载信息失败！", exception.ToString(), "");
			}
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			if (cmbCom.Text.Trim() == "")
			{
				cmbCom.Focus();
				BasicClass.Instance().ErrorBox("通讯端口不能为空！");
				return;
			}
			try
			{
				// Parse only validates here: non-numeric text or a number too large for int jumps
				// to the catch.
				int.Parse(cbBaudRate.Text);
			}
			catch
			{
				cbBaudRate.Focus();
				BasicClass.Instance().ErrorBox("波特率只能数字！");
				return;
			}
			// Opens with one stop bit and 8 data bits.
			CustomerDisplay.Instance().Init(cmbCom.Text, int.Parse(cbBaudRate.Text), StopBits.One, 8);
			string message = "";
			// The call fills message on failure, and that message is then logged.
			if (!CustomerDisplay.Instance().DisplayDataTest("12345678", ref message))
			{
				BasicClass.Instance().ErrorBox("测试失败，请查检通讯端口及波特率！");
				Log.BugInfo("打开客显失败！", message, "");
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			string text = cmbCom.Text.Trim().ToString();
			if (string.IsNullOrEmpty(text))
			{
				BasicClass.Instance().ErrorBox("串口号不能为空!");
				return;
			}
			int result = 2400;
			int.TryParse(cbBaudRate.Text, out result);
			try
			{
				norralinCustomerDisplaySetting.portName = text;
				norralinCustomerDisplaySetting.baudRate = result.ToString();
				norralinCustomerDisplaySetting.status = (rbstart.Checked ? "1" : "0");
				// Fixed values for the scale-related fields that the NorralinScaleSetting type
				// carries.
				norralinCustomerDisplaySetting.scaleType = (-1).ToString();
				norralinCustomerDisplaySetting.ConvertWeightUnit = 1.ToString();
				norralinCustomerDisplaySetting.weighingMode = 1.ToString();
				norralinCustomerDisplaySetting.updateTime = BasicClass.Instance().GetCurrentDateTime();
				norralinCustomerDisplaySetting.updateBy = BasicClass.myBasicClass.basicInfo.name;
				// With no scaleId yet, a new id and the owner and creator fields are set and the
				// record is added. Otherwise the existing record is updated.
				if (string.IsNullOrEmpty(norralinCustomerDisplaySetting.scaleId))
				{
					norralinCustomerDisplaySetting.scaleId = Lanvetro8Config.GetGuid();
					norralinCustomerDisplaySetting.chainId = BasicClass.myBasicClass.basicInfo.chainId;
					norralinCustomerDisplaySetting.restId = BasicClass.myBasicClass.basicInfo.restId;
					norralinCustomerDisplaySetting.deviceNo = BasicClass.myBasicClass.basicInfo.deviceNo;
					norralinCustomerDisplaySetting.createTime = BasicClass.Instance().GetCurrentDateTime();
					norralinCustomerDisplaySetting.createBy = BasicClass.myBasicClass.basicInfo.name;
					if (!NorralinScaleSetting_BLL.Instance().Add(norralinCustomerDisplaySetting))
					{
						BasicClass.Instance().ErrorBox("客显设置失败！");
						return;
					}
				}
				else if (!NorralinScaleSetting_BLL.Instance().Update(norralinCustomerDisplaySetting))
				{
					BasicClass.Instance().ErrorBox("客显设置失败！");
					return;
				}
				// Reloads the setting so that BasicClass sees the saved values.
				BasicClass.Instance().LoadCustomerDisplaySetting();
				BasicClass.Instance().SuccessBox("客显设置成功！");
			}
			catch (Exception exception)
			{
				BasicClass.Instance().ErrorBox("客显设置失败！");
				Log.BugInfo("客显设置失败！", exception.ToString(), "");
			}
		}

		private void combaudrand_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Attached to both combo boxes, so typing is blocked and values can only be picked
			// from the lists.
			e.Handled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires btntest to btnCheck_Click and both combo boxes to combaudrand_KeyPress. rbstart
		/// starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			label1 = new System.Windows.Forms.Label();
			myPanel1 = new MyControl.MyPanel();
			btnSave = new MyControl.MyButton();
			labelTx4 = new MyControl.LabelTx(components);
			btntest = new MyControl.MyButton();
			rbstart = new System.Windows.Forms.RadioButton();
			label2 = new System.Windows.Forms.Label();
			rbstop = new System.Windows.Forms.RadioButton();
			cmbCom = new System.Windows.Forms.ComboBox();
			labelTx2 = new MyControl.LabelTx(components);
			cbBaudRate = new System.Windows.Forms.ComboBox();
			labelTx3 = new MyControl.LabelTx(components);
			myPanel1.SuspendLayout();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label1.Location = new System.Drawing.Point(15, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(169, 20);
			label1.TabIndex = 8;
			label1.Text = "首页>基础信息>客显设置";
			myPanel1.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
			myPanel1.BorderSize = 1;
			myPanel1.BorderVisbile = true;
			myPanel1.Controls.Add(btnSave);
			myPanel1.Controls.Add(labelTx4);
			myPanel1.Controls.Add(btntest);
			myPanel1.Controls.Add(rbstart);
			myPanel1.Controls.Add(label2);
			myPanel1.Controls.Add(rbstop);
			myPanel1.Controls.Add(cmbCom);
			myPanel1.Controls.Add(labelTx2);
			myPanel1.Controls.Add(cbBaudRate);
			myPanel1.Controls.Add(labelTx3);
			myPanel1.Location = new System.Drawing.Point(75, 50);
			myPanel1.Name = "myPanel1";
			myPanel1.Size = new System.Drawing.Size(880, 490);
			myPanel1.TabIndex = 61;
			btnSave.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
			btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
			btnSave.FlatAppearance.BorderSize = 0;
			btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
			btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
			btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSave.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			btnSave.ForeColor = System.Drawing.Color.White;
			btnSave.Location = new System.Drawing.Point(425, 350);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(120, 50);
			btnSave.TabIndex = 15;
			btnSave.Text = "保存";
			btnSave.UseVisualStyleBackColor = false;
			btnSave.Click += new System.EventHandler(btnSave_Click);
			labelTx4.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			labelTx4.LineDistance = 5;
			labelTx4.Location = new System.Drawing.Point(274, 250);
			labelTx4.Name = "labelTx4";
			labelTx4.Size = new System.Drawing.Size(52, 24);
			labelTx4.TabIndex = 14;
			labelTx4.Text = "状态：";
			btntest.BackColor = System.Drawing.Color.FromArgb(70, 70, 69);
			btntest.Cursor = System.Windows.Forms.Cursors.Hand;
			btntest.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(70, 70, 69);
			btntest.FlatAppearance.BorderSize = 0;
			btntest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
			btntest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
			btntest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btntest.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			btntest.ForeColor = System.Drawing.Color.White;
			btntest.Location = new System.Drawing.Point(278, 350);
			btntest.Name = "btntest";
			btntest.Size = new System.Drawing.Size(120, 50);
			btntest.TabIndex = 7;
			btntest.Text = "测试";
			btntest.UseVisualStyleBackColor = false;
			btntest.Click += new System.EventHandler(btnCheck_Click);
			rbstart.AutoSize = true;
			rbstart.Checked = true;
			rbstart.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			rbstart.Location = new System.Drawing.Point(346, 248);
			rbstart.Name = "rbstart";
			rbstart.Size = new System.Drawing.Size(55, 24);
			rbstart.TabIndex = 18;
			rbstart.TabStop = true;
			rbstart.Tag = "start";
			rbstart.Text = "启用";
			rbstart.UseVisualStyleBackColor = true;
			label2.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label2.Location = new System.Drawing.Point(28, 60);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(814, 24);
			label2.TabIndex = 60;
			label2.Text = "支持单行8位数码管,采用“ESC/POS”标准通用指令集，向客显发送指令; 提供单价、总计、收款、 找零、中文字符发光条显示。";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rbstop.AutoSize = true;
			rbstop.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			rbstop.Location = new System.Drawing.Point(411, 248);
			rbstop.Name = "rbstop";
			rbstop.Size = new System.Drawing.Size(55, 24);
			rbstop.TabIndex = 19;
			rbstop.Tag = "stop";
			rbstop.Text = "停用";
			rbstop.UseVisualStyleBackColor = true;
			cmbCom.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			cmbCom.FormattingEnabled = true;
			cmbCom.Location = new System.Drawing.Point(345, 144);
			cmbCom.Name = "cmbCom";
			cmbCom.Size = new System.Drawing.Size(120, 28);
			cmbCom.TabIndex = 12;
			cmbCom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(combaudrand_KeyPress);
			labelTx2.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			labelTx2.LineDistance = 5;
			labelTx2.Location = new System.Drawing.Point(274, 144);
			labelTx2.Name = "labelTx2";
			labelTx2.Size = new System.Drawing.Size(68, 24);
			labelTx2.TabIndex = 10;
			labelTx2.Text = "串口号：";
			cbBaudRate.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			cbBaudRate.FormattingEnabled = true;
			cbBaudRate.Items.AddRange(new object[]
			{
				"2400",
				"4800",
				"9600",
				"19200",
				"38400",
				"43000",
				"56000",
				"57600",
				"115200"
			});
			cbBaudRate.Location = new System.Drawing.Point(346, 195);
			cbBaudRate.Name = "cbBaudRate";
			cbBaudRate.Size = new System.Drawing.Size(119, 28);
			cbBaudRate.TabIndex = 13;
			cbBaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(combaudrand_KeyPress);
			labelTx3.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			labelTx3.LineDistance = 5;
			labelTx3.Location = new System.Drawing.Point(274, 195);
			labelTx3.Name = "labelTx3";
			labelTx3.Size = new System.Drawing.Size(68, 24);
			labelTx3.TabIndex = 11;
			labelTx3.Text = "波特率：";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(1024, 678);
			Controls.Add(label1);
			Controls.Add(myPanel1);
			Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "frmCustomerDisplaySeting";
			myPanel1.ResumeLayout(false);
			myPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
