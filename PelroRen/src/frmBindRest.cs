/*
 * Binds this cash register to a store. The operator enters an activation code, which is sent with
 * the machine's MAC list to the chain head office's bindmac URL; a reply code of "200" yields the
 * chain, store and device identifiers, which are saved as a local store record before the dialog
 * closes with OK. The trial button closes with OK and sets the trial flag, leaving the store
 * record as passed in. The caller reads cmRest and apiJson after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen
{
    /// <summary>
    /// 收银机绑定门店：输入设备激活码向连锁总部绑定本机网卡（bindmac），或进入试用版
    /// </summary>
    public class frmBindRest : MyFrmBox
    {
        private Label lbInfo;
        private MyControl.LabelTx labelTx1;
        private TextBox txtDeviceCdKey;
        private Label lbErrorInfo;
        private MyButton BtnYes;
        private MyButton BtnTrial;
        private MyButton BtnCancle;
        private IContainer components = null;

        /// <summary>
        /// 绑定后的门店信息
        /// </summary>
        public CmRest cmRest = null;
        /// <summary>
        /// 绑定接口返回信息
        /// </summary>
        public ApiJson apiJson = new ApiJson();
        /// <summary>
        /// Stored as "" when null, because Uri.EscapeDataString throws on null.
        /// </summary>
        private string macList = "";

        public frmBindRest(string macList, CmRest cmRest, string errorText)
        {
            InitializeComponent();
            // Turns off the cross-thread access check that Windows Forms makes on controls.
            CheckForIllegalCrossThreadCalls = false;
            this.SetTitle("收银机绑定");
            this.macList = macList ?? "";
            this.cmRest = cmRest;
            this.lbErrorInfo.Text = errorText ?? "";
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            lbErrorInfo.Text = "";
            string deviceCdKey = txtDeviceCdKey.Text.Trim();
            if (deviceCdKey == "")
            {
                txtDeviceCdKey.Focus();
                lbErrorInfo.Text = "设备激活码不能为空!";
                return;
            }
            // The escaped code and MAC list fill the prefix plus bindmac pattern in that order, so
            // characters such as & or spaces cannot break the query string.
            string url = string.Format(BasicClass.Instance().cloudUrlPrefix + Lanvetro8Config.bindmac, Uri.EscapeDataString(deviceCdKey), Uri.EscapeDataString(macList));
            string strResponse = "";
            // A false return shows a connection error and skips parsing.
            if (!SendDataToCloud.SendGetDataToUrl(url, ref strResponse, true, 30))
            {
                lbErrorInfo.Text = "连接连锁总部失败!";
                return;
            }
            try
            {
                apiJson = (ApiJson)JsonConvert.DeserializeObject(strResponse, typeof(ApiJson));
                // Only a result code of exactly "200" counts as success; a null code is compared
                // as "" and the server's description is shown.
                if ((apiJson.resultCode ?? "") != "200")
                {
                    lbErrorInfo.Text = apiJson.resultDesc;
                    return;
                }
                CmRest newRest = new CmRest();
                // A missing key in dataMap throws, and the catch below logs the raw reply with the
                // error.
                newRest.chainId = Convert.ToString(apiJson.dataMap["chainId"]);
                newRest.restId = Convert.ToString(apiJson.dataMap["restId"]);
                newRest.deviceNo = Convert.ToString(apiJson.dataMap["deviceNo"]);
                newRest.restName = Convert.ToString(apiJson.dataMap["restName"]);
                newRest.restCode = Convert.ToString(apiJson.dataMap["restCode"]);
                newRest.macAddress = macList;
                newRest.sqlVersion = Lanvetro8Config.sqlVersion;
                newRest.dataversion = "-1";
                newRest.calType = "1";
                // Stored as "1", the same value frmShift falls back to when the flag is null.
                newRest.isShiftBySettlementTime = "1";
                newRest.lossConnectionRestLoginWay = "1";
                newRest.createTime = "";
                // If saving fails, cmRest keeps its old value and the dialog stays open.
                if (!CmRest_BLL.Instance().IsAddCmRest(newRest))
                {
                    lbErrorInfo.Text = "保存餐厅信息失败！";
                    return;
                }
                // Replaced only after the local save succeeds, so the caller never sees an unsaved
                // store.
                cmRest = newRest;
                BasicClass.Instance().isTrialVesrion = false;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.BugInfo("绑定收银机失败！\r\n" + strResponse, ex.ToString(), "");
                lbErrorInfo.Text = "绑定收银机失败！";
            }
        }

        /// <summary>
        /// 试用
        /// </summary>
        private void BtnTrial_Click(object sender, EventArgs e)
        {
            // No binding is made; cmRest stays as it was passed to the constructor.
            BasicClass.Instance().isTrialVesrion = true;
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtDeviceCdKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter (character 13) runs the same bind as the button; the handler never reads
                // its arguments, so null is passed for both.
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
        /// All three buttons share this style and size and differ only in colour, label, tab order
        /// and x position on the row at y 250.
        /// </summary>
        private MyButton NewButton(string name, string text, Color backColor, int x, int tabIndex)
        {
            MyButton btn = new MyButton();
            btn.BackColor = backColor;
            btn.Cursor = Cursors.Hand;
            btn.FlatAppearance.BorderColor = backColor;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            btn.ForeColor = Color.White;
            btn.Location = new Point(x, 250);
            btn.Name = name;
            btn.Size = new Size(120, 56);
            btn.TabIndex = tabIndex;
            btn.Text = text;
            btn.UseVisualStyleBackColor = false;
            return btn;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbInfo = new Label();
            this.labelTx1 = new MyControl.LabelTx(this.components);
            this.txtDeviceCdKey = new TextBox();
            this.lbErrorInfo = new Label();
            this.BtnYes = NewButton("BtnYes", "绑定", Color.FromArgb(46, 204, 94), 90, 1);
            this.BtnTrial = NewButton("BtnTrial", "试用", Color.FromArgb(249, 125, 4), 240, 2);
            this.BtnCancle = NewButton("BtnCancle", "退出", Color.FromArgb(70, 70, 69), 390, 3);
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.FromArgb(70, 70, 69);
            this.lbInfo.Location = new Point(40, 70);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(520, 50);
            this.lbInfo.Text = "本收银机尚未绑定门店，请输入连锁总部提供的设备激活码。";
            this.lbInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelTx1
            // 
            this.labelTx1.BackColor = Color.White;
            this.labelTx1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelTx1.LineDistance = 5;
            this.labelTx1.Location = new Point(60, 140);
            this.labelTx1.Name = "labelTx1";
            this.labelTx1.Size = new Size(120, 29);
            this.labelTx1.Text = "设备激活码：";
            // 
            // txtDeviceCdKey
            // 
            this.txtDeviceCdKey.Font = new Font("微软雅黑", 25F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtDeviceCdKey.Location = new Point(190, 135);
            this.txtDeviceCdKey.MaxLength = 64;
            this.txtDeviceCdKey.Name = "txtDeviceCdKey";
            this.txtDeviceCdKey.Size = new Size(330, 40);
            this.txtDeviceCdKey.TabIndex = 0;
            this.txtDeviceCdKey.KeyPress += new KeyPressEventHandler(this.txtDeviceCdKey_KeyPress);
            // 
            // lbErrorInfo
            // 
            this.lbErrorInfo.ForeColor = Color.Red;
            this.lbErrorInfo.Location = new Point(60, 190);
            this.lbErrorInfo.Name = "lbErrorInfo";
            this.lbErrorInfo.Size = new Size(480, 50);
            this.lbErrorInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            this.BtnTrial.Click += new EventHandler(this.BtnTrial_Click);
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            // 
            // frmBindRest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 340);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.labelTx1);
            this.Controls.Add(this.txtDeviceCdKey);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnTrial);
            this.Controls.Add(this.BtnCancle);
            this.Name = "frmBindRest";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
