/*
 * Builds the top banner: a full-width picture that carries the built-in logo, an optional OEM logo
 * and a close button that closes the hosting form. The constructor must run InitializeComponent
 * first, because it sets images on the child pictures that method creates. The OEM logo is read
 * from disk at start-up. A thin white divider appears only when that image loads. HideBtnClose and
 * ShowBtnClose let the host toggle the close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO; 

namespace MyControl
{
    /// <summary>
    /// 餐饮Top
    /// </summary>
    public class CanyinTopControl : UserControl
    {
        private IContainer components = null;
        private MyPicture mytopPic;
        private MyPicture mLogo;
        private MyPicture myclosed;
        private Label label1;
        private MyPicture picOEM;
        private Label label2;

        public CanyinTopControl()
        {
            InitializeComponent();
            mytopPic.BackgroundImage = MyResources.ImageResources.Online_top;
            // The OEM logo sits in an OEM_Image folder under the executable's directory, so it can
            // be changed per install without rebuilding.
            string oemImagePath = Application.StartupPath + "\\OEM_Image\\Top_Logo.png";
            //Logo
            mLogo.BackColor = Color.Transparent;
            mLogo.SizeMode = PictureBoxSizeMode.Zoom;
            mLogo.Image = MyResources.ImageResources.logo;
            

            // If the file is missing, picOEM keeps no image and label2, the 2-pixel divider
            // between the two logos, stays hidden.
            if (File.Exists(oemImagePath))
            {
                try
                {
                    //OEM企业Logo
                    picOEM.BackColor = Color.Transparent;
                    picOEM.SizeMode = PictureBoxSizeMode.Zoom;
                    picOEM.Image = Image.FromFile(oemImagePath);
                    // This runs only after Image.FromFile succeeds, so a file that cannot be
                    // decoded as an image lands in the catch and leaves the divider hidden.
                    label2.Visible = true;
                }
                catch
                {
                    picOEM.Image = null;
                }
            }
            myclosed.BackgroundImage = MyResources.ImageResources.Close;
            myclosed.Click += new EventHandler(myclosed_Click);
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.mytopPic = new MyPicture();
            this.myclosed = new MyPicture();
            this.mLogo = new MyPicture();
            this.picOEM = new MyPicture();
            ((ISupportInitialize)(this.mytopPic)).BeginInit();
            this.mytopPic.SuspendLayout();
            ((ISupportInitialize)(this.myclosed)).BeginInit();
            ((ISupportInitialize)(this.mLogo)).BeginInit();
            ((ISupportInitialize)(this.picOEM)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("微软雅黑", 22F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(766, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(145, 30);
            this.label1.TabIndex = 2;
            this.label1.Text = "连锁门店系统";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.Location = new Point(180, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(2, 34);
            this.label2.TabIndex = 3;
            this.label2.Text = "label2";
            this.label2.Visible = false;
            // 
            // mytopPic
            // 
            this.mytopPic.BackColor = Color.White;
            this.mytopPic.Controls.Add(this.myclosed);
            this.mytopPic.Controls.Add(this.mLogo);
            this.mytopPic.Controls.Add(this.picOEM);
            this.mytopPic.Dock = DockStyle.Fill;
            this.mytopPic.Location = new Point(0, 0);
            this.mytopPic.Name = "mytopPic";
            this.mytopPic.Size = new Size(1024, 90);
            this.mytopPic.TabIndex = 1;
            this.mytopPic.TabStop = false;
            // 
            // myclosed
            // 
            this.myclosed.BackColor = Color.Transparent;
            this.myclosed.BackgroundImageLayout = ImageLayout.Center;
            this.myclosed.Location = new Point(958, 0);
            this.myclosed.Name = "myclosed";
            this.myclosed.Size = new Size(66, 66);
            this.myclosed.TabIndex = 8;
            this.myclosed.TabStop = false;
            // 
            // mLogo
            // 
            this.mLogo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.mLogo.BackColor = Color.Transparent;
            this.mLogo.BackgroundImageLayout = ImageLayout.None;
            this.mLogo.Location = new Point(25, 25);
            this.mLogo.Name = "mLogo";
            this.mLogo.Size = new Size(140, 40);
            this.mLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.mLogo.TabIndex = 6;
            this.mLogo.TabStop = false;
            // 
            // picOEM
            // 
            this.picOEM.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.picOEM.BackColor = Color.Transparent;
            this.picOEM.BackgroundImageLayout = ImageLayout.None;
            this.picOEM.Location = new Point(197, 25);
            this.picOEM.Name = "picOEM";
            this.picOEM.Size = new Size(140, 40);
            this.picOEM.SizeMode = PictureBoxSizeMode.Zoom;
            this.picOEM.TabIndex = 7;
            this.picOEM.TabStop = false;
            // 
            // CanyinTopControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mytopPic);
            this.Controls.Add(this.label1);
            this.Name = "CanyinTopControl";
            this.Size = new Size(1024, 90);
            ((ISupportInitialize)(this.mytopPic)).EndInit();
            this.mytopPic.ResumeLayout(false);
            ((ISupportInitialize)(this.myclosed)).EndInit();
            ((ISupportInitialize)(this.mLogo)).EndInit();
            ((ISupportInitialize)(this.picOEM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void myclosed_Click(object sender, EventArgs e)
        {
            // FindForm returns whichever form hosts this control, so the click closes that whole
            // window, not just the banner.
            this.FindForm().Close();
        }

        public void HideBtnClose()
        {
            myclosed.Visible = false;
        }
        public void ShowBtnClose()
        {
            myclosed.Visible = true;
        }
    }
}
