namespace MyControl
{
    partial class LoginKeyBoard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panelCenter = new System.Windows.Forms.Panel();
            this.picUp1 = new MyPicture();
            this.picUp = new MyPicture();
            this.picDelete = new MyPicture();
            this.btnUp1 = new MyExButton();
            this.btnM = new MyExButton();
            this.btnN = new MyExButton();
            this.btnB = new MyExButton();
            this.btnV = new MyExButton();
            this.btnC = new MyExButton();
            this.btnX = new MyExButton();
            this.btnZ = new MyExButton();
            this.btnUp = new MyExButton();
            this.btnL = new MyExButton();
            this.btnK = new MyExButton();
            this.btnJ = new MyExButton();
            this.btnH = new MyExButton();
            this.btnG = new MyExButton();
            this.btnF = new MyExButton();
            this.btnD = new MyExButton();
            this.btnS = new MyExButton();
            this.btnA = new MyExButton();
            this.btnDel = new MyExButton();
            this.btnP = new MyExButton();
            this.btnO = new MyExButton();
            this.btnI = new MyExButton();
            this.btnU = new MyExButton();
            this.btnY = new MyExButton();
            this.btnT = new MyExButton();
            this.btnR = new MyExButton();
            this.btn0 = new MyExButton();
            this.btnE = new MyExButton();
            this.btnW = new MyExButton();
            this.btnQ = new MyExButton();
            this.btn9 = new MyExButton();
            this.btn8 = new MyExButton();
            this.btn3 = new MyExButton();
            this.btn4 = new MyExButton();
            this.btn5 = new MyExButton();
            this.btn6 = new MyExButton();
            this.btn7 = new MyExButton();
            this.btn2 = new MyExButton();
            this.btn1 = new MyExButton();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.panelCenter.Controls.Add(this.picUp1);
            this.panelCenter.Controls.Add(this.picUp);
            this.panelCenter.Controls.Add(this.picDelete);
            this.panelCenter.Controls.Add(this.btnUp1);
            this.panelCenter.Controls.Add(this.btnM);
            this.panelCenter.Controls.Add(this.btnN);
            this.panelCenter.Controls.Add(this.btnB);
            this.panelCenter.Controls.Add(this.btnV);
            this.panelCenter.Controls.Add(this.btnC);
            this.panelCenter.Controls.Add(this.btnX);
            this.panelCenter.Controls.Add(this.btnZ);
            this.panelCenter.Controls.Add(this.btnUp);
            this.panelCenter.Controls.Add(this.btnL);
            this.panelCenter.Controls.Add(this.btnK);
            this.panelCenter.Controls.Add(this.btnJ);
            this.panelCenter.Controls.Add(this.btnH);
            this.panelCenter.Controls.Add(this.btnG);
            this.panelCenter.Controls.Add(this.btnF);
            this.panelCenter.Controls.Add(this.btnD);
            this.panelCenter.Controls.Add(this.btnS);
            this.panelCenter.Controls.Add(this.btnA);
            this.panelCenter.Controls.Add(this.btnDel);
            this.panelCenter.Controls.Add(this.btnP);
            this.panelCenter.Controls.Add(this.btnO);
            this.panelCenter.Controls.Add(this.btnI);
            this.panelCenter.Controls.Add(this.btnU);
            this.panelCenter.Controls.Add(this.btnY);
            this.panelCenter.Controls.Add(this.btnT);
            this.panelCenter.Controls.Add(this.btnR);
            this.panelCenter.Controls.Add(this.btn0);
            this.panelCenter.Controls.Add(this.btnE);
            this.panelCenter.Controls.Add(this.btnW);
            this.panelCenter.Controls.Add(this.btnQ);
            this.panelCenter.Controls.Add(this.btn9);
            this.panelCenter.Controls.Add(this.btn8);
            this.panelCenter.Controls.Add(this.btn3);
            this.panelCenter.Controls.Add(this.btn4);
            this.panelCenter.Controls.Add(this.btn5);
            this.panelCenter.Controls.Add(this.btn6);
            this.panelCenter.Controls.Add(this.btn7);
            this.panelCenter.Controls.Add(this.btn2);
            this.panelCenter.Controls.Add(this.btn1);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(800, 305);
            this.panelCenter.TabIndex = 0;
            // 
            // picUp1
            // 
            this.picUp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUp1.Location = new System.Drawing.Point(689, 243);
            this.picUp1.Name = "picUp1";
            this.picUp1.Size = new System.Drawing.Size(33, 35);
            this.picUp1.TabIndex = 41;
            this.picUp1.TabStop = false;
            this.picUp1.Tag = "btnUp1";
            // 
            // picUp
            // 
            this.picUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUp.Location = new System.Drawing.Point(78, 243);
            this.picUp.Name = "picUp";
            this.picUp.Size = new System.Drawing.Size(33, 35);
            this.picUp.TabIndex = 40;
            this.picUp.TabStop = false;
            this.picUp.Tag = "btnUp";
            // 
            // picDelete
            // 
            this.picDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picDelete.Location = new System.Drawing.Point(726, 107);
            this.picDelete.Name = "picDelete";
            this.picDelete.Size = new System.Drawing.Size(24, 18);
            this.picDelete.TabIndex = 39;
            this.picDelete.TabStop = false;
            this.picDelete.Tag = "btnDel";
            this.picDelete.MouseLeave += new System.EventHandler(this.picDelete_MouseLeave);
            this.picDelete.MouseHover += new System.EventHandler(this.picDelete_MouseHover);
            // 
            // btnUp1
            // 
            this.btnUp1.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnUp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnUp1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnUp1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnUp1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnUp1.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnUp1.Location = new System.Drawing.Point(673, 225);
            this.btnUp1.Name = "btnUp1";
            this.btnUp1.Size = new System.Drawing.Size(66, 66);
            this.btnUp1.TabIndex = 38;
            this.btnUp1.Tag = "btnUp1";
            this.btnUp1.UseVisualStyleBackColor = false;
            // 
            // btnM
            // 
            this.btnM.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnM.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnM.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnM.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnM.Location = new System.Drawing.Point(597, 225);
            this.btnM.Name = "btnM";
            this.btnM.Size = new System.Drawing.Size(66, 66);
            this.btnM.TabIndex = 37;
            this.btnM.Tag = "btnM";
            this.btnM.Text = "m";
            this.btnM.UseVisualStyleBackColor = false;
            // 
            // btnN
            // 
            this.btnN.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnN.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnN.Location = new System.Drawing.Point(519, 225);
            this.btnN.Name = "btnN";
            this.btnN.Size = new System.Drawing.Size(66, 66);
            this.btnN.TabIndex = 36;
            this.btnN.Tag = "btnN";
            this.btnN.Text = "n";
            this.btnN.UseVisualStyleBackColor = false;
            // 
            // btnB
            // 
            this.btnB.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnB.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnB.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnB.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnB.Location = new System.Drawing.Point(442, 225);
            this.btnB.Name = "btnB";
            this.btnB.Size = new System.Drawing.Size(66, 66);
            this.btnB.TabIndex = 35;
            this.btnB.Tag = "btnB";
            this.btnB.Text = "b";
            this.btnB.UseVisualStyleBackColor = false;
            // 
            // btnV
            // 
            this.btnV.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnV.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnV.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnV.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnV.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnV.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnV.Location = new System.Drawing.Point(367, 225);
            this.btnV.Name = "btnV";
            this.btnV.Size = new System.Drawing.Size(66, 66);
            this.btnV.TabIndex = 34;
            this.btnV.Tag = "btnV";
            this.btnV.Text = "v";
            this.btnV.UseVisualStyleBackColor = false;
            // 
            // btnC
            // 
            this.btnC.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnC.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnC.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnC.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnC.Location = new System.Drawing.Point(291, 225);
            this.btnC.Name = "btnC";
            this.btnC.Size = new System.Drawing.Size(66, 66);
            this.btnC.TabIndex = 33;
            this.btnC.Tag = "btnC";
            this.btnC.Text = "c";
            this.btnC.UseVisualStyleBackColor = false;
            // 
            // btnX
            // 
            this.btnX.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnX.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnX.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnX.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnX.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnX.Location = new System.Drawing.Point(214, 225);
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(66, 66);
            this.btnX.TabIndex = 32;
            this.btnX.Tag = "btnX";
            this.btnX.Text = "x";
            this.btnX.UseVisualStyleBackColor = false;
            // 
            // btnZ
            // 
            this.btnZ.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZ.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZ.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnZ.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnZ.Location = new System.Drawing.Point(137, 225);
            this.btnZ.Name = "btnZ";
            this.btnZ.Size = new System.Drawing.Size(66, 66);
            this.btnZ.TabIndex = 31;
            this.btnZ.Tag = "btnZ";
            this.btnZ.Text = "z";
            this.btnZ.UseVisualStyleBackColor = false;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnUp.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnUp.Location = new System.Drawing.Point(61, 225);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(66, 66);
            this.btnUp.TabIndex = 30;
            this.btnUp.Tag = "btnUp";
            this.btnUp.UseVisualStyleBackColor = false;
            // 
            // btnL
            // 
            this.btnL.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnL.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnL.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnL.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnL.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnL.Location = new System.Drawing.Point(678, 153);
            this.btnL.Name = "btnL";
            this.btnL.Size = new System.Drawing.Size(66, 66);
            this.btnL.TabIndex = 29;
            this.btnL.Tag = "btnL";
            this.btnL.Text = "l";
            this.btnL.UseVisualStyleBackColor = false;
            // 
            // btnK
            // 
            this.btnK.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnK.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnK.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnK.Location = new System.Drawing.Point(600, 153);
            this.btnK.Name = "btnK";
            this.btnK.Size = new System.Drawing.Size(66, 66);
            this.btnK.TabIndex = 28;
            this.btnK.Tag = "btnK";
            this.btnK.Text = "k";
            this.btnK.UseVisualStyleBackColor = false;
            // 
            // btnJ
            // 
            this.btnJ.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJ.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJ.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnJ.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnJ.Location = new System.Drawing.Point(522, 153);
            this.btnJ.Name = "btnJ";
            this.btnJ.Size = new System.Drawing.Size(66, 66);
            this.btnJ.TabIndex = 27;
            this.btnJ.Tag = "btnJ";
            this.btnJ.Text = "j";
            this.btnJ.UseVisualStyleBackColor = false;
            // 
            // btnH
            // 
            this.btnH.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnH.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnH.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnH.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnH.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnH.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnH.Location = new System.Drawing.Point(444, 153);
            this.btnH.Name = "btnH";
            this.btnH.Size = new System.Drawing.Size(66, 66);
            this.btnH.TabIndex = 26;
            this.btnH.Tag = "btnH";
            this.btnH.Text = "h";
            this.btnH.UseVisualStyleBackColor = false;
            // 
            // btnG
            // 
            this.btnG.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnG.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnG.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnG.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnG.Location = new System.Drawing.Point(366, 153);
            this.btnG.Name = "btnG";
            this.btnG.Size = new System.Drawing.Size(66, 66);
            this.btnG.TabIndex = 25;
            this.btnG.Tag = "btnG";
            this.btnG.Text = "g";
            this.btnG.UseVisualStyleBackColor = false;
            // 
            // btnF
            // 
            this.btnF.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnF.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnF.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnF.Location = new System.Drawing.Point(288, 153);
            this.btnF.Name = "btnF";
            this.btnF.Size = new System.Drawing.Size(66, 66);
            this.btnF.TabIndex = 24;
            this.btnF.Tag = "btnF";
            this.btnF.Text = "f";
            this.btnF.UseVisualStyleBackColor = false;
            // 
            // btnD
            // 
            this.btnD.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnD.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnD.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnD.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnD.Location = new System.Drawing.Point(210, 153);
            this.btnD.Name = "btnD";
            this.btnD.Size = new System.Drawing.Size(66, 66);
            this.btnD.TabIndex = 23;
            this.btnD.Tag = "btnD";
            this.btnD.Text = "d";
            this.btnD.UseVisualStyleBackColor = false;
            // 
            // btnS
            // 
            this.btnS.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnS.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnS.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnS.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnS.Location = new System.Drawing.Point(132, 153);
            this.btnS.Name = "btnS";
            this.btnS.Size = new System.Drawing.Size(66, 66);
            this.btnS.TabIndex = 22;
            this.btnS.Tag = "btnS";
            this.btnS.Text = "s";
            this.btnS.UseVisualStyleBackColor = false;
            // 
            // btnA
            // 
            this.btnA.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnA.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnA.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnA.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnA.Location = new System.Drawing.Point(54, 153);
            this.btnA.Name = "btnA";
            this.btnA.Size = new System.Drawing.Size(66, 66);
            this.btnA.TabIndex = 21;
            this.btnA.Tag = "btnA";
            this.btnA.Text = "a";
            this.btnA.UseVisualStyleBackColor = false;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnDel.Location = new System.Drawing.Point(708, 81);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(66, 66);
            this.btnDel.TabIndex = 20;
            this.btnDel.Tag = "btnDel";
            this.btnDel.UseVisualStyleBackColor = false;
            // 
            // btnP
            // 
            this.btnP.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnP.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnP.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnP.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnP.Location = new System.Drawing.Point(639, 81);
            this.btnP.Name = "btnP";
            this.btnP.Size = new System.Drawing.Size(66, 66);
            this.btnP.TabIndex = 19;
            this.btnP.Tag = "btnP";
            this.btnP.Text = "p";
            this.btnP.UseVisualStyleBackColor = false;
            // 
            // btnO
            // 
            this.btnO.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnO.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnO.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnO.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnO.Location = new System.Drawing.Point(570, 81);
            this.btnO.Name = "btnO";
            this.btnO.Size = new System.Drawing.Size(66, 66);
            this.btnO.TabIndex = 18;
            this.btnO.Tag = "btnO";
            this.btnO.Text = "o";
            this.btnO.UseVisualStyleBackColor = false;
            // 
            // btnI
            // 
            this.btnI.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnI.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnI.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnI.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnI.Location = new System.Drawing.Point(501, 81);
            this.btnI.Name = "btnI";
            this.btnI.Size = new System.Drawing.Size(66, 66);
            this.btnI.TabIndex = 17;
            this.btnI.Tag = "btnI";
            this.btnI.Text = "i";
            this.btnI.UseVisualStyleBackColor = false;
            // 
            // btnU
            // 
            this.btnU.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnU.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnU.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnU.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnU.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnU.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnU.Location = new System.Drawing.Point(432, 81);
            this.btnU.Name = "btnU";
            this.btnU.Size = new System.Drawing.Size(66, 66);
            this.btnU.TabIndex = 16;
            this.btnU.Tag = "btnU";
            this.btnU.Text = "u";
            this.btnU.UseVisualStyleBackColor = false;
            // 
            // btnY
            // 
            this.btnY.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnY.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnY.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnY.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnY.Location = new System.Drawing.Point(363, 81);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(66, 66);
            this.btnY.TabIndex = 15;
            this.btnY.Tag = "btnY";
            this.btnY.Text = "y";
            this.btnY.UseVisualStyleBackColor = false;
            // 
            // btnT
            // 
            this.btnT.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnT.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnT.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnT.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnT.Location = new System.Drawing.Point(294, 81);
            this.btnT.Name = "btnT";
            this.btnT.Size = new System.Drawing.Size(66, 66);
            this.btnT.TabIndex = 14;
            this.btnT.Tag = "btnT";
            this.btnT.Text = "t";
            this.btnT.UseVisualStyleBackColor = false;
            // 
            // btnR
            // 
            this.btnR.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnR.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnR.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnR.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnR.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnR.Location = new System.Drawing.Point(225, 81);
            this.btnR.Name = "btnR";
            this.btnR.Size = new System.Drawing.Size(66, 66);
            this.btnR.TabIndex = 13;
            this.btnR.Tag = "btnR";
            this.btnR.Text = "r";
            this.btnR.UseVisualStyleBackColor = false;
            // 
            // btn0
            // 
            this.btn0.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn0.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn0.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn0.Location = new System.Drawing.Point(716, 10);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(66, 66);
            this.btn0.TabIndex = 12;
            this.btn0.Tag = "btn0";
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = false;
            // 
            // btnE
            // 
            this.btnE.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnE.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnE.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnE.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnE.Location = new System.Drawing.Point(156, 81);
            this.btnE.Name = "btnE";
            this.btnE.Size = new System.Drawing.Size(66, 66);
            this.btnE.TabIndex = 11;
            this.btnE.Tag = "btnE";
            this.btnE.Text = "e";
            this.btnE.UseVisualStyleBackColor = false;
            // 
            // btnW
            // 
            this.btnW.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnW.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnW.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnW.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnW.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnW.Location = new System.Drawing.Point(87, 81);
            this.btnW.Name = "btnW";
            this.btnW.Size = new System.Drawing.Size(66, 66);
            this.btnW.TabIndex = 10;
            this.btnW.Tag = "btnW";
            this.btnW.Text = "w";
            this.btnW.UseVisualStyleBackColor = false;
            // 
            // btnQ
            // 
            this.btnQ.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQ.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnQ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btnQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQ.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnQ.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnQ.Location = new System.Drawing.Point(18, 81);
            this.btnQ.Name = "btnQ";
            this.btnQ.Size = new System.Drawing.Size(66, 66);
            this.btnQ.TabIndex = 9;
            this.btnQ.Tag = "btnQ";
            this.btnQ.Text = "q";
            this.btnQ.UseVisualStyleBackColor = false;
            // 
            // btn9
            // 
            this.btn9.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn9.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn9.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn9.Location = new System.Drawing.Point(637, 10);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(66, 66);
            this.btn9.TabIndex = 8;
            this.btn9.Tag = "btn9";
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = false;
            // 
            // btn8
            // 
            this.btn8.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn8.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn8.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn8.Location = new System.Drawing.Point(558, 10);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(66, 66);
            this.btn8.TabIndex = 7;
            this.btn8.Tag = "btn8";
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = false;
            // 
            // btn3
            // 
            this.btn3.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn3.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn3.Location = new System.Drawing.Point(165, 10);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(66, 66);
            this.btn3.TabIndex = 6;
            this.btn3.Tag = "btn3";
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = false;
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn4.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn4.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn4.Location = new System.Drawing.Point(243, 10);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(66, 66);
            this.btn4.TabIndex = 5;
            this.btn4.Tag = "btn4";
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = false;
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn5.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn5.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn5.Location = new System.Drawing.Point(322, 10);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(66, 66);
            this.btn5.TabIndex = 4;
            this.btn5.Tag = "btn5";
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = false;
            // 
            // btn6
            // 
            this.btn6.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn6.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn6.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn6.Location = new System.Drawing.Point(400, 10);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(66, 66);
            this.btn6.TabIndex = 3;
            this.btn6.Tag = "btn6";
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = false;
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn7.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn7.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn7.Location = new System.Drawing.Point(479, 10);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(66, 66);
            this.btn7.TabIndex = 2;
            this.btn7.Tag = "btn7";
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = false;
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn2.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn2.Location = new System.Drawing.Point(87, 10);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(66, 66);
            this.btn2.TabIndex = 1;
            this.btn2.Tag = "btn2";
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = false;
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btn1.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btn1.Location = new System.Drawing.Point(8, 10);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(66, 66);
            this.btn1.TabIndex = 0;
            this.btn1.Tag = "btn1";
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = false;
            // 
            // LoginKeyBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCenter);
            this.Name = "LoginKeyBoard";
            this.Size = new System.Drawing.Size(800, 305);
            this.panelCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCenter;
        private MyExButton btn1;
        private MyExButton btnUp1;
        private MyExButton btnM;
        private MyExButton btnN;
        private MyExButton btnB;
        private MyExButton btnV;
        private MyExButton btnC;
        private MyExButton btnX;
        private MyExButton btnZ;
        private MyExButton btnUp;
        private MyExButton btnL;
        private MyExButton btnK;
        private MyExButton btnJ;
        private MyExButton btnH;
        private MyExButton btnG;
        private MyExButton btnF;
        private MyExButton btnD;
        private MyExButton btnS;
        private MyExButton btnA;
        private MyExButton btnDel;
        private MyExButton btnP;
        private MyExButton btnO;
        private MyExButton btnI;
        private MyExButton btnU;
        private MyExButton btnY;
        private MyExButton btnT;
        private MyExButton btnR;
        private MyExButton btn0;
        private MyExButton btnE;
        private MyExButton btnW;
        private MyExButton btnQ;
        private MyExButton btn9;
        private MyExButton btn8;
        private MyExButton btn3;
        private MyExButton btn4;
        private MyExButton btn5;
        private MyExButton btn6;
        private MyExButton btn7;
        private MyExButton btn2;
        private MyPicture picDelete;
        private MyPicture picUp1;
        private MyPicture picUp;
    }
}
