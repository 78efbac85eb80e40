/*
 * Shows a picker for a whole-order discount rate. On load it lays the cached discount list out as
 * a grid of buttons inside a panel and highlights the one whose key matches discounId. Clicks
 * toggle a single highlighted button, held in SelBtnDiscount. Confirming copies the selected
 * entry's name, rate and composite key into the public fields and sets DialogResult to OK; entries
 * flagged as needing authorization must first pass a permission check. Confirming with nothing
 * selected resets the fields to no discount with a rate of 100, and Cancel closes without touching
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyControl;
using MyCommon;
using MyModel;
using MyBLL;

namespace PelroRen
{
    public class frmDiscount : MyFrmBox
    {
        public MyButton BtnCancle;
        public MyButton BtnYes;
        /// <summary>
        /// Output field, set from the confirmed entry in BtnYes_Click and emptied when no discount
        /// is chosen.
        /// </summary>
        public string discountName = "";
        /// <summary>
        /// Composite key made of ccdId, the separator character and mainDiscount. It is read on
        /// load to pre-highlight the matching button and rewritten on confirm, so both places must
        /// build it the same way.
        /// </summary>
        public string discounId = "";
        /// <summary>
        /// Rate of the confirmed discount; the form uses 100 when no discount is chosen.
        /// </summary>
        public int mainDiscount = 100;
        /// <summary>
        /// The one button currently highlighted, or null when none is; its Tag holds the
        /// CmCashDiscount entry that BtnYes_Click reads back.
        /// </summary>
        private MyControl.MyButton SelBtnDiscount = null;
        private MyPanel myPanel;
        /// <summary>
        /// Sizes and gaps fill the 550 by 286 panel exactly: four columns take 4*130+3*10=550 and
        /// four rows take 4*64+3*10=286.
        /// </summary>
        private int btnGapWidth = 10;
        private int btnGapHeight = 10;
        private int btnHeight = 64; 
        private int btnWidth = 130; 
        private int columnCount = 4;  //每行显示4个按钮
        /// <summary>
        /// Only the first 16 entries of the list get buttons; later entries are not shown.
        /// </summary>
        private int eachPageNum = 16; //每页显示的数量
        private System.ComponentModel.IContainer components = null;

        public frmDiscount()
        {
            InitializeComponent();
            this.SetTitle("选择整单折扣率");
        }

        //遍历所有折扣
        private void DisplayDiscount()
        {
            try
            {
                // The panel is cleared before buttons are rebuilt from the shared list, so calling
                // this again does not stack duplicate buttons.
                List<CmCashDiscount> cmCashDiscountList = BasicClass.Instance().cmCashDiscountList;

                myPanel.SuspendLayout();
                myPanel.Controls.Clear();  //删除Panel中所有按钮;
                // i is the 1-based column within the current row and j the 0-based row; j starts
                // at -1 because the first item always starts a row and raises it to 0.
                int i = 1;
                int j = -1;

                for (int col = 1; col <= eachPageNum; col++)
                {
                    if (col > cmCashDiscountList.Count)
                        break;
                    MyControl.MyButton cmCashDiscountBtn = new MyButton();
                    cmCashDiscountBtn.Parent = myPanel;

                    // Items 1, 5, 9 and 13 start new rows. For item 6, j is 1 and i is 2, so Top
                    // is 1*64+10*1=74 and Left is 1*130+10*1=140.
                    if ((col - 1) % columnCount == 0)
                    {
                        j++;         //如果列数能被显示列数整除，即多余一行时，行数增加1
                        i = 1;   //如果多于一行时，重新从第一列开始显示
                    }
                    cmCashDiscountBtn.FlatAppearance.BorderSize = 1;
                    cmCashDiscountBtn.Top = j * btnHeight + btnGapHeight * j;                                           //按钮顶端位置
                    cmCashDiscountBtn.Left = btnWidth * (i - 1) + btnGapWidth * (i - 1);                                      //按钮左端位置
                    cmCashDiscountBtn.Size = new Size(btnWidth, btnHeight); //按钮大小
                    cmCashDiscountBtn.Width = btnWidth;
                    cmCashDiscountBtn.Height = btnHeight;
                    cmCashDiscountBtn.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    cmCashDiscountBtn.Click += new System.EventHandler(btn_Click);
                    // The Tag carries the entry itself so the confirm handler can read it from
                    // whichever button is selected.
                    cmCashDiscountBtn.Tag = cmCashDiscountList[col - 1];
                    cmCashDiscountBtn.Text = cmCashDiscountList[col - 1].discountName;
                    // An entry whose key equals discounId is drawn green and becomes
                    // SelBtnDiscount, so a key set before the form loads shows as already
                    // selected; all others get the grey style.
                    if (this.discounId != cmCashDiscountList[col - 1].ccdId + '\x3' + cmCashDiscountList[col - 1].mainDiscount)
                    {
                        cmCashDiscountBtn.BackColor = ColorTranslator.FromHtml("#fafafa");
                        cmCashDiscountBtn.ForeColor = ColorTranslator.FromHtml("#555555");
                        cmCashDiscountBtn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                        cmCashDiscountBtn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#fafafa");
                        cmCashDiscountBtn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#fafafa");
                    }
                    else
                    {
                        cmCashDiscountBtn.BackColor = ColorTranslator.FromHtml("#2ecc5e");
                        cmCashDiscountBtn.ForeColor = ColorTranslator.FromHtml("#ffffff");
                        cmCashDiscountBtn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                        cmCashDiscountBtn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#2ecc5e");
                        cmCashDiscountBtn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#2ecc5e");
                        SelBtnDiscount = cmCashDiscountBtn;
                    }
                    i++;
                }
            }
            catch
            {

            }
        }

        //选择折扣
        private void btn_Click(object sender, EventArgs e)
        {
            // Keeps at most one button highlighted. Clicking with none selected highlights the
            // clicked button, and clicking the highlighted one clears the selection, so confirming
            // then means no discount. Clicking any other button moves the highlight to it.
            MyControl.MyButton btn = (MyControl.MyButton)sender;
            if (SelBtnDiscount == null)
            {
                btn.BackColor = ColorTranslator.FromHtml("#2ecc5e");
                btn.ForeColor = ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                btn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#2ecc5e");
                btn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#2ecc5e");
                this.SelBtnDiscount = btn;
            }
            else if (SelBtnDiscount == btn)
            {
                SelBtnDiscount = null;
                btn.BackColor = ColorTranslator.FromHtml("#fafafa");
                btn.ForeColor = ColorTranslator.FromHtml("#555555");
                btn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                btn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#fafafa");
                btn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#fafafa");
            }
            else if (!SelBtnDiscount.Equals(btn))
            {
                SelBtnDiscount.BackColor = ColorTranslator.FromHtml("#fafafa");
                SelBtnDiscount.ForeColor = ColorTranslator.FromHtml("#555555");
                SelBtnDiscount.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                SelBtnDiscount.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#fafafa");
                SelBtnDiscount.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#fafafa");

                btn.BackColor = ColorTranslator.FromHtml("#2ecc5e");
                btn.ForeColor = ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                btn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#2ecc5e");
                btn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#2ecc5e");
                SelBtnDiscount = btn;
            }
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            // With nothing highlighted, the result is reset to no discount.
            if (SelBtnDiscount == null)
            {
                discountName = "";
                discounId = "";
                mainDiscount = 100;
            }
            else
            {
                CmCashDiscount info = (CmCashDiscount)SelBtnDiscount.Tag;
                // If the permission check fails, the method returns without setting DialogResult,
                // so the form stays open and keeps the selection.
                if (info.isNeedAuth)
                {
                    if (!BasicClass.Instance().IsPermissionSucess("Permission_ID_7", null))
                    {
                        return;
                    }
                }
                mainDiscount = info.mainDiscount;
                discountName = info.discountName;
                // Built the same way as the key compared in DisplayDiscount, so reopening the form
                // with this value highlights the same entry.
                discounId = info.ccdId + '\x3' + info.mainDiscount;
            }
            // Setting DialogResult closes the form when it was shown modally, with the public
            // fields already filled.
            this.DialogResult = DialogResult.OK;
        }

        private void frmNote_Load(object sender, EventArgs e)
        {
            // Buttons are built on Load rather than in the constructor, so discounId can still be
            // set after construction.
            DisplayDiscount();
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
        /// Places the 550 by 286 panel that receives the discount buttons and the two action
        /// buttons. It also wires their Click handlers and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel = new MyControl.MyPanel();
            this.BtnCancle = new MyControl.MyButton();
            this.BtnYes = new MyControl.MyButton();
            this.SuspendLayout();
            // 
            // myPanel
            // 
            this.myPanel.BackColor = System.Drawing.Color.White;
            this.myPanel.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.myPanel.BorderSize = 1;
            this.myPanel.BorderVisbile = false;
            this.myPanel.Location = new System.Drawing.Point(50, 96);
            this.myPanel.Name = "myPanel";
            this.myPanel.Size = new System.Drawing.Size(550, 286);
            this.myPanel.TabIndex = 3;
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = System.Drawing.Color.White;
            this.BtnCancle.Location = new System.Drawing.Point(340, 412);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(100, 56);
            this.BtnCancle.TabIndex = 2;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // BtnYes
            // 
            this.BtnYes.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnYes.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = System.Drawing.Color.White;
            this.BtnYes.Location = new System.Drawing.Point(210, 412);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(100, 56);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Text = "确定";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            // 
            // frmDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(650, 508);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.myPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmDiscount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmNote_Load);
            this.Controls.SetChildIndex(this.myPanel, 0);
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.Controls.SetChildIndex(this.BtnYes, 0);
            this.ResumeLayout(false);
        }
    }
}
