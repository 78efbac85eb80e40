/*
 * Printable keys are collected in a buffer instead of being typed, and Enter passes the whole
 * buffer to CardNO. CardNO formats it into Text with a separator after every four characters.
 * Reading CardNO strips the separator again, so the card number and the displayed text convert
 * both ways.
 */
using System.Text;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 刷卡(扫码)文本框: 扫码枪逐个送来的字符先收集起来, 收到回车后一次写入文本框,
    /// 所以TextChanged只在整个卡号到齐时触发一次。
    /// 显示时卡号每4位用SplitChar隔开(SplitChar为'\0'时不隔开), CardNO是去掉分隔符的卡号。
    /// </summary>
    public class CardTextBox : WaterTextBox
    {
        private char _splitChar = '\0';

        /// <summary>
        /// 正在收集的字符
        /// </summary>
        private StringBuilder inputBuffer = new StringBuilder();

        /// <summary>
        /// 分隔字符
        /// </summary>
        public char SplitChar
        {
            get { return _splitChar; }
            set { _splitChar = value; }
        }

        /// <summary>
        /// 卡号(不含分隔字符)
        /// </summary>
        public string CardNO
        {
            get
            {
                if (_splitChar == '\0')
                {
                    return this.Text;
                }
                return this.Text.Replace(_splitChar.ToString(), "");
            }
            set
            {
                string cardNo = value ?? "";
                if (_splitChar == '\0')
                {
                    this.Text = cardNo;
                    return;
                }
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < cardNo.Length; i++)
                {
                    // A separator goes before each index divisible by four except 0, so
                    // "123456789" with '-' shows as "1234-5678-9".
                    if (i > 0 && i % 4 == 0)
                    {
                        text.Append(_splitChar);
                    }
                    text.Append(cardNo[i]);
                }
                this.Text = text.ToString();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // A read-only box neither buffers keys nor swallows them.
            if (this.ReadOnly)
            {
                return;
            }
            if (e.KeyChar == '\r')
            {
                //回车: 一次写入收集到的卡号
                if (inputBuffer.Length > 0)
                {
                    this.CardNO = inputBuffer.ToString();
                    inputBuffer.Length = 0;
                }
                // Enter is swallowed even when the buffer is empty, so it never reaches the
                // underlying text box.
                e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && e.KeyChar != _splitChar)
            {
                // Marking the key handled stops printable keys appearing one by one. Control keys
                // such as Backspace fall through and edit Text directly, and typed separator
                // characters are not buffered.
                inputBuffer.Append(e.KeyChar);
                e.Handled = true;
            }
        }
    }
}
