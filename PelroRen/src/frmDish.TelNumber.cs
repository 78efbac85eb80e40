/*
 * Once the phone number box holds 14 or more characters, passes the number to the call panel and
 * shows that panel on top.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PelroRen
{
    public partial class frmDish : Form
    {

        private void tbxTelNumber_TextChanged(object sender, EventArgs e)
        {
            if (tbxTelNumber.Text.Length >= 14)
            {
                string telno = tbxTelNumber.Text;
                // Clearing re-raises TextChanged with empty text, which skips this branch, leaving
                // the box ready for the next number.
                tbxTelNumber.Text = "";

                this.Invoke((Action)(() =>
                {
                    callTel.FillCallInfo(telno);
                    pnlCallTel.Visible = true;
                    pnlCallTel.BringToFront();
                }));
            }
        }
    }
}
