/*
 * Builds printer command strings from control characters and pads text to a fixed column width for
 * receipt printing. The 88 and 220 size and color methods only map their input codes to an
 * internal code and call FontSize or FontColor, which emit the control characters. Justification,
 * reached through HorLocation, wraps one line of text between an alignment prefix and a reset to
 * left alignment. Get88Str and Get220Str treat any character above code 255 as wider than one
 * column while truncating, then pad using GetStrLen's count of 2 columns for such characters.
 * CashDrawer and OpenDrawer drive the drawer through BeiYangOPOS calls instead of returning text.
 */
using System;

namespace MyPrint
{
    public class POSCommand
    {
        //切纸命令
        public static string CutPaperCommand = "\x001c!\0" + "\x001Bd\t\x001Bi";

        //! n 详细说明
        //  n         含义
        //  0 - 15    设定选择和取消选定模式选择全部“FontB”和“double-high”。 
        //            每位的定义见下文。忽略不支持的功能。
        //16 - 31     未定义
        //32 - 47     设定选择和取消选定下划线模式
        //            选择全部双宽模式和双高模式
        //            每位的定义见下文
        //48 - 63     定的值不影响同一行以及随后行的字符        
        //  
        //  
        //n                       功能
        // 0                        全部正常
        // 1                        FontB
        //16                        双高
        //32                       一个点下划线
        // 4                       黑色反显
        // 8								强调
        //48                       双宽

        /// <summary>
        /// 整理打印字号调整命令
        /// </summary>
        /// <param name="Size">字号大小</param>
        /// <returns>打印字号调整命令</returns>
        public static string FontSize(string Size)
        {
            // Each case joins an FS ! command (char 28) and an ESC ! command (char 27). Sizes "2"
            // and "4" pass a space, char 32, as the ESC ! argument, where the others pass 0 or 48.
            // Any size outside "1" to "5", null included, matches no case and yields an empty
            // string, so no size change is sent.
            string str = "";
            switch (Size)
            {
                case "1":
                    str = ((char)28) + "!" + ((char)0) + ((char)27) + "!" + ((char)0);
                    break;
                case "2":
                    str = ((char)28) + "!" + ((char)4) + ((char)27) + "!" + ' ';
                    break;
                case "3":
                    str = ((char)28) + "!" + ((char)8) + ((char)27) + "!" + ((char)0);
                    break;
                case "4":
                    str = ((char)28) + "!" + ((char)12) + ((char)27) + "!" + ' ';
                    break;
                case "5":
                    str = ((char)28) + "!" + ((char)12) + ((char)27) + "!" + ((char)48);
                    break;
            }
            return str;
        }

        /// <summary>
        /// 整理88mm打印机打印字号调整命令
        /// </summary>
        /// <param name="Size">字号大小</param>
        /// <returns>打印字号调整命令</returns>
        public static string FontSize_88(string Size)
        {
            //默认正常
            string Fsize = "1";
            // Maps "12", "24", "48" and "96" to sizes "1" to "4". Any other value keeps the
            // default "1", so an unknown size still sends the size-1 command instead of nothing.
            switch (Size)
            {
                case "12":
                    Fsize = "1";
                    break;
                case "24":
                    Fsize = "2";
                    break;
                case "48":
                    Fsize = "3";
                    break;
                case "96":
                    Fsize = "4";
                    break;
            }

            return FontSize(Fsize);
        }

        /// <summary>
        /// 整理200打印机打印字号调整命令
        /// </summary>
        /// <param name="Size">字号大小</param>
        /// <returns>打印字号调整命令</returns>
        public static string FontSize_220(string Size)
        {
            //默认正常
            string Fsize = "1";
            // Same mapping as FontSize_88, except that "96" selects size "5", whose ESC ! argument
            // is 48 instead of a space.
            switch (Size)
            {
                case "12":
                    Fsize = "1";
                    break;
                case "24":
                    Fsize = "2";
                    break;
                case "48":
                    Fsize = "3";
                    break;
                case "96":
                    Fsize = "5";
                    break;
            }

            return FontSize(Fsize);
        }

        /// <summary>
        /// 整理打印字体颜色选择命令
        /// </summary>
        /// <param name="Color">字体颜色</param>
        /// <returns>打印字体颜色选择命令</returns>
        public static string FontColor(string Color)
        {
            //默认黑色
            string str = "";
            // Codes "1" and "2" produce a GS B command (char 29), and "5" and "6" an ESC r
            // command, each with argument 0 or 1. Any other code, including the empty string that
            // the wrappers pass for unknown input, returns an empty string.
            switch (Color)
            {
                case "1":
                    str = ((char)29) + "B" + ((char)0);
                    break;
                case "2":
                    str = ((char)29) + "B" + ((char)1);
                    break;
                case "5":
                    str = ((char)27) + "r" + ((char)0);
                    break;
                case "6":
                    str = ((char)27) + "r" + ((char)1);
                    break;
            }
            return str;
        }

        /// <summary>
        /// 整理88mm打印机打印字体颜色选择命令
        /// </summary>
        /// <param name="Color">类型0：黑白、1：双间色</param>
        /// <returns>打印字体颜色选择命令</returns>
        public static string FontColor_88(string Color)
        {
            //默认黑色
            string Fsize = "";
            // "0" maps to FontColor code "1" and "1" maps to "2", both GS B. Any other value
            // leaves Fsize empty, so no color command is emitted.
            switch (Color)
            {
                case "0":
                    Fsize = "1";
                    break;
                case "1":
                    Fsize = "2";
                    break;
            }

            return FontColor(Fsize);
        }

        /// <summary>
        /// 整理200mm打印机打印字体颜色选择命令
        /// </summary>
        /// <param name="Color">类型0：黑白、1：双间色</param>
        /// <returns>打印字体颜色选择命令</returns>
        public static string FontColor_220(string Color)
        {
            //默认黑色
            string Fsize = "";
            // The 220 variant selects the ESC r pair ("5" and "6") instead. Unknown input again
            // yields an empty string.
            switch (Color)
            {
                case "0":
                    Fsize = "5";
                    break;
                case "1":
                    Fsize = "6";
                    break;
            }

            return FontColor(Fsize);
        }

        /// <summary>
        /// 整理打印文字位置调整命令
        /// </summary>
        /// <param name="Mode">对齐模式0左对齐1居中2右对齐</param>
        /// <param name="Info">打印内容</param>
        /// <returns>整理后的字符串</returns>
        public static string Justification(int Mode, string Info)
        {
            // A Mode outside 0 to 2 leaves str empty, so the text prints under whatever alignment
            // is already active.
            string str = "";
            switch (Mode)
            {
                case 0:
                    str = ((char)27) + "a" + ((char)0);
                    break;
                case 1:
                    str = ((char)27) + "a" + ((char)1);
                    break;
                case 2:
                    str = ((char)27) + "a" + ((char)2);
                    break;
            }

            // Trailing whitespace of Info is trimmed and a newline ends the line. ESC a 0 then
            // restores left alignment, so later output is not affected. A null Info throws
            // NullReferenceException at TrimEnd.
            return str + Info.TrimEnd() + '\n' + ((char)27) + "a" + ((char)0);
        }

        /// <summary>
        /// 整理打印文字位置调整
        /// </summary>
        /// <param name="Mode">2,左对齐, 4,居中, 6,右对齐</param>
        /// <param name="Info">对齐的字符串</param>
        /// <returns>整理后的字符串</returns>
        public static string HorLocation(string Mode, string Info)
        {
            // "2", "4" and "6" map to Justification modes 0, 1 and 2. Any other string, null
            // included, falls back to 0, left alignment.
            int Mode1 = 0;
            switch (Mode)
            {
                case "2":
                    Mode1 = 0;
                    break;
                case "4":
                    Mode1 = 1;
                    break;
                case "6":
                    Mode1 = 2;
                    break;
            }
            return Justification(Mode1, Info);
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        /// <param name="OpenDrawer">1:1号钱箱,2:2号钱箱</param>
        /// <returns></returns>
        public static IntPtr OpenDrawer(int OpenDrawer)
        {
            // The drawer number is shifted to zero-based before conversion, so 1 becomes 0 and 2
            // becomes 1. A drawer number of 0 or less gives a negative value, for which
            // Convert.ToUInt16 throws OverflowException. Both pulse arguments are 100.
            return BeiYangOPOS.POS_KickOutDrawer(Convert.ToUInt16(OpenDrawer - 1), 100, 100);
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        /// <param name="OpenDrawer">1:1号钱箱,2:2号钱箱</param>
        /// <returns></returns>
        public static string GetOpenDrawerInfo(int OpenDrawer)
        {
            // Pulse on and off times alike, as in OpenDrawer, each one byte below 128 so the
            // GB18030 text sent to the printer keeps it as a single byte.
            string cmdStr = ((char)27) + "p" + ((char)1) + ((char)80) + ((char)80);

            // Only 1 selects drawer byte 0. Every other number, including 2, 0 and negatives,
            // keeps the default drawer byte 1.
            if (OpenDrawer == 1)
            {
                cmdStr = ((char)27) + "p" + ((char)0) + ((char)80) + ((char)80);
            }

            return cmdStr;
        }

        #region 只能使用特殊格式打印的方法
        /// <summary>
        /// 截取88mm打印机指定长度文字，并确定打印位置
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="len">长度</param>
        /// <param name="location">位置0左对齐1中2右</param>
        /// <returns></returns>
        public static string Get88Str(string str, int len, int location)
        {
            int strlen = 0;
            // Stays the whole string when every character fits within len.
            string newstr = str;
            // strlen holds the width used so far: 2 for each character above code 255 and 1 for
            // any other. The loop stops at the first character that would push it past len and
            // keeps only the text before it. Example: "ab中文" with len 5 reaches 4 after 中; 文 would
            // make it 6, so newstr becomes "ab中".
            for (int i = 0; i < str.Length; i++)
            {
                char[] tmp = str.Substring(i, 1).ToCharArray();
                //如果是汉字则多扣除1个字符
                if (Convert.ToInt32(tmp[0]) > 255)
                {
                    //看看现有字符+要添加的字符是不是要大于len
                    if (strlen + 2 > len)
                    {
                        newstr = str.Substring(0, i);
                        break;
                    }
                    else
                    {
                        strlen += 2;
                    }
                }
                else
                {
                    if (strlen + 1 > len)
                    {
                        newstr = str.Substring(0, i);
                        break;
                    }
                    else
                    {
                        strlen = strlen + 1;
                    }
                }
            }
            string lstr = "";
            // GetStrLen uses the same 2-per-wide rule, so for len of 0 or more the result fills
            // exactly len columns. For "ab中" with len 5 the width is 4. Left alignment appends 1
            // space and right alignment prepends 1. Centering puts 0 spaces before and 1 after,
            // since the odd space goes to the right. A location other than 0 to 2 returns the
            // truncated text unpadded.
            int intstrlen = GetStrLen(newstr);
            switch (location)
            {
                case 0:
                    // A negative len empties the text and makes the pad count negative, which
                    // PadLeft rejects with ArgumentOutOfRangeException.
                    newstr = newstr + lstr.PadLeft(len - intstrlen, ' ');
                    break;
                case 1:
                    newstr = lstr.PadLeft((len - intstrlen) / 2, ' ') + newstr + lstr.PadLeft(len - intstrlen - (len - intstrlen) / 2, ' ');
                    break;
                case 2:
                    newstr = lstr.PadLeft((len - intstrlen), ' ') + newstr;
                    break;
            }

            return newstr;
        }

        /// <summary>
        /// 截取200mm打印机指定长度文字，并确定打印位置
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="len">长度</param>
        /// <param name="location">位置0左对齐1中2右</param>
        /// <returns></returns>
        public static string Get220Str(string str, double len, int location)
        {
            // Truncation here counts a character above code 255 as 1.5 columns and any other as 1,
            // against a possibly fractional len. Example: "中中中" with len 4 reaches 3 after two
            // characters; the third would make 4.5, so "中中" is kept.
            double strlen = 0;
            string newstr = str;
            for (int i = 0; i < str.Length; i++)
            {
                char[] tmp = str.Substring(i, 1).ToCharArray();
                //如果是汉字则多扣除1个字符
                if (Convert.ToInt32(tmp[0]) > 255)
                {
                    //看看现有字符+要添加的字符是不是要大于len
                    if (strlen + 1.5 > len)
                    {
                        newstr = str.Substring(0, i);
                        break;
                    }
                    else
                    {
                        strlen += 1.5;
                    }
                }
                else
                {
                    if (strlen + 1 > len)
                    {
                        newstr = str.Substring(0, i);
                        break;
                    }
                    else
                    {
                        strlen = strlen + 1;
                    }
                }
            }
            string lstr = "";
            // The pad width is measured differently: GetStrLen counts wide characters as 2, so the
            // kept text can measure more than len. A negative remainder is clamped to 0 and no
            // padding is added. Example: "中中a" with len 4 fits during truncation (1.5 + 1.5 + 1 =
            // 4) but measures 5, so it is returned unpadded.
            int intstrlen = GetStrLen(newstr);
            if (len - intstrlen < 0)
            {
                intstrlen = 0;
            }
            else
            {
                // Convert.ToInt32 rounds a fractional remainder to the nearest integer, with
                // halves going to the even neighbour. So len 4.5 with a measured width of 2 pads 2
                // columns.
                intstrlen = Convert.ToInt32(len - intstrlen);
            }

            switch (location)
            {
                case 0:
                    newstr = newstr + lstr.PadRight(intstrlen, ' ');
                    break;
                case 1:
                    // Centering puts the smaller half before the text: a remainder of 3 gives 1
                    // space before and 2 after.
                    newstr = lstr.PadLeft(intstrlen / 2, ' ') + newstr + lstr.PadRight(intstrlen - intstrlen / 2, ' ');
                    break;
                case 2:
                    newstr = lstr.PadLeft((intstrlen), ' ') + newstr;
                    break;
            }

            return newstr;
        }

        /// <summary>
        /// Returns the width in columns: Length plus one extra for each character above code 255,
        /// so "ab中" gives 4. A null ss throws NullReferenceException.
        /// </summary>
        public static int GetStrLen(string ss)
        {
            char[] tmp = ss.ToCharArray();
            int strlen = ss.Length;
            for (int i = 0; i < tmp.Length; i++)
            {
                if (Convert.ToInt32(tmp[i]) > 255)
                {
                    strlen = strlen + 1;
                }
            }
            return strlen;
        }
        #endregion
    }

    /// <summary>
    /// Sends a fixed drawer command straight to a port, independent of POSCommand's text commands.
    /// </summary>
    public class CashDrawer
    {
        /// <summary>
        /// OpenDrawer writes these bytes as they are, so unlike the string from GetOpenDrawerInfo,
        /// no text encoding step is involved.
        /// </summary>
        static byte[] commandOpenDrawer = new byte[] { 27, 112, 0, 50, 200 };

        public static void OpenDrawer(string strPort, int nBaudRate)
        {
            BeiYangOPOS pos = new BeiYangOPOS();
            bool bResult = false;
            {
                bResult = pos.OpenPort(strPort, nBaudRate);
            }

            // The command is written and the port closed only when OpenPort succeeds. On failure
            // the method returns without reporting anything to the caller.
            if (bResult)
            {
                BeiYangOPOS.POS_WriteFile(pos.POS_IntPtr, commandOpenDrawer, Convert.ToUInt32(commandOpenDrawer.Length));
                pos.ClosePrinterPort();
            }
        }
    }
}
