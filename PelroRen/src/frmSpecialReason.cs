/*
 * Shows a modal choice of special operation reasons for the reason type passed to the constructor.
 * On Load, DisplaySpecialReason fetches the reasons through CmSpeOpReason_BLL and lays them out as
 * a grid of buttons inside myPanel. btn_Click keeps at most one button highlighted, tracked in
 * SelBtnSpecialReason. BtnYes_Click copies the highlighted reason into the public fields and
 * returns OK, while Cancel only closes, so callers should read specialName and specialId only
 * after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyModel;
using MyBLL;
using MyCommon;
using System.Drawing;
using MyControl;
using MyResources;

namespace PelroRen
{
    public partial class frmSpecialReason : MyFrmBox
    {
        /// <summary>
        /// Filled by BtnYes_Click from the selected reason; both are empty strings when OK is
        /// pressed with nothing selected.
        /// </summary>
        public string specialName = "";
        public string specialId = "";
        /// <summary>
        /// The one highlighted reason button, or null when nothing is selected; its Tag holds the
        /// CmSpeOpReason that is returned.
        /// </summary>
        MyButton SelBtnSpecialReason = null;
        private int btnGapWidth = 10;   // 按钮水平间隔  
        private int btnGapHeight = 10;  // 按钮垂直间隔 
        private int btnHeight = 64; // 按钮高度 
        private int btnWidth = 130; // 按钮宽度 
        private int columnCount = 4;// 列
        /// <summary>
        /// With four columns, sixteen buttons fill four rows; reasons past the sixteenth are never
        /// shown.
        /// </summary>
        private int eachPageNum = 16;// 每页16个
        private EnumClass.SpecialReasonType specialReasonType;

        /// <summary>
        /// The reason type picks both the title and the query filter; only REFUND_BILL also reveals
        /// the red refund notice label, and unlisted types keep the default title.
        /// </summary>
        public frmSpecialReason(EnumClass.SpecialReasonType specialReasonType)
        {
            InitializeComponent();
            this.specialReasonType = specialReasonType;
            switch (specialReasonType)
            {
                case EnumClass.SpecialReasonType.REFUND_BILL:
                    SetTitle("退单确认");
                    lbInfo1.Visible = true;
                    break;
                case EnumClass.SpecialReasonType.REFUND_DISH:
                    SetTitle("退单品"); break;
                case EnumClass.SpecialReasonType.CANCEL_TAKEOUT_BILL:
                    SetTitle("取消订单原因"); break;
                default: break;
            }
        }

        void DisplaySpecialReason()
        {
            try
            {
                // The enum's integer value, as a string, selects which reasons are returned.
                List<CmSpeOpReason> lstStyle = CmSpeOpReason_BLL.Instance().GetSpeOpReason(((int)specialReasonType).ToString());
                myPanel.SuspendLayout();
                myPanel.Controls.Clear();

                // NewLeft is a 1-based column; NewTop starts at -1 because the first button's row
                // check raises it to row 0.
                int NewLeft = 1;
                int NewTop = -1;

                // j is 1-based and stops at eachPageNum or at the end of the list, whichever comes
                // first.
                for (int j = 1; j <= eachPageNum; j++)
                {
                    if (j > lstStyle.Count)
                    {
                        break;
                    }
                    MyButton btnStyle = new MyButton();
                    btnStyle.Parent = myPanel;
                    // Every fourth button starts a new row, e.g. j=5 gives (5-1)%4==0, so NewTop
                    // becomes 1 and Top = 1*64 + 10*1 = 74 with Left 0; j=7 then gets column 3,
                    // Left = 130*2 + 10*2 = 280.
                    if ((j - 1) % columnCount == 0)
                    {
                        NewTop = NewTop + 1;
                        NewLeft = 1;
                    }
                    btnStyle.FlatAppearance.BorderSize = 1;
                    btnStyle.Top = NewTop * btnHeight + btnGapHeight * (NewTop);
                    btnStyle.Left = btnWidth * (NewLeft - 1) + btnGapWidth * (NewLeft - 1); // 控制水平位置  
                    btnStyle.Size = new Size(btnWidth, btnHeight);
                    btnStyle.Width = btnWidth;
                    btnStyle.Height = btnHeight;
                    btnStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                    btnStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                    btnStyle.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#dfdfdf");
                    btnStyle.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                    btnStyle.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                    btnStyle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    btnStyle.Click += new System.EventHandler(btn_Click);
                    // The reason object rides on the button so BtnYes_Click can read it back
                    // without another lookup.
                    btnStyle.Tag = lstStyle[j - 1];
                    btnStyle.Text = lstStyle[j - 1].name;
                    // Simulates a click on the first button so a reason is preselected when the
                    // list is not empty.
                    if (j == 1)
                    {
                        btn_Click(btnStyle, null);
                    }
                    NewLeft++;
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Single-selection toggle: with no selection the button is highlighted green; clicking the
        /// highlighted one clears it; clicking another restores the old one's grey colours before
        /// highlighting the new one.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            MyButton btn = (MyButton)sender;
            if (SelBtnSpecialReason == null)
            {
                btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                btn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                SelBtnSpecialReason = btn;
            }
            else if (SelBtnSpecialReason == btn)
            {
                // Clearing here makes a following OK return empty name and id.
                SelBtnSpecialReason = null;
                btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                btn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                btn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
            }
            else
            {
                SelBtnSpecialReason.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                SelBtnSpecialReason.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                SelBtnSpecialReason.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                SelBtnSpecialReason.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");

                btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                btn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                SelBtnSpecialReason = btn;
            }
        }


        /// <summary>
        /// Leaves specialName and specialId untouched and sets no OK result.
        /// </summary>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            if (SelBtnSpecialReason == null)
            {
                specialName = "";
                specialId = "";
            }
            else
            {
                CmSpeOpReason reason = (CmSpeOpReason)SelBtnSpecialReason.Tag;
                specialName = reason.name; 
                specialId = reason.reaId;
            }
            // Setting DialogResult closes the dialog when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reasons are loaded here rather than in the constructor, after the form and its panel
        /// exist.
        /// </summary>
        private void frmNote_Load(object sender, EventArgs e)
        {
            DisplaySpecialReason();
        }
    }
}
