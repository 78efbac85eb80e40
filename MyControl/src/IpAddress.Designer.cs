namespace MyControl
{
    partial class IpAddress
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
            this.txtIpaddress = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtIpaddress
            // 
            this.txtIpaddress.Font = new System.Drawing.Font("宋体", 12F);
            this.txtIpaddress.Location = new System.Drawing.Point(5, 5);
            this.txtIpaddress.Multiline = true;
            this.txtIpaddress.Name = "txtIpaddress";
            this.txtIpaddress.Size = new System.Drawing.Size(160, 33);
            this.txtIpaddress.TabIndex = 0;
            // 
            // IpAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtIpaddress);
            this.Name = "IpAddress";
            this.Size = new System.Drawing.Size(168, 42);
            this.Load += new System.EventHandler(this.IpAddress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtIpaddress;
    }
}
