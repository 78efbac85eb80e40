/*
 * Lets the user switch a member card between status "3" (挂失) and "2" (解挂) and sends the choice to
 * the member API. The constructor stores the card data and wires all four option images to one
 * click handler. OnLoad sets the first selection from the current status. The click handler then
 * flips image visibility, which is the only selection state that btnSave_Click reads. On a "200"
 * result, save logs the action, stores the new CardStatus and returns DialogResult.OK to the
 * caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using MyCommon;
using MyControl;
using MyModel;
using MyResources;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// Dialog that switches a member card between status "3" (挂失, lost) and "2" (解挂, unblocked).
    /// Each option is a pair of checked and unchecked images at the same spot. Exactly one image of
    /// each pair is visible, and visibility is the only selection state.
    /// </summary>
    public class frmLossRep : MyFrmBox
    {
        public MyButton btnCancel;
        public MyButton btnSave;
        private IContainer components = null;
        /// <summary>
        /// Used only in the system log text written after a successful change.
        /// </summary>
        private string mcMobile = "";
        public string CardNo = string.Empty;
        /// <summary>
        /// Compared as a string against "3" and "2". After a successful save it holds the status
        /// that was sent, so the caller can read the new value.
        /// </summary>
        public string CardStatus = string.Empty;
        public string mcId = string.Empty;
        private MyPicture picInvoice;
        private MyPicture picUnInvoice;
        private Label label22;
        private Label label23;
        private MyPicture picCheck;
        private MyPicture picUnCheck;


        public frmLossRep(string CardNo, string CardStatus, string McId, string mcMobile)
        {
            InitializeComponent();
            this.mcMobile = mcMobile;
            this.CardNo = CardNo;
            this.CardStatus = CardStatus;
            this.mcId = McId;
            // The two images of each pair share one location and size, so setting these images
            // once is enough. Visibility alone decides which image of a pair the user sees.
            picInvoice.BackgroundImage = ImageResources.rdoCheck;
            picUnInvoice.BackgroundImage = ImageResources.unRdoCheck;
            picCheck.BackgroundImage = ImageResources.rdoCheck;
            picUnCheck.BackgroundImage = ImageResources.unRdoCheck;
            // The handler tells the images apart by their Tag strings, which InitializeComponent
            // sets equal to the control names. Changing a Tag silently stops that image from
            // reacting.
            picInvoice.Click += btnCheckCard_Click;
            picUnInvoice.Click += btnCheckCard_Click;
            picCheck.Click += btnCheckCard_Click;
            picUnCheck.Click += btnCheckCard_Click;
            SetTitle("挂失/解挂");
        }

        protected override void OnLoad(EventArgs e)
        {
            // For status "3" the 解挂 side starts checked. For any other status the 挂失 side starts
            // checked.
            if (CardStatus == 3.ToString())
            {
                this.picInvoice.Visible = false;
                picUnCheck.Visible = false;
            }
            else
            {
                this.picUnInvoice.Visible = false;
                picCheck.Visible = false;
            }

            // base.OnLoad raises the Load event, so any Load handler already sees the initial
            // selection.
            base.OnLoad(e);
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the unchecked images change the selection. A click on a checked image falls to
        /// default and changes nothing, so one option is always selected.
        /// </summary>
        private void btnCheckCard_Click(object sender, EventArgs e)
        {
            var pic = sender as MyPicture;
            // The switch matches only the two unchecked tags, "picUnInvoice" and "picUnCheck".
            string t = pic.Tag.ToString().Trim();
            switch (t)
            {
                case "picUnInvoice":
                    // Clicking the unchecked 挂失 image checks 挂失 and unchecks 解挂, keeping one
                    // visible image per pair.
                    this.picInvoice.Visible = true;
                    this.picUnInvoice.Visible = false;
                    this.picCheck.Visible = false;
                    this.picUnCheck.Visible = true;
                    break;
                case "picUnCheck":
                    // Clicking the unchecked 解挂 image does the reverse: 解挂 becomes checked and 挂失
                    // unchecked.
                    this.picInvoice.Visible = false;
                    this.picUnInvoice.Visible = true;
                    this.picCheck.Visible = true;
                    this.picUnCheck.Visible = false;
                    break;
                default:
                    break;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The chosen state equals the card's current status, so nothing is sent. The dialog
            // closes without DialogResult.OK.
            if ((CardStatus == 3.ToString() && picInvoice.Visible) || (CardStatus == 2.ToString() && picCheck.Visible))
            {
                this.Close();
                return;
            }
            // The status sent is "3" when 挂失 is checked and "2" otherwise. Every other status the
            // card had is collapsed into these two.
            string inputParamContext = GetLanvetro8Link.createJsonParams(new ApiMember_LossCard()
            {
                restId = BasicClass.Instance().basicInfo.restId,
                chainId = BasicClass.Instance().basicInfo.chainId,
                deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                userName = BasicClass.Instance().basicInfo.name,
                mcId = mcId,
                cardNo = CardNo.Trim(),
                cardStatus = (picInvoice.Visible) ? 3.ToString() : 2.ToString(),
                userId = BasicClass.Instance().basicInfo.userId,
            });
            string ResultStr = "";
            // The endpoint path is appended directly to the member API base URL, with no separator
            // added.
            string sendUrl = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, Lanvetro8Config.memberChangeCardStatus);
            // A false return leaves the error text in ResultStr. That text is shown to the user as
            // it is.
            if (SendDataToCloud.SendPostDataToCloud(sendUrl, inputParamContext, ref ResultStr, true, 1200))
            {
                // ResultStr is parsed only when the send succeeded. Here it holds the response
                // JSON; on the failure branch it holds the error text.
                ApiMember_ReciveGetTradeNo objGetTradeNo = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(ResultStr);
                // Success is the string "200" in resultCode. Any other code shows resultDesc and
                // keeps the dialog open so the user can retry.
                if (objGetTradeNo.resultCode == "200")
                {
                    if (picInvoice.Visible)
                    {
                        BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("将{0}会员进行挂失", mcMobile));
                    }
                    else
                    {
                        BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("将{0}会员进行解挂", mcMobile));
                    }
                    // The value is recomputed from the same image that chose the sent status, so
                    // it matches what the server accepted.
                    CardStatus = (picInvoice.Visible) ? 3.ToString() : 2.ToString();
                    BasicClass.Instance().SuccessBox("操作成功！");
                    // Setting DialogResult closes the modal dialog and tells the caller that the
                    // card status changed.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Both failure paths log the raw ResultStr before the error box, and neither
                    // closes the dialog.
                    Log.BugInfo("挂失/解挂错误!/r/n", ResultStr);
                    BasicClass.Instance().ErrorBox(objGetTradeNo.resultDesc);
                }
            }
            else
            {
                Log.BugInfo("挂失/解挂错误!/r/n", ResultStr);
                BasicClass.Instance().ErrorBox(ResultStr.Trim());
            }
        }

        /// <summary>
        /// 清除使用过的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base class releases resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        #region 设计区域

        /// <summary>
        /// Each option pair sits at one point, (102,154) for 挂失 and (226,154) for 解挂. btnCancel
        /// carries DialogResult.Cancel, so it closes the modal dialog without a handler, while
        /// btnSave is wired to btnSave_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new MyButton();
            this.btnSave = new MyButton();
            this.picInvoice = new MyControl.MyPicture();
            this.picUnInvoice = new MyControl.MyPicture();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.picCheck = new MyControl.MyPicture();
            this.picUnCheck = new MyControl.MyPicture();
            ((System.ComponentModel.ISupportInitialize)(this.picInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(213, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 56);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(102, 249);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 56);
            this.btnSave.TabIndex = 49;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // picInvoice
            // 
            this.picInvoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picInvoice.Location = new System.Drawing.Point(102, 154);
            this.picInvoice.Name = "picInvoice";
            this.picInvoice.Size = new System.Drawing.Size(38, 38);
            this.picInvoice.TabIndex = 81;
            this.picInvoice.TabStop = false;
            this.picInvoice.Tag = "picInvoice";
            // 
            // picUnInvoice
            // 
            this.picUnInvoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUnInvoice.Location = new System.Drawing.Point(102, 154);
            this.picUnInvoice.Name = "picUnInvoice";
            this.picUnInvoice.Size = new System.Drawing.Size(38, 38);
            this.picUnInvoice.TabIndex = 80;
            this.picUnInvoice.TabStop = false;
            this.picUnInvoice.Tag = "picUnInvoice";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label22.Location = new System.Drawing.Point(146, 162);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(52, 27);
            this.label22.TabIndex = 79;
            this.label22.Text = "挂失";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label23.Location = new System.Drawing.Point(270, 161);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 27);
            this.label23.TabIndex = 76;
            this.label23.Text = "解挂";
            // 
            // picCheck
            // 
            this.picCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCheck.Location = new System.Drawing.Point(226, 154);
            this.picCheck.Name = "picCheck";
            this.picCheck.Size = new System.Drawing.Size(38, 38);
            this.picCheck.TabIndex = 78;
            this.picCheck.TabStop = false;
            this.picCheck.Tag = "picCheck";
            // 
            // picUnCheck
            // 
            this.picUnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUnCheck.Location = new System.Drawing.Point(226, 154);
            this.picUnCheck.Name = "picUnCheck";
            this.picUnCheck.Size = new System.Drawing.Size(38, 38);
            this.picUnCheck.TabIndex = 77;
            this.picUnCheck.TabStop = false;
            this.picUnCheck.Tag = "picUnCheck";
            // 
            // frmLossRep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 350);
            this.Controls.Add(this.picInvoice);
            this.Controls.Add(this.picUnInvoice);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.picCheck);
            this.Controls.Add(this.picUnCheck);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "frmLossRep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "挂失/解";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.picUnCheck, 0);
            this.Controls.SetChildIndex(this.picCheck, 0);
            this.Controls.SetChildIndex(this.label23, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.picUnInvoice, 0);
            this.Controls.SetChildIndex(this.picInvoice, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
