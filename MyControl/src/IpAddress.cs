/*
 * A user control holding one text box that checks IP address strings. The public method tests
 * dotted-decimal text with a regex plus a per-group range check and reports failures in a message
 * box. The private helper returns true or false by trying a framework parse.
 */
using System;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 自定义ip地址控件
    /// </summary>
    public partial class IpAddress : UserControl
    {
        public IpAddress()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void IpAddress_Load(object sender, EventArgs e)
        {  
        }
        /// <summary>
        /// 判断Ip地址正确性
        /// </summary>
        public void ipadress(string IpStr)
        {
            bool state1 = false;
            bool state3 = true;
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");
            state1 = regex.IsMatch(IpStr);
            if (state1)
            {
                foreach (string s in IpStr.Split('.'))
                {
                    if (Convert.ToInt32(s) > 255)
                    {
                        state3 = false;
                        MessageBox.Show("不符合IP格式");
                    }
                }
            }
            else
            {
                state3 = false;
                MessageBox.Show("不符合IP格式");
            }          
        }
        /// <summary>
        /// 判断IP的正确性
        /// </summary>
        private bool isIP(string IpStr)
        {
            bool state = false;
            try
            {
                // Parse throws on text it cannot read, which the catch turns into false; it also
                // accepts IPv6 forms.
                System.Net.IPAddress ip = System.Net.IPAddress.Parse(IpStr);
                state = true;
            }
            catch
            {
                state = false;
            }
            return state;
        }
    }
}
