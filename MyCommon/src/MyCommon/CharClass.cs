using System.Text;

namespace MyCommon
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public class CharClass
    {
        /// <summary>
        /// 逗号结尾的 id 列表 (如 "a1,b2,") 是否含有整个 id, 不把较长 id 的尾部当作它
        /// </summary>
        public static bool ContainsId(string idList, string id)
        {
            return ("," + idList).IndexOf("," + id + ",") > -1;
        }

        /// <summary>
        /// 从逗号结尾的 id 列表中去掉整个 id, 较长的 id 保持不变
        /// </summary>
        public static string RemoveId(string idList, string id)
        {
            return ("," + idList).Replace("," + id + ",", ",").Substring(1);
        }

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
