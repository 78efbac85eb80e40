/*
 * Edits one print-template field as a table row: a caption plus a show/hide pair and a three-way
 * size choice, each pair in its own panel so the two groups toggle independently. SetInfo loads a
 * setting object into the row and keeps a reference to it; from then on every radio button that
 * becomes checked writes its value straight back into that same object. The row colour helpers let
 * a list stripe alternate rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyModel;

namespace MyControl
{
    public partial class btnCheckOutTemplate : UserControl
    {
        public btnCheckOutTemplate()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }
        private NorralinPrintTemplateSetting _printTemplateSetting;
        public NorralinPrintTemplateSetting printTemplateSetting { get => _printTemplateSetting; set => _printTemplateSetting = value; }

        public void SetOddRowBackColor()
        {
            //奇数行-灰色

            Color color = Color.FromArgb(237, 237, 237);
            SetBackColor(color);
        }
        public void SetEvenRowBackColor()
        {
            //偶数行-白色

            Color color = Color.FromArgb(255, 255, 255);
            SetBackColor(color);
        }

        private void SetBackColor(Color color)
        {
            BackColor = color;
            lbFileName.BackColor = color;
            myPanel1.BackColor = color;
            myPanel2.BackColor = color;
            rbBig.BackColor = color;
            rbSmall.BackColor = color;
            rbNormal.BackColor = color;
            rbDisplay.BackColor = color;
            rbHide.BackColor = color;
        }

        public void SetInfo(NorralinPrintTemplateSetting printTemplateSetting)
        {
            // The setting is stored before any button is checked because checking fires the
            // CheckedChanged handlers, which write into this reference.
            this.printTemplateSetting = printTemplateSetting;

            lbFileName.Text = printTemplateSetting.fieldName;

            // Anything other than "1", including null, selects hide.
            if(printTemplateSetting.isDisplay == "1")
            {
                rbDisplay.Checked = true;
            }
            else
            {
                rbHide.Checked = true;
            }

            // Only 20, 14 and 9 map to a size button; any other value leaves the size buttons as
            // they were.
            if(printTemplateSetting.driveFontSize == 20)
            {
                rbBig.Checked = true;
            }else if(printTemplateSetting.driveFontSize == 14)
            {
                rbNormal.Checked = true;
            }
            else if (printTemplateSetting.driveFontSize == 9)
            {
                rbSmall.Checked = true;
            }

        }

        private void btn_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void rbDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Handlers act only on the button being checked, because the button being unchecked in
            // the same group also raises CheckedChanged.
            if (rbDisplay.Checked == true)
            {
                printTemplateSetting.isDisplay = "1";
            }
        }

        private void rbHide_CheckedChanged(object sender, EventArgs e)
        {
            if (rbHide.Checked == true)
            {
                printTemplateSetting.isDisplay = "0";
            }
        }

        private void rbBig_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBig.Checked == true)
            {
                // Each size button sets the pair of sizes together: 20 with 96, 14 with 48, 9 with
                // 12.
                printTemplateSetting.driveFontSize = 20;
                printTemplateSetting.noDriveFontSize = 96;
            }
        }

        private void rbNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNormal.Checked == true)
            {
                printTemplateSetting.driveFontSize = 14;
                printTemplateSetting.noDriveFontSize = 48;
            }
        }

        private void rbSmall_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSmall.Checked == true)
            {
                printTemplateSetting.driveFontSize = 9;
                printTemplateSetting.noDriveFontSize = 12;
            }
        }
    }
}
