namespace MyControl
{
    partial class MainControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbName = new System.Windows.Forms.Label();
            this.picIco = new MyPicture();
            ((System.ComponentModel.ISupportInitialize)(this.picIco)).BeginInit();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbName.ForeColor = System.Drawing.Color.White;
            this.lbName.Location = new System.Drawing.Point(0, 50);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(109, 60);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "打印机设";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // picIco
            // 
            this.picIco.BackColor = System.Drawing.Color.Transparent;
            this.picIco.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picIco.Location = new System.Drawing.Point(4, 4);
            this.picIco.Name = "picIco";
            this.picIco.Size = new System.Drawing.Size(40, 40);
            this.picIco.TabIndex = 0;
            this.picIco.TabStop = false;
            // 
            // MainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.picIco);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(109, 120);
            ((System.ComponentModel.ISupportInitialize)(this.picIco)).EndInit();
            this.ResumeLayout(false);

        }

        private MyPicture picIco;
        private System.Windows.Forms.Label lbName;
    }
}
