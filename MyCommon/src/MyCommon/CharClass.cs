using System.Text;

namespace MyCommon
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public class CharClass
    {
        /// <summary>
        /// 按显示宽度截取字符串 (汉字等大于 255 的字符占两个), 超出长度时截断并加上后缀
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <param name="len">最大长度</param>
        /// <param name="suffix">截断后追加的后缀, 如 "..."</param>
        public static string GetChar(string str, int len, string suffix = "")
        {
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }
            int sumLen = 0;
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                int charLen = c > 255 ? 2 : 1;
                if (sumLen + charLen > len)
                {
                    return sb.ToString() + suffix;
                }
                sumLen += charLen;
                sb.Append(c);
            }
            return str;
        }
    }
}
