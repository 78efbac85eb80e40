using MyCommon;
using MyControl;
using MyResources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen
{
    partial class frmDish
    {

        private void InitializeComponent()
        {

            this.btnMore = new MyControl.MyButton();
            this.pnlBottom1 = new MyControl.MyPanel();
            this.lbCurrentTotalCost = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbTotalNum = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnBillRigthPage = new MyControl.ImageButton();
            this.btnBillLeftPage = new MyControl.ImageButton();
            this.btnBillRemark = new MyControl.MyButton();
            this.pnlBottom = new MyControl.MyPanel();
            this.lbCallNum = new System.Windows.Forms.Label();
            this.lbDishCout = new System.Windows.Forms.Label();
            this.btn3 = new MyControl.MyButton();
            this.btn2 = new MyControl.MyButton();
            this.btn1 = new MyControl.MyButton();
            this.btnDot = new MyControl.MyButton();
            this.btn6 = new MyControl.MyButton();
            this.btn5 = new MyControl.MyButton();
            this.btn4 = new MyControl.MyButton();
            this.btn0 = new MyControl.MyButton();
            this.btn9 = new MyControl.MyButton();
            this.btn8 = new MyControl.MyButton();
            this.btnOK = new MyControl.MyButton();
            this.btnReturnDish = new MyControl.MyButton();
            this.btnEstimate = new MyControl.MyButton();
            this.btnCallNum = new MyControl.MyButton();
            this.btnClear = new MyControl.MyButton();
            this.btn7 = new MyControl.MyButton();
            this.btnOrder = new MyControl.MyButton();
            this.btnClearData = new MyControl.MyButton();
            this.btnCheckOut = new MyControl.ImageButton();
            this.lbTemp1 = new System.Windows.Forms.Label();
            this.picNewOnLineBill = new MyControl.MyPicture();
            this.btnCloudBill = new MyControl.MyButton();
            this.picDisplayCallTel = new MyControl.MyPicture();
            this.lbGuaDanCount = new System.Windows.Forms.Label();
            this.btnGuaDan = new MyControl.MyButton();
            this.btnJieGua = new MyControl.MyButton();
            this.btnSelBill = new MyControl.MyButton();
            this.btnMember = new MyControl.MyButton();
            this.btnDelivery = new MyControl.MyButton();
            this.btnPack = new MyControl.MyButton();
            this.btnEat = new MyControl.MyButton();
            this.btnMin = new MyControl.MyButton();
            this.picMin = new MyControl.MyPicture();
            this.btnMain = new MyControl.MyButton();
            this.btnOpenDraw = new MyControl.MyButton();
            this.btnLockScreen = new MyControl.MyButton();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCallTel = new MyControl.MyPanel();
            this.pnlCenter = new System.Windows.Forms.TableLayoutPanel();
            this.btnIndividualDishRemark = new MyControl.MyButton();
            this.btnDishRemark7 = new MyControl.RemarkButton();
            this.btnDishRemark6 = new MyControl.RemarkButton();
            this.btnDishRemark5 = new MyControl.RemarkButton();
            this.btnDelDish = new MyControl.MyButton();
            this.btnDishRemark4 = new MyControl.RemarkButton();
            this.btnCancelRemark = new MyControl.MyButton();
            this.btnDishRemark3 = new MyControl.RemarkButton();
            this.btnDishRemark1 = new MyControl.RemarkButton();
            this.btnDishRemark2 = new MyControl.RemarkButton();
            this.btnSetDish = new MyControl.MyButton();
            this.btnVoucherDish = new MyControl.MyButton();
            this.btnGroupPage = new MyControl.ImageButton();
            this.pnlBill = new MyControl.MyPanel();
            this.myPanel2 = new MyControl.MyPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTitle = new MyControl.MyPanel();
            this.pbStatus5 = new MyControl.MyPicture();
            this.pbProductionLine = new System.Windows.Forms.Panel();
            this.lbProductionLine = new System.Windows.Forms.Label();
            this.pbNet = new MyControl.MyPicture();
            this.pbUser = new MyControl.MyPicture();
            this.pbStatus4 = new MyControl.MyPicture();
            this.pbStatus3 = new MyControl.MyPicture();
            this.pbStatus2 = new MyControl.MyPicture();
            this.pbStatus1 = new MyControl.MyPicture();
            this.lbCurrentTime = new System.Windows.Forms.Label();
            this.lbUserName = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Label();
            this.myPanel3 = new MyControl.MyPanel();
            this.pnlMember = new System.Windows.Forms.Panel();
            this.lbMemberName = new System.Windows.Forms.Label();
            this.btnClearMember = new MyControl.RoundButton();
            this.label10 = new System.Windows.Forms.Label();
            this.lbMemberMobile = new System.Windows.Forms.Label();
            this.lbMemberBalance = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelMember = new MyControl.RoundButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlFindDish = new MyControl.MyPanel();
            this.picDelFindDish = new MyControl.MyPicture();
            this.tbCode = new MyControl.WaterTextBox();
            this.lbDelFindDish = new System.Windows.Forms.Label();
            this.pnlGroup = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCBottom = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDishList = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBottom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBillRigthPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBillLeftPage)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewOnLineBill)).BeginInit();
            this.btnCloudBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDisplayCallTel)).BeginInit();
            this.btnJieGua.SuspendLayout();
            this.btnDelivery.SuspendLayout();
            this.btnMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            this.tlpRight.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupPage)).BeginInit();
            this.pnlBill.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus5)).BeginInit();
            this.pbProductionLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus1)).BeginInit();
            this.myPanel3.SuspendLayout();
            this.pnlMember.SuspendLayout();
            this.pnlFindDish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDelFindDish)).BeginInit();
            this.pnlCBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMore.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMore.FlatAppearance.BorderSize = 0;
            this.btnMore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMore.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMore.ForeColor = System.Drawing.Color.White;
            this.btnMore.Location = new System.Drawing.Point(421, 0);
            this.btnMore.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(98, 40);
            this.btnMore.TabIndex = 20;
            this.btnMore.Text = "  更多>>";
            this.btnMore.UseVisualStyleBackColor = false;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // pnlBottom1
            // 
            this.pnlBottom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBottom1.BackColor = System.Drawing.Color.White;
            this.pnlBottom1.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlBottom1.BorderSize = 1;
            this.pnlBottom1.BorderVisbile = false;
            this.pnlBottom1.Controls.Add(this.lbCurrentTotalCost);
            this.pnlBottom1.Controls.Add(this.label4);
            this.pnlBottom1.Controls.Add(this.lbTotalNum);
            this.pnlBottom1.Controls.Add(this.label7);
            this.pnlBottom1.Controls.Add(this.btnBillRigthPage);
            this.pnlBottom1.Controls.Add(this.btnBillLeftPage);
            this.pnlBottom1.Controls.Add(this.btnBillRemark);
            this.pnlBottom1.Location = new System.Drawing.Point(0, 400);
            this.pnlBottom1.Name = "pnlBottom1";
            this.pnlBottom1.Size = new System.Drawing.Size(310, 100);
            this.pnlBottom1.TabIndex = 12;
            // 
            // lbCurrentTotalCost
            // 
            this.lbCurrentTotalCost.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbCurrentTotalCost.ForeColor = System.Drawing.Color.FromArgb(253, 0, 0);
            this.lbCurrentTotalCost.Location = new System.Drawing.Point(55, 67);
            this.lbCurrentTotalCost.Name = "lbCurrentTotalCost";
            this.lbCurrentTotalCost.Size = new System.Drawing.Size(126, 29);
            this.lbCurrentTotalCost.TabIndex = 29;
            this.lbCurrentTotalCost.Tag = "0";
            this.lbCurrentTotalCost.Text = "0";
            this.lbCurrentTotalCost.TextChanged += new System.EventHandler(this.lbCurrentTotalCost_TextChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(4, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 23);
            this.label4.TabIndex = 28;
            this.label4.Text = "合计：";
            // 
            // lbTotalNum
            // 
            this.lbTotalNum.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbTotalNum.ForeColor = System.Drawing.Color.FromArgb(253, 0, 0);
            this.lbTotalNum.Location = new System.Drawing.Point(242, 67);
            this.lbTotalNum.Name = "lbTotalNum";
            this.lbTotalNum.Size = new System.Drawing.Size(61, 29);
            this.lbTotalNum.TabIndex = 31;
            this.lbTotalNum.Tag = "0";
            this.lbTotalNum.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(180, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 24);
            this.label7.TabIndex = 30;
            this.label7.Text = "总数量:";
            // 
            // btnBillRigthPage
            // 
            this.btnBillRigthPage.BorderColor = System.Drawing.Color.Empty;
            this.btnBillRigthPage.ClickImage = null;
            this.btnBillRigthPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBillRigthPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBillRigthPage.Font = new System.Drawing.Font("宋体", 12F);
            this.btnBillRigthPage.Location = new System.Drawing.Point(247, 5);
            this.btnBillRigthPage.MouseDownImage = null;
            this.btnBillRigthPage.MouseUpImage = null;
            this.btnBillRigthPage.MouseUpImageName = null;
            this.btnBillRigthPage.Name = "btnBillRigthPage";
            this.btnBillRigthPage.Size = new System.Drawing.Size(55, 55);
            this.btnBillRigthPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBillRigthPage.TabIndex = 27;
            this.btnBillRigthPage.TabStop = false;
            this.btnBillRigthPage.Text = ">>";
            this.btnBillRigthPage.TextAlignment = 1;
            // 
            // btnBillLeftPage
            // 
            this.btnBillLeftPage.BorderColor = System.Drawing.Color.Empty;
            this.btnBillLeftPage.ClickImage = null;
            this.btnBillLeftPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBillLeftPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBillLeftPage.Font = new System.Drawing.Font("宋体", 12F);
            this.btnBillLeftPage.Location = new System.Drawing.Point(191, 5);
            this.btnBillLeftPage.MouseDownImage = null;
            this.btnBillLeftPage.MouseUpImage = null;
            this.btnBillLeftPage.MouseUpImageName = null;
            this.btnBillLeftPage.Name = "btnBillLeftPage";
            this.btnBillLeftPage.Size = new System.Drawing.Size(55, 55);
            this.btnBillLeftPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBillLeftPage.TabIndex = 26;
            this.btnBillLeftPage.TabStop = false;
            this.btnBillLeftPage.Text = "<<";
            this.btnBillLeftPage.TextAlignment = 1;
            // 
            // btnBillRemark
            // 
            this.btnBillRemark.BackColor = System.Drawing.Color.White;
            this.btnBillRemark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBillRemark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnBillRemark.FlatAppearance.BorderSize = 0;
            this.btnBillRemark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBillRemark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBillRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBillRemark.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBillRemark.ForeColor = System.Drawing.Color.FromArgb(253, 0, 0);
            this.btnBillRemark.Location = new System.Drawing.Point(6, 5);
            this.btnBillRemark.Name = "btnBillRemark";
            this.btnBillRemark.Size = new System.Drawing.Size(178, 53);
            this.btnBillRemark.TabIndex = 25;
            this.btnBillRemark.UseVisualStyleBackColor = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.pnlBottom.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlBottom.BorderSize = 1;
            this.pnlBottom.BorderVisbile = false;
            this.pnlBottom.Controls.Add(this.lbCallNum);
            this.pnlBottom.Controls.Add(this.lbDishCout);
            this.pnlBottom.Controls.Add(this.btn3);
            this.pnlBottom.Controls.Add(this.btn2);
            this.pnlBottom.Controls.Add(this.btn1);
            this.pnlBottom.Controls.Add(this.btnDot);
            this.pnlBottom.Controls.Add(this.btn6);
            this.pnlBottom.Controls.Add(this.btn5);
            this.pnlBottom.Controls.Add(this.btn4);
            this.pnlBottom.Controls.Add(this.btn0);
            this.pnlBottom.Controls.Add(this.btn9);
            this.pnlBottom.Controls.Add(this.btn8);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnReturnDish);
            this.pnlBottom.Controls.Add(this.btnEstimate);
            this.pnlBottom.Controls.Add(this.btnCallNum);
            this.pnlBottom.Controls.Add(this.btnClear);
            this.pnlBottom.Controls.Add(this.btn7);
            this.pnlBottom.Controls.Add(this.btnOrder);
            this.pnlBottom.Controls.Add(this.btnClearData);
            this.pnlBottom.Location = new System.Drawing.Point(0, 508);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(310, 260);
            this.pnlBottom.TabIndex = 12;
            // 
            // lbCallNum
            // 
            this.lbCallNum.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbCallNum.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbCallNum.ForeColor = System.Drawing.Color.FromArgb(249, 124, 4);
            this.lbCallNum.Location = new System.Drawing.Point(6, 2);
            this.lbCallNum.Name = "lbCallNum";
            this.lbCallNum.Size = new System.Drawing.Size(63, 19);
            this.lbCallNum.TabIndex = 36;
            this.lbCallNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDishCout
            // 
            this.lbDishCout.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.lbDishCout.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDishCout.Location = new System.Drawing.Point(75, 2);
            this.lbDishCout.Name = "lbDishCout";
            this.lbDishCout.Size = new System.Drawing.Size(138, 62);
            this.lbDishCout.TabIndex = 35;
            this.lbDishCout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn3
            // 
            this.btn3.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn3.FlatAppearance.BorderSize = 0;
            this.btn3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn3.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn3.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn3.Location = new System.Drawing.Point(193, 196);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(58, 64);
            this.btn3.TabIndex = 34;
            this.btn3.Tag = "3";
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = false;
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn2.FlatAppearance.BorderSize = 0;
            this.btn2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn2.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn2.Location = new System.Drawing.Point(134, 196);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(58, 64);
            this.btn2.TabIndex = 33;
            this.btn2.Tag = "2";
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = false;
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn1.FlatAppearance.BorderSize = 0;
            this.btn1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn1.Location = new System.Drawing.Point(75, 196);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(58, 64);
            this.btn1.TabIndex = 32;
            this.btn1.Tag = "1";
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = false;
            // 
            // btnDot
            // 
            this.btnDot.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnDot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnDot.FlatAppearance.BorderSize = 0;
            this.btnDot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnDot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDot.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDot.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btnDot.Location = new System.Drawing.Point(252, 131);
            this.btnDot.Name = "btnDot";
            this.btnDot.Size = new System.Drawing.Size(58, 64);
            this.btnDot.TabIndex = 31;
            this.btnDot.Tag = ".";
            this.btnDot.Text = ".";
            this.btnDot.UseVisualStyleBackColor = false;
            // 
            // btn6
            // 
            this.btn6.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn6.FlatAppearance.BorderSize = 0;
            this.btn6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn6.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn6.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn6.Location = new System.Drawing.Point(193, 131);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(58, 64);
            this.btn6.TabIndex = 30;
            this.btn6.Tag = "6";
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = false;
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn5.FlatAppearance.BorderSize = 0;
            this.btn5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn5.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn5.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn5.Location = new System.Drawing.Point(134, 131);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(58, 64);
            this.btn5.TabIndex = 29;
            this.btn5.Tag = "5";
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = false;
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn4.FlatAppearance.BorderSize = 0;
            this.btn4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn4.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn4.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn4.Location = new System.Drawing.Point(75, 131);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(58, 64);
            this.btn4.TabIndex = 28;
            this.btn4.Tag = "4";
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = false;
            // 
            // btn0
            // 
            this.btn0.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn0.FlatAppearance.BorderSize = 0;
            this.btn0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn0.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn0.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn0.Location = new System.Drawing.Point(252, 66);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(58, 64);
            this.btn0.TabIndex = 27;
            this.btn0.Tag = "0";
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = false;
            // 
            // btn9
            // 
            this.btn9.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn9.FlatAppearance.BorderSize = 0;
            this.btn9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn9.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn9.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn9.Location = new System.Drawing.Point(193, 66);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(58, 64);
            this.btn9.TabIndex = 26;
            this.btn9.Tag = "9";
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = false;
            // 
            // btn8
            // 
            this.btn8.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn8.FlatAppearance.BorderSize = 0;
            this.btn8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn8.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn8.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn8.Location = new System.Drawing.Point(134, 66);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(58, 64);
            this.btn8.TabIndex = 25;
            this.btn8.Tag = "8";
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(215, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 62);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReturnDish
            // 
            this.btnReturnDish.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnReturnDish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnDish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnReturnDish.FlatAppearance.BorderSize = 0;
            this.btnReturnDish.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnReturnDish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnReturnDish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturnDish.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturnDish.ForeColor = System.Drawing.Color.White;
            this.btnReturnDish.Location = new System.Drawing.Point(0, 194);
            this.btnReturnDish.Name = "btnReturnDish";
            this.btnReturnDish.Size = new System.Drawing.Size(73, 65);
            this.btnReturnDish.TabIndex = 22;
            this.btnReturnDish.Tag = "1";
            this.btnReturnDish.Text = "退品";
            this.btnReturnDish.UseVisualStyleBackColor = false;
            this.btnReturnDish.Click += new System.EventHandler(this.btnReturnDish_Click);
            // 
            // btnEstimate
            // 
            this.btnEstimate.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnEstimate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEstimate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnEstimate.FlatAppearance.BorderSize = 0;
            this.btnEstimate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnEstimate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnEstimate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEstimate.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEstimate.ForeColor = System.Drawing.Color.White;
            this.btnEstimate.Location = new System.Drawing.Point(0, 130);
            this.btnEstimate.Name = "btnEstimate";
            this.btnEstimate.Size = new System.Drawing.Size(73, 63);
            this.btnEstimate.TabIndex = 21;
            this.btnEstimate.Tag = "0";
            this.btnEstimate.Text = "沽清";
            this.btnEstimate.UseVisualStyleBackColor = false;
            this.btnEstimate.Click += new System.EventHandler(this.btnEstimate_Click);
            // 
            // btnCallNum
            // 
            this.btnCallNum.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCallNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallNum.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCallNum.FlatAppearance.BorderSize = 0;
            this.btnCallNum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCallNum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCallNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCallNum.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCallNum.ForeColor = System.Drawing.Color.White;
            this.btnCallNum.Location = new System.Drawing.Point(0, 2);
            this.btnCallNum.Name = "btnCallNum";
            this.btnCallNum.Size = new System.Drawing.Size(73, 63);
            this.btnCallNum.TabIndex = 18;
            this.btnCallNum.Text = "牌号";
            this.btnCallNum.UseVisualStyleBackColor = false;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClear.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btnClear.Location = new System.Drawing.Point(252, 196);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(58, 64);
            this.btnClear.TabIndex = 16;
            this.btnClear.Text = "清除";
            this.btnClear.UseVisualStyleBackColor = false;
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn7.FlatAppearance.BorderSize = 0;
            this.btn7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn7.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn7.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn7.Location = new System.Drawing.Point(75, 66);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(58, 64);
            this.btn7.TabIndex = 15;
            this.btn7.Tag = "7";
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = false;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOrder.FlatAppearance.BorderSize = 0;
            this.btnOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrder.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOrder.ForeColor = System.Drawing.Color.White;
            this.btnOrder.Location = new System.Drawing.Point(0, 130);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(73, 63);
            this.btnOrder.TabIndex = 37;
            this.btnOrder.Text = "下单";
            this.btnOrder.UseVisualStyleBackColor = false;
            // 
            // btnClearData
            // 
            this.btnClearData.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnClearData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnClearData.FlatAppearance.BorderSize = 0;
            this.btnClearData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnClearData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnClearData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearData.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearData.ForeColor = System.Drawing.Color.White;
            this.btnClearData.Location = new System.Drawing.Point(0, 66);
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new System.Drawing.Size(73, 63);
            this.btnClearData.TabIndex = 20;
            this.btnClearData.Text = "清空";
            this.btnClearData.UseVisualStyleBackColor = false;
            this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
            // 
            // btnCheckOut
            // 
            this.btnCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckOut.BorderColor = System.Drawing.Color.Empty;
            this.btnCheckOut.ClickImage = null;
            this.btnCheckOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckOut.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCheckOut.Location = new System.Drawing.Point(924, 629);
            this.btnCheckOut.MouseDownImage = null;
            this.btnCheckOut.MouseUpImage = null;
            this.btnCheckOut.MouseUpImageName = null;
            this.btnCheckOut.Name = "btnCheckOut";
            this.btnCheckOut.Size = new System.Drawing.Size(100, 139);
            this.btnCheckOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCheckOut.TabIndex = 22;
            this.btnCheckOut.TabStop = false;
            this.btnCheckOut.Text = "结账";
            this.btnCheckOut.TextAlignment = 1;
            this.btnCheckOut.Click += new System.EventHandler(this.btnCheckOut_Click);
            // 
            // lbTemp1
            // 
            this.lbTemp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTemp1.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbTemp1.Location = new System.Drawing.Point(924, 629);
            this.lbTemp1.Name = "lbTemp1";
            this.lbTemp1.Size = new System.Drawing.Size(100, 139);
            this.lbTemp1.TabIndex = 23;
            // 
            // picNewOnLineBill
            // 
            this.picNewOnLineBill.Location = new System.Drawing.Point(65, 5);
            this.picNewOnLineBill.Name = "picNewOnLineBill";
            this.picNewOnLineBill.Size = new System.Drawing.Size(30, 12);
            this.picNewOnLineBill.TabIndex = 27;
            this.picNewOnLineBill.TabStop = false;
            this.picNewOnLineBill.Click += new System.EventHandler(this.btnCloudBill_Click);
            // 
            // btnCloudBill
            // 
            this.btnCloudBill.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCloudBill.Controls.Add(this.picNewOnLineBill);
            this.btnCloudBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloudBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCloudBill.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCloudBill.FlatAppearance.BorderSize = 0;
            this.btnCloudBill.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCloudBill.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCloudBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloudBill.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCloudBill.ForeColor = System.Drawing.Color.White;
            this.btnCloudBill.Location = new System.Drawing.Point(0, 198);
            this.btnCloudBill.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnCloudBill.Name = "btnCloudBill";
            this.btnCloudBill.Size = new System.Drawing.Size(100, 64);
            this.btnCloudBill.TabIndex = 26;
            this.btnCloudBill.Tag = "7";
            this.btnCloudBill.Text = "云订单";
            this.btnCloudBill.UseVisualStyleBackColor = false;
            this.btnCloudBill.Click += new System.EventHandler(this.btnCloudBill_Click);
            // 
            // picDisplayCallTel
            // 
            this.picDisplayCallTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picDisplayCallTel.Location = new System.Drawing.Point(23, 45);
            this.picDisplayCallTel.Name = "picDisplayCallTel";
            this.picDisplayCallTel.Size = new System.Drawing.Size(76, 15);
            this.picDisplayCallTel.TabIndex = 25;
            this.picDisplayCallTel.TabStop = false;
            this.picDisplayCallTel.Click += new System.EventHandler(this.picDisplayCallTel_Click);
            // 
            // lbGuaDanCount
            // 
            this.lbGuaDanCount.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbGuaDanCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbGuaDanCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbGuaDanCount.ForeColor = System.Drawing.Color.FromArgb(178, 79, 1);
            this.lbGuaDanCount.Location = new System.Drawing.Point(32, 0);
            this.lbGuaDanCount.Name = "lbGuaDanCount";
            this.lbGuaDanCount.Size = new System.Drawing.Size(64, 20);
            this.lbGuaDanCount.TabIndex = 24;
            this.lbGuaDanCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbGuaDanCount.Click += new System.EventHandler(this.btnJieGua_Click);
            // 
            // btnGuaDan
            // 
            this.btnGuaDan.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnGuaDan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuaDan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGuaDan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnGuaDan.FlatAppearance.BorderSize = 0;
            this.btnGuaDan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnGuaDan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnGuaDan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuaDan.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGuaDan.ForeColor = System.Drawing.Color.White;
            this.btnGuaDan.Location = new System.Drawing.Point(0, 462);
            this.btnGuaDan.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnGuaDan.Name = "btnGuaDan";
            this.btnGuaDan.Size = new System.Drawing.Size(100, 65);
            this.btnGuaDan.TabIndex = 21;
            this.btnGuaDan.Tag = "6";
            this.btnGuaDan.Text = "挂单";
            this.btnGuaDan.UseVisualStyleBackColor = false;
            this.btnGuaDan.Click += new System.EventHandler(this.btnGuaDan_Click);
            // 
            // btnJieGua
            // 
            this.btnJieGua.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnJieGua.Controls.Add(this.lbGuaDanCount);
            this.btnJieGua.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieGua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnJieGua.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnJieGua.FlatAppearance.BorderSize = 0;
            this.btnJieGua.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnJieGua.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnJieGua.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJieGua.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnJieGua.ForeColor = System.Drawing.Color.White;
            this.btnJieGua.Location = new System.Drawing.Point(0, 396);
            this.btnJieGua.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnJieGua.Name = "btnJieGua";
            this.btnJieGua.Size = new System.Drawing.Size(100, 64);
            this.btnJieGua.TabIndex = 20;
            this.btnJieGua.Tag = "5";
            this.btnJieGua.Text = "解挂";
            this.btnJieGua.UseVisualStyleBackColor = false;
            this.btnJieGua.Click += new System.EventHandler(this.btnJieGua_Click);
            // 
            // btnSelBill
            // 
            this.btnSelBill.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSelBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelBill.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSelBill.FlatAppearance.BorderSize = 0;
            this.btnSelBill.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSelBill.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSelBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelBill.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelBill.ForeColor = System.Drawing.Color.White;
            this.btnSelBill.Location = new System.Drawing.Point(0, 330);
            this.btnSelBill.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnSelBill.Name = "btnSelBill";
            this.btnSelBill.Size = new System.Drawing.Size(100, 64);
            this.btnSelBill.TabIndex = 19;
            this.btnSelBill.Tag = "4";
            this.btnSelBill.Text = "查单";
            this.btnSelBill.UseVisualStyleBackColor = false;
            this.btnSelBill.Click += new System.EventHandler(this.btnSelBill_Click);
            // 
            // btnMember
            // 
            this.btnMember.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMember.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMember.FlatAppearance.BorderSize = 0;
            this.btnMember.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMember.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMember.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMember.ForeColor = System.Drawing.Color.White;
            this.btnMember.Location = new System.Drawing.Point(0, 264);
            this.btnMember.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(100, 64);
            this.btnMember.TabIndex = 18;
            this.btnMember.Tag = "3";
            this.btnMember.Text = "会员";
            this.btnMember.UseVisualStyleBackColor = false;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // btnDelivery
            // 
            this.btnDelivery.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelivery.Controls.Add(this.picDisplayCallTel);
            this.btnDelivery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelivery.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelivery.FlatAppearance.BorderSize = 0;
            this.btnDelivery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelivery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelivery.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelivery.ForeColor = System.Drawing.Color.White;
            this.btnDelivery.Location = new System.Drawing.Point(0, 132);
            this.btnDelivery.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDelivery.Name = "btnDelivery";
            this.btnDelivery.Size = new System.Drawing.Size(100, 64);
            this.btnDelivery.TabIndex = 17;
            this.btnDelivery.Tag = "2";
            this.btnDelivery.Text = "外送";
            this.btnDelivery.UseVisualStyleBackColor = false;
            this.btnDelivery.Click += new System.EventHandler(this.btnDelivery_Click);
            // 
            // btnPack
            // 
            this.btnPack.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnPack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnPack.FlatAppearance.BorderSize = 0;
            this.btnPack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnPack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPack.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPack.ForeColor = System.Drawing.Color.White;
            this.btnPack.Location = new System.Drawing.Point(0, 66);
            this.btnPack.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnPack.Name = "btnPack";
            this.btnPack.Size = new System.Drawing.Size(100, 64);
            this.btnPack.TabIndex = 16;
            this.btnPack.Tag = "1";
            this.btnPack.Text = "外带";
            this.btnPack.UseVisualStyleBackColor = false;
            this.btnPack.Click += new System.EventHandler(this.btnPack_Click);
            // 
            // btnEat
            // 
            this.btnEat.BackColor = System.Drawing.Color.FromArgb(239, 153, 85);
            this.btnEat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(239, 153, 85);
            this.btnEat.FlatAppearance.BorderSize = 0;
            this.btnEat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(239, 153, 85);
            this.btnEat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(239, 153, 85);
            this.btnEat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEat.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEat.ForeColor = System.Drawing.Color.White;
            this.btnEat.Location = new System.Drawing.Point(0, 0);
            this.btnEat.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnEat.Name = "btnEat";
            this.btnEat.Size = new System.Drawing.Size(100, 64);
            this.btnEat.TabIndex = 15;
            this.btnEat.Tag = "0";
            this.btnEat.Text = "堂食";
            this.btnEat.UseVisualStyleBackColor = false;
            this.btnEat.Click += new System.EventHandler(this.btnEat_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMin.Controls.Add(this.picMin);
            this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMin.ForeColor = System.Drawing.Color.White;
            this.btnMin.Location = new System.Drawing.Point(317, 0);
            this.btnMin.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(99, 40);
            this.btnMin.TabIndex = 18;
            this.btnMin.Text = "     最小化";
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // picMin
            // 
            this.picMin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picMin.BackColor = System.Drawing.Color.Transparent;
            this.picMin.Location = new System.Drawing.Point(11, 12);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(17, 17);
            this.picMin.TabIndex = 21;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnMain
            // 
            this.btnMain.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMain.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMain.FlatAppearance.BorderSize = 0;
            this.btnMain.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMain.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMain.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMain.ForeColor = System.Drawing.Color.White;
            this.btnMain.Location = new System.Drawing.Point(213, 0);
            this.btnMain.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(99, 40);
            this.btnMain.TabIndex = 17;
            this.btnMain.Text = "后台";
            this.btnMain.UseVisualStyleBackColor = false;
            // 
            // btnOpenDraw
            // 
            this.btnOpenDraw.AccessibleDescription = "";
            this.btnOpenDraw.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOpenDraw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenDraw.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOpenDraw.FlatAppearance.BorderSize = 0;
            this.btnOpenDraw.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOpenDraw.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnOpenDraw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenDraw.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpenDraw.ForeColor = System.Drawing.Color.White;
            this.btnOpenDraw.Location = new System.Drawing.Point(5, 0);
            this.btnOpenDraw.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnOpenDraw.Name = "btnOpenDraw";
            this.btnOpenDraw.Size = new System.Drawing.Size(99, 40);
            this.btnOpenDraw.TabIndex = 15;
            this.btnOpenDraw.Text = "开钱箱";
            this.btnOpenDraw.UseVisualStyleBackColor = false;
            this.btnOpenDraw.Click += new System.EventHandler(this.btnOpenDraw_Click);
            // 
            // btnLockScreen
            // 
            this.btnLockScreen.AccessibleDescription = "";
            this.btnLockScreen.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnLockScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLockScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLockScreen.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnLockScreen.FlatAppearance.BorderSize = 0;
            this.btnLockScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnLockScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnLockScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockScreen.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLockScreen.ForeColor = System.Drawing.Color.White;
            this.btnLockScreen.Location = new System.Drawing.Point(109, 0);
            this.btnLockScreen.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnLockScreen.Name = "btnLockScreen";
            this.btnLockScreen.Size = new System.Drawing.Size(99, 40);
            this.btnLockScreen.TabIndex = 14;
            this.btnLockScreen.Text = "锁屏";
            this.btnLockScreen.UseVisualStyleBackColor = false;
            // 
            // tlpRight
            // 
            this.tlpRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRight.BackColor = System.Drawing.Color.FromArgb(106, 105, 105);
            this.tlpRight.ColumnCount = 1;
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight.Controls.Add(this.btnGuaDan, 0, 7);
            this.tlpRight.Controls.Add(this.btnCloudBill, 0, 3);
            this.tlpRight.Controls.Add(this.btnJieGua, 0, 6);
            this.tlpRight.Controls.Add(this.btnSelBill, 0, 5);
            this.tlpRight.Controls.Add(this.btnEat, 0, 0);
            this.tlpRight.Controls.Add(this.btnPack, 0, 1);
            this.tlpRight.Controls.Add(this.btnDelivery, 0, 2);
            this.tlpRight.Controls.Add(this.btnMember, 0, 4);
            this.tlpRight.Location = new System.Drawing.Point(924, 100);
            this.tlpRight.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tlpRight.Name = "tlpRight";
            this.tlpRight.RowCount = 8;
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpRight.Size = new System.Drawing.Size(100, 529);
            this.tlpRight.TabIndex = 16;
            // 
            // pnlCallTel
            // 
            this.pnlCallTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCallTel.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlCallTel.BorderSize = 2;
            this.pnlCallTel.BorderVisbile = true;
            this.pnlCallTel.Location = new System.Drawing.Point(611, 621);
            this.pnlCallTel.Name = "pnlCallTel";
            this.pnlCallTel.Size = new System.Drawing.Size(308, 104);
            this.pnlCallTel.TabIndex = 15;
            this.pnlCallTel.VisibleChanged += new System.EventHandler(this.pnlCallTel_VisibleChanged);
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCenter.BackColor = System.Drawing.Color.FromArgb(106, 105, 105);
            this.pnlCenter.ColumnCount = 1;
            this.pnlCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlCenter.Controls.Add(this.btnIndividualDishRemark, 0, 4);
            this.pnlCenter.Controls.Add(this.btnDishRemark7, 0, 11);
            this.pnlCenter.Controls.Add(this.btnDishRemark6, 0, 10);
            this.pnlCenter.Controls.Add(this.btnDishRemark5, 0, 9);
            this.pnlCenter.Controls.Add(this.btnDelDish, 0, 2);
            this.pnlCenter.Controls.Add(this.btnDishRemark4, 0, 8);
            this.pnlCenter.Controls.Add(this.btnCancelRemark, 0, 3);
            this.pnlCenter.Controls.Add(this.btnDishRemark3, 0, 7);
            this.pnlCenter.Controls.Add(this.btnDishRemark1, 0, 5);
            this.pnlCenter.Controls.Add(this.btnDishRemark2, 0, 6);
            this.pnlCenter.Controls.Add(this.btnSetDish, 0, 0);
            this.pnlCenter.Controls.Add(this.btnVoucherDish, 0, 1);
            this.pnlCenter.Location = new System.Drawing.Point(310, 4);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.RowCount = 12;
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.pnlCenter.Size = new System.Drawing.Size(90, 764);
            this.pnlCenter.TabIndex = 16;
            // 
            // btnIndividualDishRemark
            // 
            this.btnIndividualDishRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnIndividualDishRemark.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnIndividualDishRemark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIndividualDishRemark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnIndividualDishRemark.FlatAppearance.BorderSize = 0;
            this.btnIndividualDishRemark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnIndividualDishRemark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnIndividualDishRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIndividualDishRemark.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIndividualDishRemark.ForeColor = System.Drawing.Color.White;
            this.btnIndividualDishRemark.Location = new System.Drawing.Point(0, 252);
            this.btnIndividualDishRemark.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnIndividualDishRemark.Name = "btnIndividualDishRemark";
            this.btnIndividualDishRemark.Size = new System.Drawing.Size(90, 61);
            this.btnIndividualDishRemark.TabIndex = 38;
            this.btnIndividualDishRemark.Text = "单品备注";
            this.btnIndividualDishRemark.UseVisualStyleBackColor = false;
            this.btnIndividualDishRemark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnIndividualDishRemark_MouseDown);
            // 
            // btnDishRemark7
            // 
            this.btnDishRemark7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDishRemark7.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDishRemark7.cmDishRemark = null;
            this.btnDishRemark7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDishRemark7.isPrice = false;
            this.btnDishRemark7.Location = new System.Drawing.Point(0, 693);
            this.btnDishRemark7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDishRemark7.Name = "btnDishRemark7";
            this.btnDishRemark7.Size = new System.Drawing.Size(90, 71);
            this.btnDishRemark7.TabIndex = 36;
            // 
            // btnDishRemark6
            // 
            this.btnDishRemark6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDishRemark6.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDishRemark6.cmDishRemark = null;
            this.btnDishRemark6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDishRemark6.isPrice = false;
            this.btnDishRemark6.Location = new System.Drawing.Point(0, 630);
            this.btnDishRemark6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDishRemark6.Name = "btnDishRemark6";
            this.btnDishRemark6.Size = new System.Drawing.Size(90, 61);
            this.btnDishRemark6.TabIndex = 35;
            // 
            // btnDishRemark5
            // 
            this.btnDishRemark5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDishRemark5.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDishRemark5.cmDishRemark = null;
            this.btnDishRemark5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDishRemark5.isPrice = false;
            this.btnDishRemark5.Location = new System.Drawing.Point(0, 567);
            this.btnDishRemark5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDishRemark5.Name = "btnDishRemark5";
            this.btnDishRemark5.Size = new System.Drawing.Size(90, 61);
            this.btnDishRemark5.TabIndex = 34;
            // 
            // btnDelDish
            // 
            this.btnDelDish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelDish.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelDish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelDish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelDish.FlatAppearance.BorderSize = 0;
            this.btnDelDish.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelDish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDelDish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelDish.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelDish.ForeColor = System.Drawing.Color.White;
            this.btnDelDish.Location = new System.Drawing.Point(0, 126);
            this.btnDelDish.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDelDish.Name = "btnDelDish";
            this.btnDelDish.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnDelDish.Size = new System.Drawing.Size(90, 61);
            this.btnDelDish.TabIndex = 19;
            this.btnDelDish.Text = "删除";
            this.btnDelDish.UseVisualStyleBackColor = false;
            this.btnDelDish.Click += new System.EventHandler(this.btnDelDish_Click);
            // 
            // btnDishRemark4
            // 
            this.btnDishRemark4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDishRemark4.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDishRemark4.cmDishRemark = null;
            this.btnDishRemark4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDishRemark4.isPrice = false;
            this.btnDishRemark4.Location = new System.Drawing.Point(0, 504);
            this.btnDishRemark4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDishRemark4.Name = "btnDishRemark4";
            this.btnDishRemark4.Size = new System.Drawing.Size(90, 61);
            this.btnDishRemark4.TabIndex = 33;
            // 
            // btnCancelRemark
            // 
            this.btnCancelRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelRemark.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCancelRemark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelRemark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCancelRemark.FlatAppearance.BorderSize = 0;
            this.btnCancelRemark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCancelRemark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnCancelRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelRemark.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancelRemark.ForeColor = System.Drawing.Color.White;
            this.btnCancelRemark.Location = new System.Drawing.Point(0, 189);
            this.btnCancelRemark.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnCancelRemark.Name = "btnCancelRemark";
            this.btnCancelRemark.Size = new System.Drawing.Size(90, 61);
            this.btnCancelRemark.TabIndex = 20;
            this.btnCancelRemark.Text = "取消单品备注";
            this.btnCancelRemark.UseVisualStyleBackColor = false;
            this.btnCancelRemark.Click += new System.EventHandler(this.btnCancelRemark_Click);
            // 
            // btnDishRemark3
            // 
            this.btnDishRemark3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDishRemark3.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDishRemark3.cmDishRemark = null;
            this.btnDishRemark3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDishRemark3.isPrice = false;
            this.btnDishRemark3.Location = new System.Drawing.Point(0, 441);
            this.btnDishRemark3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDishRemark3.Name = "btnDishRemark3";
            this.btnDishRemark3.Size = new System.Drawing.Size(90, 61);
            this.btnDishRemark3.TabIndex = 32;
            // 
            // btnDishRemark1
            // 
            this.btnDishRemark1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDishRemark1.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDishRemark1.cmDishRemark = null;
            this.btnDishRemark1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDishRemark1.isPrice = false;
            this.btnDishRemark1.Location = new System.Drawing.Point(0, 315);
            this.btnDishRemark1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDishRemark1.Name = "btnDishRemark1";
            this.btnDishRemark1.Size = new System.Drawing.Size(90, 61);
            this.btnDishRemark1.TabIndex = 30;
            // 
            // btnDishRemark2
            // 
            this.btnDishRemark2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDishRemark2.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnDishRemark2.cmDishRemark = null;
            this.btnDishRemark2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDishRemark2.isPrice = false;
            this.btnDishRemark2.Location = new System.Drawing.Point(0, 378);
            this.btnDishRemark2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnDishRemark2.Name = "btnDishRemark2";
            this.btnDishRemark2.Size = new System.Drawing.Size(90, 61);
            this.btnDishRemark2.TabIndex = 31;
            // 
            // btnSetDish
            // 
            this.btnSetDish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetDish.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSetDish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetDish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSetDish.FlatAppearance.BorderSize = 0;
            this.btnSetDish.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSetDish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnSetDish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetDish.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetDish.ForeColor = System.Drawing.Color.White;
            this.btnSetDish.Location = new System.Drawing.Point(0, 0);
            this.btnSetDish.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnSetDish.Name = "btnSetDish";
            this.btnSetDish.Size = new System.Drawing.Size(90, 61);
            this.btnSetDish.TabIndex = 17;
            this.btnSetDish.Text = "备餐";
            this.btnSetDish.UseVisualStyleBackColor = false;
            this.btnSetDish.Click += new System.EventHandler(this.btnSetDish_Click);
            // 
            // btnVoucherDish
            // 
            this.btnVoucherDish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVoucherDish.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnVoucherDish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVoucherDish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnVoucherDish.FlatAppearance.BorderSize = 0;
            this.btnVoucherDish.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnVoucherDish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnVoucherDish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVoucherDish.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnVoucherDish.ForeColor = System.Drawing.Color.White;
            this.btnVoucherDish.Location = new System.Drawing.Point(0, 63);
            this.btnVoucherDish.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnVoucherDish.Name = "btnVoucherDish";
            this.btnVoucherDish.Size = new System.Drawing.Size(90, 61);
            this.btnVoucherDish.TabIndex = 18;
            this.btnVoucherDish.Text = "用抵用券";
            this.btnVoucherDish.UseVisualStyleBackColor = false;
            this.btnVoucherDish.Click += new System.EventHandler(this.btnVoucherDish_Click);
            // 
            // btnGroupPage
            // 
            this.btnGroupPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGroupPage.BorderColor = System.Drawing.Color.Empty;
            this.btnGroupPage.ClickImage = null;
            this.btnGroupPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGroupPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupPage.Font = new System.Drawing.Font("宋体", 12F);
            this.btnGroupPage.Location = new System.Drawing.Point(940, 50);
            this.btnGroupPage.MouseDownImage = null;
            this.btnGroupPage.MouseUpImage = null;
            this.btnGroupPage.MouseUpImageName = null;
            this.btnGroupPage.Name = "btnGroupPage";
            this.btnGroupPage.Size = new System.Drawing.Size(84, 50);
            this.btnGroupPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGroupPage.TabIndex = 12;
            this.btnGroupPage.TabStop = false;
            this.btnGroupPage.Text = ">>";
            this.btnGroupPage.TextAlignment = 1;
            // 
            // pnlBill
            // 
            this.pnlBill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBill.BackColor = System.Drawing.Color.White;
            this.pnlBill.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlBill.BorderSize = 1;
            this.pnlBill.BorderVisbile = false;
            this.pnlBill.Controls.Add(this.myPanel2);
            this.pnlBill.Location = new System.Drawing.Point(0, 31);
            this.pnlBill.Name = "pnlBill";
            this.pnlBill.Size = new System.Drawing.Size(310, 365);
            this.pnlBill.TabIndex = 9;
            // 
            // myPanel2
            // 
            this.myPanel2.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.myPanel2.BorderSize = 1;
            this.myPanel2.BorderVisbile = false;
            this.myPanel2.Controls.Add(this.label3);
            this.myPanel2.Controls.Add(this.label2);
            this.myPanel2.Controls.Add(this.label1);
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(310, 27);
            this.myPanel2.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(12, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 19);
            this.label3.TabIndex = 9;
            this.label3.Text = "序号";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(53, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "品名";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(259, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 11;
            this.label1.Text = "数量";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlTitle.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlTitle.BorderSize = 1;
            this.pnlTitle.BorderVisbile = false;
            this.pnlTitle.Controls.Add(this.pbStatus5);
            this.pnlTitle.Controls.Add(this.pbProductionLine);
            this.pnlTitle.Controls.Add(this.pbNet);
            this.pnlTitle.Controls.Add(this.pbUser);
            this.pnlTitle.Controls.Add(this.pbStatus4);
            this.pnlTitle.Controls.Add(this.pbStatus3);
            this.pnlTitle.Controls.Add(this.pbStatus2);
            this.pnlTitle.Controls.Add(this.pbStatus1);
            this.pnlTitle.Controls.Add(this.lbCurrentTime);
            this.pnlTitle.Controls.Add(this.lbUserName);
            this.pnlTitle.Location = new System.Drawing.Point(0, 4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(310, 27);
            this.pnlTitle.TabIndex = 8;
            // 
            // pbStatus5
            // 
            this.pbStatus5.Location = new System.Drawing.Point(45, 19);
            this.pbStatus5.Name = "pbStatus5";
            this.pbStatus5.Size = new System.Drawing.Size(13, 4);
            this.pbStatus5.TabIndex = 25;
            this.pbStatus5.TabStop = false;
            // 
            // pbProductionLine
            // 
            this.pbProductionLine.Controls.Add(this.lbProductionLine);
            this.pbProductionLine.Location = new System.Drawing.Point(72, 4);
            this.pbProductionLine.Name = "pbProductionLine";
            this.pbProductionLine.Size = new System.Drawing.Size(20, 18);
            this.pbProductionLine.TabIndex = 24;
            // 
            // lbProductionLine
            // 
            this.lbProductionLine.BackColor = System.Drawing.Color.Transparent;
            this.lbProductionLine.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbProductionLine.ForeColor = System.Drawing.Color.FromArgb(25, 187, 247);
            this.lbProductionLine.Location = new System.Drawing.Point(4, 2);
            this.lbProductionLine.Name = "lbProductionLine";
            this.lbProductionLine.Size = new System.Drawing.Size(9, 12);
            this.lbProductionLine.TabIndex = 23;
            this.lbProductionLine.Text = "1";
            // 
            // pbNet
            // 
            this.pbNet.Location = new System.Drawing.Point(10, 4);
            this.pbNet.Name = "pbNet";
            this.pbNet.Size = new System.Drawing.Size(23, 19);
            this.pbNet.TabIndex = 21;
            this.pbNet.TabStop = false;
            // 
            // pbUser
            // 
            this.pbUser.Location = new System.Drawing.Point(105, 5);
            this.pbUser.Name = "pbUser";
            this.pbUser.Size = new System.Drawing.Size(16, 16);
            this.pbUser.TabIndex = 20;
            this.pbUser.TabStop = false;
            // 
            // pbStatus4
            // 
            this.pbStatus4.Location = new System.Drawing.Point(52, 11);
            this.pbStatus4.Name = "pbStatus4";
            this.pbStatus4.Size = new System.Drawing.Size(6, 6);
            this.pbStatus4.TabIndex = 19;
            this.pbStatus4.TabStop = false;
            // 
            // pbStatus3
            // 
            this.pbStatus3.Location = new System.Drawing.Point(45, 11);
            this.pbStatus3.Name = "pbStatus3";
            this.pbStatus3.Size = new System.Drawing.Size(6, 6);
            this.pbStatus3.TabIndex = 18;
            this.pbStatus3.TabStop = false;
            // 
            // pbStatus2
            // 
            this.pbStatus2.Location = new System.Drawing.Point(52, 4);
            this.pbStatus2.Name = "pbStatus2";
            this.pbStatus2.Size = new System.Drawing.Size(6, 6);
            this.pbStatus2.TabIndex = 17;
            this.pbStatus2.TabStop = false;
            // 
            // pbStatus1
            // 
            this.pbStatus1.Location = new System.Drawing.Point(45, 4);
            this.pbStatus1.Name = "pbStatus1";
            this.pbStatus1.Size = new System.Drawing.Size(6, 6);
            this.pbStatus1.TabIndex = 16;
            this.pbStatus1.TabStop = false;
            // 
            // lbCurrentTime
            // 
            this.lbCurrentTime.BackColor = System.Drawing.Color.Transparent;
            this.lbCurrentTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCurrentTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbCurrentTime.Location = new System.Drawing.Point(202, 5);
            this.lbCurrentTime.Name = "lbCurrentTime";
            this.lbCurrentTime.Size = new System.Drawing.Size(110, 17);
            this.lbCurrentTime.TabIndex = 11;
            this.lbCurrentTime.Text = "2015-06-26 12:00";
            this.lbCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUserName
            // 
            this.lbUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbUserName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbUserName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbUserName.Location = new System.Drawing.Point(122, 5);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(87, 17);
            this.lbUserName.TabIndex = 10;
            this.lbUserName.Text = "收银员收银员";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(114, 114, 114);
            this.line1.Location = new System.Drawing.Point(0, 0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(400, 4);
            this.line1.TabIndex = 0;
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myPanel3.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.myPanel3.BorderSize = 1;
            this.myPanel3.BorderVisbile = false;
            this.myPanel3.Controls.Add(this.pnlMember);
            this.myPanel3.Controls.Add(this.label8);
            this.myPanel3.Controls.Add(this.btnSelMember);
            this.myPanel3.Controls.Add(this.label9);
            this.myPanel3.Controls.Add(this.label6);
            this.myPanel3.Controls.Add(this.label5);
            this.myPanel3.Controls.Add(this.pnlFindDish);
            this.myPanel3.Location = new System.Drawing.Point(400, 0);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(624, 50);
            this.myPanel3.TabIndex = 22;
            // 
            // pnlMember
            // 
            this.pnlMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMember.BackColor = System.Drawing.Color.White;
            this.pnlMember.Controls.Add(this.lbMemberName);
            this.pnlMember.Controls.Add(this.btnClearMember);
            this.pnlMember.Controls.Add(this.label10);
            this.pnlMember.Controls.Add(this.lbMemberMobile);
            this.pnlMember.Controls.Add(this.lbMemberBalance);
            this.pnlMember.Location = new System.Drawing.Point(267, 0);
            this.pnlMember.Name = "pnlMember";
            this.pnlMember.Size = new System.Drawing.Size(357, 49);
            this.pnlMember.TabIndex = 5;
            this.pnlMember.Visible = false;
            // 
            // lbMemberName
            // 
            this.lbMemberName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbMemberName.ForeColor = System.Drawing.Color.FromArgb(255, 132, 35);
            this.lbMemberName.Location = new System.Drawing.Point(5, 1);
            this.lbMemberName.Name = "lbMemberName";
            this.lbMemberName.Size = new System.Drawing.Size(79, 20);
            this.lbMemberName.TabIndex = 0;
            this.lbMemberName.Text = "无姓名";
            // 
            // btnClearMember
            // 
            this.btnClearMember.BeginColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnClearMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearMember.EndColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnClearMember.FlatAppearance.BorderSize = 0;
            this.btnClearMember.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClearMember.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClearMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearMember.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearMember.ForeColor = System.Drawing.Color.White;
            this.btnClearMember.Location = new System.Drawing.Point(289, 9);
            this.btnClearMember.Name = "btnClearMember";
            this.btnClearMember.Radius = 16;
            this.btnClearMember.Size = new System.Drawing.Size(60, 30);
            this.btnClearMember.TabIndex = 5;
            this.btnClearMember.Text = "清除";
            this.btnClearMember.TextAlignment = 1;
            this.btnClearMember.UseVisualStyleBackColor = true;
            this.btnClearMember.Click += new System.EventHandler(this.btnClearMember_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(90, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 20);
            this.label10.TabIndex = 4;
            this.label10.Text = "卡号：0000000000000001";
            // 
            // lbMemberMobile
            // 
            this.lbMemberMobile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbMemberMobile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbMemberMobile.Location = new System.Drawing.Point(90, 5);
            this.lbMemberMobile.Name = "lbMemberMobile";
            this.lbMemberMobile.Size = new System.Drawing.Size(190, 20);
            this.lbMemberMobile.TabIndex = 2;
            this.lbMemberMobile.Text = "130****0000   积分：12346789";
            // 
            // lbMemberBalance
            // 
            this.lbMemberBalance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbMemberBalance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbMemberBalance.Location = new System.Drawing.Point(5, 27);
            this.lbMemberBalance.Name = "lbMemberBalance";
            this.lbMemberBalance.Size = new System.Drawing.Size(80, 20);
            this.lbMemberBalance.TabIndex = 1;
            this.lbMemberBalance.Text = "￥13456.12";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(403, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 20);
            this.label8.TabIndex = 4;
            this.label8.Text = "未读取会员信息";
            // 
            // btnSelMember
            // 
            this.btnSelMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelMember.BeginColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnSelMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelMember.EndColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnSelMember.FlatAppearance.BorderSize = 0;
            this.btnSelMember.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelMember.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelMember.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelMember.ForeColor = System.Drawing.Color.White;
            this.btnSelMember.Location = new System.Drawing.Point(530, 10);
            this.btnSelMember.Name = "btnSelMember";
            this.btnSelMember.Radius = 16;
            this.btnSelMember.Size = new System.Drawing.Size(80, 30);
            this.btnSelMember.TabIndex = 3;
            this.btnSelMember.Text = "查询会员";
            this.btnSelMember.TextAlignment = 1;
            this.btnSelMember.UseVisualStyleBackColor = true;
            this.btnSelMember.Click += new System.EventHandler(this.btnSelMember_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.label9.Location = new System.Drawing.Point(265, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(1, 50);
            this.label9.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label6.Location = new System.Drawing.Point(266, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(358, 1);
            this.label6.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.label5.Location = new System.Drawing.Point(265, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 50);
            this.label5.TabIndex = 1;
            // 
            // pnlFindDish
            // 
            this.pnlFindDish.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlFindDish.BorderSize = 1;
            this.pnlFindDish.BorderVisbile = false;
            this.pnlFindDish.Controls.Add(this.picDelFindDish);
            this.pnlFindDish.Controls.Add(this.tbCode);
            this.pnlFindDish.Controls.Add(this.lbDelFindDish);
            this.pnlFindDish.Location = new System.Drawing.Point(20, 9);
            this.pnlFindDish.Name = "pnlFindDish";
            this.pnlFindDish.Size = new System.Drawing.Size(214, 32);
            this.pnlFindDish.TabIndex = 0;
            // 
            // picDelFindDish
            // 
            this.picDelFindDish.BackColor = System.Drawing.Color.Transparent;
            this.picDelFindDish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDelFindDish.Location = new System.Drawing.Point(184, 6);
            this.picDelFindDish.Name = "picDelFindDish";
            this.picDelFindDish.Size = new System.Drawing.Size(20, 20);
            this.picDelFindDish.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDelFindDish.TabIndex = 39;
            this.picDelFindDish.TabStop = false;
            this.picDelFindDish.Visible = false;
            this.picDelFindDish.Click += new System.EventHandler(this.picDelFindDish_Click);
            // 
            // tbCode
            // 
            this.tbCode.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.tbCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbCode.Location = new System.Drawing.Point(40, 6);
            this.tbCode.MaxLength = 20;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(127, 19);
            this.tbCode.TabIndex = 0;
            this.tbCode.WaterBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.tbCode.WaterText = "请输入产品编码";
            this.tbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCode_KeyPress);
            this.tbCode.TextChanged += new System.EventHandler(this.tbCode_TextChanged);
            // 
            // lbDelFindDish
            // 
            this.lbDelFindDish.BackColor = System.Drawing.Color.Transparent;
            this.lbDelFindDish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDelFindDish.Location = new System.Drawing.Point(167, 0);
            this.lbDelFindDish.Name = "lbDelFindDish";
            this.lbDelFindDish.Size = new System.Drawing.Size(47, 32);
            this.lbDelFindDish.TabIndex = 40;
            this.lbDelFindDish.Visible = false;
            this.lbDelFindDish.Click += new System.EventHandler(this.picDelFindDish_Click);
            // 
            // pnlGroup
            // 
            this.pnlGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGroup.BackColor = System.Drawing.Color.White;
            this.pnlGroup.ColumnCount = 6;
            this.pnlGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlGroup.Location = new System.Drawing.Point(400, 50);
            this.pnlGroup.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.RowCount = 1;
            this.pnlGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlGroup.Size = new System.Drawing.Size(540, 50);
            this.pnlGroup.TabIndex = 16;
            // 
            // pnlCBottom
            // 
            this.pnlCBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCBottom.ColumnCount = 5;
            this.pnlCBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlCBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlCBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlCBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlCBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlCBottom.Controls.Add(this.btnMore, 4, 0);
            this.pnlCBottom.Controls.Add(this.btnOpenDraw, 0, 0);
            this.pnlCBottom.Controls.Add(this.btnMin, 3, 0);
            this.pnlCBottom.Controls.Add(this.btnMain, 2, 0);
            this.pnlCBottom.Controls.Add(this.btnLockScreen, 1, 0);
            this.pnlCBottom.Location = new System.Drawing.Point(400, 728);
            this.pnlCBottom.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlCBottom.Name = "pnlCBottom";
            this.pnlCBottom.RowCount = 1;
            this.pnlCBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlCBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlCBottom.Size = new System.Drawing.Size(524, 40);
            this.pnlCBottom.TabIndex = 16;
            // 
            // pnlDishList
            // 
            this.pnlDishList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDishList.ColumnCount = 5;
            this.pnlDishList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlDishList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlDishList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlDishList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlDishList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlDishList.Location = new System.Drawing.Point(400, 100);
            this.pnlDishList.Margin = new System.Windows.Forms.Padding(5);
            this.pnlDishList.Name = "pnlDishList";
            this.pnlDishList.RowCount = 6;
            this.pnlDishList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlDishList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlDishList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlDishList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlDishList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlDishList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.pnlDishList.Size = new System.Drawing.Size(524, 628);
            this.pnlDishList.TabIndex = 16;
            // 
            // frmDish
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlCallTel);
            this.Controls.Add(this.pnlDishList);
            this.Controls.Add(this.tlpRight);
            this.Controls.Add(this.btnCheckOut);
            this.Controls.Add(this.pnlCBottom);
            this.Controls.Add(this.pnlGroup);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlBottom1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.btnGroupPage);
            this.Controls.Add(this.pnlBill);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.lbTemp1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmDish";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PELTERIX-DishFrom";
            this.Load += new System.EventHandler(this.frmDish_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDish_KeyDown);
            this.pnlBottom1.ResumeLayout(false);
            this.pnlBottom1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBillRigthPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBillLeftPage)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewOnLineBill)).EndInit();
            this.btnCloudBill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDisplayCallTel)).EndInit();
            this.btnJieGua.ResumeLayout(false);
            this.btnDelivery.ResumeLayout(false);
            this.btnMin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            this.tlpRight.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupPage)).EndInit();
            this.pnlBill.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus5)).EndInit();
            this.pbProductionLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus1)).EndInit();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.pnlMember.ResumeLayout(false);
            this.pnlFindDish.ResumeLayout(false);
            this.pnlFindDish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDelFindDish)).EndInit();
            this.pnlCBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
