/*
 * Edits the call-number prefix and range for the current device, along with eleven on/off options,
 * each stored as one NorralinCallNoSetting row keyed by its set type. The constructor builds one
 * tagged check box per option. OnLoad reads the device's rows into settingDic, ticks boxes whose
 * setInformation is "1" and fills the range fields. btnSave_Click validates the range, builds an
 * insert or update plus a trigger statement for every box, saves them in one SaveData call,
 * reloads the shared settings and reopens a fresh copy of the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;

namespace PelroRen.canyin_main
{
    /// <summary>
    /// 叫号及其他设置：叫号的前缀和号段，以及各项开关（norralin_call_no_setting，按 set_type 区分）
    /// </summary>
    public class frmCallNoSetting : Form
    {
        private IContainer components = null;
        private Label labelName;
        private Label label1;
        private TextBox tbPrefix;
        private Label label2;
        private TextBox tbCallNoBegin;
        private Label label3;
        private TextBox tbCallNoEnd;
        private FlowLayoutPanel flpSwitch;
        private MyButton btnSave;
        /// <summary>
        /// Host shell; after a successful save it swaps a fresh copy of this page into its panel.
        /// </summary>
        private frmMain myFrmMain = null;
        /// <summary>
        /// 各设置项的开关，Tag 为设置类型
        /// </summary>
        private List<CheckBox> switchList = new List<CheckBox>();
        /// <summary>
        /// Rows loaded in OnLoad, keyed by setType, with null stored under the empty string; a
        /// later row of the same type replaces an earlier one. Presence here decides update versus
        /// insert when saving.
        /// </summary>
        private Dictionary<string, NorralinCallNoSetting> settingDic = new Dictionary<string, NorralinCallNoSetting>();

        public frmCallNoSetting(frmMain myFrmMain)
        {
            InitializeComponent();
            this.myFrmMain = myFrmMain;
            // Boxes appear in the flow panel in the order of these calls.
            AddSwitch(EnumClass.MainOtherSetType.CALLNO, "启用叫号");
            AddSwitch(EnumClass.MainOtherSetType.NUMBER, "启用牌号");
            AddSwitch(EnumClass.MainOtherSetType.SECOND_SCREEN, "启用副屏");
            AddSwitch(EnumClass.MainOtherSetType.DISPLAY_TEL, "小票显示完整电话");
            AddSwitch(EnumClass.MainOtherSetType.RETURN_BILL_PRINT_KICHEN, "退单打印厨打小票");
            AddSwitch(EnumClass.MainOtherSetType.CALL_TEL, "启用来电显示");
            AddSwitch(EnumClass.MainOtherSetType.ESTIMATE_AMOUNT, "启用菜品估清");
            AddSwitch(EnumClass.MainOtherSetType.KICHEN_PRINT_DISHSET_NAME, "厨打显示套餐名称");
            AddSwitch(EnumClass.MainOtherSetType.KICHEN_TICKET_SEQ, "厨打小票按点菜顺序");
            AddSwitch(EnumClass.MainOtherSetType.FAST_CHECK, "分单结账");
            AddSwitch(EnumClass.MainOtherSetType.ON_LINE_BILL, "启用云订单");
        }

        private void AddSwitch(EnumClass.MainOtherSetType setType, string text)
        {
            CheckBox cb = new CheckBox();
            cb.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            cb.Size = new Size(300, 40);
            cb.Text = text;
            // The tag is the enum's numeric value as text, e.g. a value of 3 gives "3". It must
            // equal the stored setType, because it is the lookup key on load and on save.
            cb.Tag = ((int)setType).ToString();
            cb.Name = "cb" + setType.ToString();
            switchList.Add(cb);
            flpSwitch.Controls.Add(cb);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (NorralinCallNoSetting setting in NorralinCallNoSetting_BLL.Instance().GetCallNoSettingList(BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo))
            {
                settingDic[setting.setType ?? ""] = setting;
            }
            foreach (CheckBox cb in switchList)
            {
                // A type with no stored row, or with any setInformation other than "1", shows
                // unchecked.
                cb.Checked = settingDic.ContainsKey(cb.Tag + "") && settingDic[cb.Tag + ""].setInformation == "1";
            }
            string callNoType = ((int)EnumClass.MainOtherSetType.CALLNO).ToString();
            // Only the call-number row supplies prefix and range; without it the three boxes stay
            // empty.
            if (settingDic.ContainsKey(callNoType))
            {
                tbPrefix.Text = settingDic[callNoType].prefix;
                tbCallNoBegin.Text = settingDic[callNoType].callNoBegin.ToString();
                tbCallNoEnd.Text = settingDic[callNoType].callNoEnd.ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int callNoBegin = 0, callNoEnd = 0;
            // Requires both values to parse and 0 <= begin < end: 1 and 999 pass, while 5 and 5
            // fail. Validation runs before any statement is built, so a bad range saves nothing.
            if (!int.TryParse(tbCallNoBegin.Text.Trim(), out callNoBegin) || !int.TryParse(tbCallNoEnd.Text.Trim(), out callNoEnd) || callNoBegin < 0 || callNoEnd <= callNoBegin)
            {
                BasicClass.Instance().ErrorBox("请输入正确的叫号号段（结束号要大于起始号）!");
                tbCallNoBegin.Focus();
                return;
            }
            List<string> sqlList = new List<string>();
            // One timestamp is shared by every row in this save.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (CheckBox cb in switchList)
            {
                string setType = cb.Tag + "";
                NorralinCallNoSetting setting;
                // A type missing from settingDic gets a new row with a fresh id and the current
                // chain, restaurant, device and creator.
                bool isAdd = !settingDic.TryGetValue(setType, out setting);
                if (isAdd)
                {
                    setting = new NorralinCallNoSetting();
                    setting.cnsId = Lanvetro8Config.GetGuid();
                    setting.setType = setType;
                    setting.chainId = BasicClass.Instance().basicInfo.chainId;
                    setting.restId = BasicClass.Instance().basicInfo.restId;
                    setting.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                    setting.createBy = BasicClass.Instance().basicInfo.userId;
                    setting.createTime = now;
                    setting.deleteFlag = 0;
                    setting.prefix = "";
                }
                setting.setInformation = cb.Checked ? "1" : "0";
                // Prefix and range are written only into the call-number row.
                if (setType == ((int)EnumClass.MainOtherSetType.CALLNO).ToString())
                {
                    setting.prefix = tbPrefix.Text.Trim();
                    setting.callNoBegin = callNoBegin;
                    setting.callNoEnd = callNoEnd;
                }
                setting.updateBy = BasicClass.Instance().basicInfo.userId;
                setting.updateTime = now;
                if (isAdd)
                {
                    // Each box contributes two statements: the row's insert or update, then a
                    // trigger statement for the same cns_id.
                    sqlList.Add(setting.GetInsertSql(setting) + " ; ");
                    sqlList.Add(setting.GetTriggerSql("norralin_call_no_setting", "insert", "cns_id", setting.cnsId));
                }
                else
                {
                    sqlList.Add(setting.GetUpdateSql(setting) + " ; ");
                    sqlList.Add(setting.GetTriggerSql("norralin_call_no_setting", "update", "cns_id", setting.cnsId));
                }
            }
            // All statements are passed to SaveData in one list. On success the page is rebuilt,
            // so settingDic is reloaded and rows inserted just now count as existing on the next
            // save.
            if (NorralinCallNoSetting_BLL.Instance().SaveData(sqlList))
            {
                BasicClass.Instance().LoadCallNoSetting();
                BasicClass.Instance().SuccessBox("保存成功!");
                myFrmMain.displayFormOnPanel(new frmCallNoSetting(myFrmMain));
            }
            else
            {
                BasicClass.Instance().ErrorBox("保存失败!");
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

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.label1 = new Label();
            this.tbPrefix = new TextBox();
            this.label2 = new Label();
            this.tbCallNoBegin = new TextBox();
            this.label3 = new Label();
            this.tbCallNoEnd = new TextBox();
            this.flpSwitch = new FlowLayoutPanel();
            this.btnSave = new MyButton();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelName.Location = new Point(20, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(400, 28);
            this.labelName.Text = "首页>基础信息>叫号设置";
            Label[] labels = { label1, label2, label3 };
            string[] texts = { "叫号前缀：", "起始号：", "结束号：" };
            TextBox[] inputs = { tbPrefix, tbCallNoBegin, tbCallNoEnd };
            string[] names = { "tbPrefix", "tbCallNoBegin", "tbCallNoEnd" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                labels[i].Location = new Point(20 + i * 300, 65);
                labels[i].Name = "label" + (i + 1);
                labels[i].Size = new Size(100, 30);
                labels[i].Text = texts[i];
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                inputs[i].Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point);
                inputs[i].Location = new Point(120 + i * 300, 63);
                inputs[i].MaxLength = 6;
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(150, 30);
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            // 
            // flpSwitch
            // 
            this.flpSwitch.Location = new Point(40, 120);
            this.flpSwitch.Name = "flpSwitch";
            this.flpSwitch.Size = new Size(940, 420);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(255, 136, 42);
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(432, 580);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(160, 50);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmCallNoSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 703);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.flpSwitch);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmCallNoSetting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
