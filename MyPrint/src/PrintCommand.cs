/*
 * Provides drawing and text-layout helpers for printing through System.Drawing. They are reached
 * through one lazily created shared instance, or statically for the fixed-width text helpers. Each
 * Graphics-based method draws at a given top and returns the top for whatever is printed next, so
 * callers chain them down the page. DrawStringWrap relies on GetStringRows to break text into rows
 * that fit a pixel width. Get88Str, GetStrLen and GetRowData work in character columns, where a
 * char above code 255 counts as two, and split, pad and join cells into fixed-width lines;
 * GetNewImage scales images to a given size.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;

/// <summary>
/// 印刷共通
/// 
/// </summary>
public class PrintCommand
{
    //实例
    public static PrintCommand myPrintCommand = null;

    /// <summary>
    /// 获得实例
    /// </summary>
    /// <returns>相应实例</returns>
    public static PrintCommand Instance()
    {
        // The instance is created on the first call and reused afterwards; the public field can
        // also be set directly, and a null there makes the next call create a new one.
        if (myPrintCommand == null)
        {
            myPrintCommand = new PrintCommand();
        }
        return myPrintCommand;
    }


    /// <summary>
    /// 其所有已安装的打印机
    /// </summary>
    /// <returns>已安装的打印机列表</returns>
    public List<string> GetLocalPrinters()
    {
        List<string> printer = new List<string>();

        // Any exception while enumerating is swallowed, so the caller gets the names gathered so
        // far, possibly an empty list, instead of an error.
        try
        {
            foreach (string fPrinterName in PrinterSettings.InstalledPrinters)
            {
                // Duplicates are skipped, so each name appears once, in enumeration order.
                if (!printer.Contains(fPrinterName))
                {
                    printer.Add(fPrinterName);
                }
            }
        }
        catch (Exception)
        {

        }

        return printer;
    }

    /// <summary>
    /// 打印虚线
    /// </summary>
    /// <param name="graphic">绘图区域</param>
    /// <param name="topLocation">虚线起始位置</param>
    /// <param name="paperWith">纸长度</param>
    /// <param name="printWith">打印长度</param>
    /// <returns></returns>
    public int DrawLineWrap(Graphics graphic, int topLocation, int paperWith, int printWith)
    {
        //虚线上的点
        Pen dotLine = new Pen(Color.Black, 1);
        dotLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

        //如果打印长度小于纸张长度，则打印长度为虚线宽度
        int realWith = paperWith;
        // The line length is the smaller of the two widths; for example, paper 300 and print 280
        // draw from x 0 to 280, and the returned top is 3 below the line.
        if (printWith < paperWith)
        {
            realWith = printWith;
        }

        //画虚线
        graphic.DrawLine(dotLine, 0, topLocation, realWith, topLocation);

        //下移虚线位置
        topLocation += 3;

        //返回虚线位置
        return topLocation;
    }

    /// <summary>
    /// 打印实线
    /// </summary>
    /// <param name="graphic">绘图区域</param>
    /// <param name="topLocation">实线起始位置</param>
    /// <param name="paperWith">纸长度</param>
    /// <param name="printWith">打印长度</param>
    /// <returns></returns>
    public int DrawSolidLineWrap(Graphics graphic, int topLocation, int paperWith, int printWith)
    {
        //实线画笔
        Pen dotLine = new Pen(Color.Black, 0.5f);

        //实线
        dotLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

        //如果打印长度小于纸张长度，则打印长度为实线宽度
        int realWith = paperWith;
        // Same width rule as DrawLineWrap, but the line is inset 10 units at each end, so paper
        // 300 and print 280 draw from x 10 to 270.
        if (printWith < paperWith)
        {
            realWith = printWith;
        }

        //画实线
        graphic.DrawLine(dotLine, 10, topLocation, realWith - 10, topLocation);

        //下移实线位置
        topLocation += 3;

        //返回实线位置
        return topLocation;
    }

    /// <summary>
    /// 打印文字
    /// </summary>
    /// <param name="graphic">绘图区域</param>
    /// <param name="font">字体</param>
    /// <param name="text">文字</param>
    /// <param name="recangle">打印区域</param>
    /// <param name="alignment">居中方式</param>
    /// <param name="isinverts">是否反色</param>
    /// <returns>返回下一行打印位置</returns>
    public int DrawStringWrap(Graphics graphic, Font font, String text, Rectangle recangle, StringAlignment alignment, bool isinverts)
    {
        //通过打印区域大小获得分行文字
        List<string> fRows = GetStringRows(graphic, font, text, recangle.Width);

        //行位置相对为一行的高度
        int rowTopLocation = (int)(Math.Ceiling((double)graphic.MeasureString("测试\\", font).Height));

        //通过打印区域大小获得打印行数
        int rowPrintCount = recangle.Height / rowTopLocation;
        // Every row is one fixed height, measured from a constant sample string, and integer
        // division drops any partial row. For example, height 100 with a row height of 17 allows 5
        // rows; with 8 wrapped rows only the first 5 are drawn, the rest are not printed, and the
        // return value is Top + 85.
        int rowCount = rowPrintCount < fRows.Count ? rowPrintCount : fRows.Count;

        //行格式设置(居中方式)
        StringFormat fStrFmt = new StringFormat();
        fStrFmt.Alignment = alignment;
        fStrFmt.LineAlignment = StringAlignment.Near;
        // Trailing spaces are measured so padded column text keeps its width under centre or right
        // alignment. NoClip：Mono 打印时文字与裁剪区域所用单位不同，不加会把整行文字裁掉
        fStrFmt.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
        // Each row gets its own rectangle one row high, stacked down from the top of the area, so
        // alignment applies to each row separately.
        for (int i = 0; i < rowCount; ++i)
        {
            //计算环绕文字绘图矩形

            Rectangle rowRect = new Rectangle(recangle.Left, recangle.Top + rowTopLocation * i, recangle.Width, rowTopLocation);

            Color backColor = Color.Black;
            // In inverted mode the row rectangle is filled black first and the text is drawn white
            // over it; otherwise black text goes on the existing background.
            if (isinverts == true)
            {
                //打印反色矩形
                graphic.FillRectangle(Brushes.Black, rowRect);
                backColor = Color.White;
            }

            //在矩形中画行文字
            graphic.DrawString(fRows[i].ToString(), font, new SolidBrush(backColor), rowRect, fStrFmt);

        }

        //通过行文字占用行数，计算下一部分文字绘图开始位置
        return recangle.Top + rowTopLocation * rowCount;
    }

     /// <summary>
    /// 打印文字，如果绘制行数超过allowRowCount则绘制只能绘制allowRowCount行
    /// 调用此公共方法举例：
    /// e.Location = PrintCommand.Instance().DrawStringWrap(e.Graphics, printFont, "测试绕行InTheEnd/r/n/r/n/r/nthat.helpful.php", new Rectangle(0, e.Location, rectangle.Width * 3, rectangle.Height * 3), StringAlignment.Near, false, 1);
    /// </summary>
    /// <param name="graphic">绘图区域</param>
    /// <param name="font">字体</param>
    /// <param name="text">文字</param>
    /// <param name="recangle">打印区域</param>
    /// <param name="alignment">居中方式</param>
    /// <param name="isinverts">是否反色</param>
    /// <param name="allowRowCount">最多绘制行数</param>
    /// <returns>返回下一行打印位置</returns>
    public int DrawStringWrap(Graphics graphic, Font font, String text, Rectangle recangle, StringAlignment alignment, bool isinverts,int allowRowCount)
    {
        //通过打印区域大小获得分行文字
        List<string> fRows = GetStringRows(graphic, font, text, recangle.Width);

        //行位置相对为一行的高度
        int rowTopLocation = (int)(Math.Ceiling((double)graphic.MeasureString("测试\\", font).Height));

        //通过打印区域大小获得打印行数
        int rowPrintCount = recangle.Height / rowTopLocation;
        int rowCount = rowPrintCount < fRows.Count ? rowPrintCount : fRows.Count;
        // allowRowCount only lowers the count already limited by area height and row total. For
        // example, 5 fitting rows with allowRowCount 1 draw one row and return Top plus one row
        // height, and 0 draws nothing and returns Top.
        if (rowCount > allowRowCount)
        {
            rowCount = allowRowCount;
        }

        //行格式设置(居中方式)
        StringFormat fStrFmt = new StringFormat();
        fStrFmt.Alignment = alignment;
        fStrFmt.LineAlignment = StringAlignment.Near;
        fStrFmt.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
        for (int i = 0; i < rowCount; ++i)
        {
            //计算环绕文字绘图矩形

            Rectangle rowRect = new Rectangle(recangle.Left, recangle.Top + rowTopLocation * i, recangle.Width, rowTopLocation);

            Color backColor = Color.Black;
            if (isinverts == true)
            {
                //打印反色矩形
                graphic.FillRectangle(Brushes.Black, rowRect);
                backColor = Color.White;
            }

            //在矩形中画行文字
            graphic.DrawString(fRows[i].ToString(), font, new SolidBrush(backColor), rowRect, fStrFmt);

        }

        //通过行文字占用行数，计算下一部分文字绘图开始位置
        return recangle.Top + rowTopLocation * rowCount;
    }

    /// <summary>
    /// 根据打印区域获得分行的文字
    /// </summary>
    /// <param name="graphic">绘图区域</param>
    /// <param name="font">字体</param>
    /// <param name="text">文字</param>
    /// <param name="width">打印区域</param>
    /// <returns>分行文字</returns>
    public List<string> GetStringRows(Graphics graphic, Font font, String text, int width)
    {
        int start = 0;
        int stop = 0;
        int length = 0;
        string fRow = "";
        List<string> fRows = new List<string>();


        // Text is split on CRLF only, so a lone LF or CR stays inside a piece and is measured like
        // any other character; an empty piece between two CRLFs has no characters and adds no row.
        string[] fRowStrings = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
       
        for (int n = 0; n < fRowStrings.Length; n++)
        {
            start = 0;
            stop = 0;
            // When text ends with CRLF, Split yields an empty last piece, which is replaced by the
            // CRLF itself, so the trailing break becomes a row of its own.
            if (n == fRowStrings.Length - 1)
            {
                if (text.EndsWith("\r\n"))
                {
                    fRow = fRowStrings[n].ToString() + "\r\n";
                }
                else
                {
                    fRow = fRowStrings[n].ToString();
                }
            }
            else
            {
                fRow = fRowStrings[n].ToString() ;
            }
            length = fRow.Length;
            // Each step measures the row from start through i with a layout width of 1000, so the
            // measurement itself does not wrap. When that exceeds width, the row up to i - 1 is
            // emitted and i begins the next row. For example, with room for three characters,
            // abcdefg emits abc at i 3, def at i 6, and g as the remainder.
            for (int i = 0; i < length; ++i)
            {
                stop = i;
                if (graphic.MeasureString(fRow.Substring(start, (stop - start + 1)), font, 1000, StringFormat.GenericDefault).Width > width)
                {
                    fRows.Add(fRow.Substring(start, stop - start));
                    start = stop;
                }

                // At the last character, whatever remains from start is emitted, so no text after
                // the final break is dropped.
                if (i == (length - 1))
                {
                    if (!string.IsNullOrEmpty(fRow.Substring(start)))
                    {
                        fRows.Add(fRow.Substring(start));
                    }

                }
            }
        }
        return fRows;

    }

   

    /// <summary>
    /// 更改图片大小
    /// </summary>
    /// <param name="oldImgPath">原图片路径</param>
    /// <param name="newWidth">新图片大小宽</param>
    /// <param name="newHeight">新图片大小高</param>
    /// <returns>新图片</returns>
    public Image GetNewImage(String oldImgPath, int newWidth, int newHeight)
    {
        // The file is loaded into an Image and then scaled to exactly newWidth by newHeight,
        // without keeping the original aspect ratio.
        Image fOldImg = Image.FromFile(oldImgPath);
        Image fNewImg = fOldImg.GetThumbnailImage(newWidth, newHeight, new Image.GetThumbnailImageAbort(IsTrue), IntPtr.Zero);
        return fNewImg;
    }

    /// <summary>
    /// 更改图片大小
    /// </summary>
    /// <param name="oldImg">原图片</param>
    /// <param name="newWidth">新图片大小宽</param>
    /// <param name="newHeight">新图片大小高</param>
    /// <returns>新图片</returns>
    public Image GetNewImage(Image oldImg, int newWidth, int newHeight)
    {

        // Same scaling as the path overload, applied to an image the caller already holds; the
        // result is a new Image.
        Image fNewImg = oldImg.GetThumbnailImage(newWidth, newHeight, new Image.GetThumbnailImageAbort(IsTrue), IntPtr.Zero);
        return fNewImg;
    }

    //更改图片用
    private bool IsTrue()
    {
        // Passed as the abort callback that GetThumbnailImage requires; it returns true whenever
        // it is called.
        return true;
    }

    /// <summary>
    /// 截取字符
    /// </summary>
    /// <param name="str">原字符</param>
    /// <param name="len">截取长度</param>
    /// <param name="location">截取的字符的位置 (0 左对齐 1 左右对齐 2 右对齐)</param>
    /// <returns>截取后字符</returns>
    public static ArrayList Get88Str(string str, int len, int location)
    {
       
        // Null or empty str, or len 0, gives an empty list; otherwise the list holds each segment
        // as a string.
        ArrayList fAlCHN = new System.Collections.ArrayList();
        //如果为空或为"" 则返回空长度
        if (string.IsNullOrEmpty(str) || len == 0)
        {
            return fAlCHN;
        }
        else
        {
            int sumlen = 0;

            int i = 0;
            // The scan counts display width in sumlen, a char above code 255 counting 2 and any
            // other 1. For example, ab followed by one wide char and then c, with len 3, gives the
            // segments ab and wide-char-plus-c, because ab reaches width 2 and the wide char would
            // push it to 4.
            while (i < str.Length)
            {
                char[] ss = str.Substring(i, 1).ToCharArray();
                if (Convert.ToInt32(ss[0]) > 255)
                { // char[2]
                    if (sumlen + 2 > len && i > 0)
                    {
                        // Once the next char would overflow len, the prefix becomes a segment and
                        // the scan restarts on the remainder with its counters reset. A
                        // double-width char that starts a segment is always taken, so with len 1
                        // it forms a segment of its own.
                        fAlCHN.Add(str.Substring(0, i));
                        str = str.Substring(i);
                        i = 0;
                        sumlen = 0;
                        continue;
                    }
                    else
                    {
                        sumlen = sumlen + 2;
                    }
                }
                else
                { // char[1]         
                    // No i > 0 guard is needed here when len is at least 1, because a single-width
                    // char at the start of a segment always fits, so such a segment is never
                    // empty.
                    if (sumlen + 1 > len)
                    {
                        fAlCHN.Add(str.Substring(0, i));
                        str = str.Substring(i);
                        i = 0;
                        sumlen = 0;
                        continue;
                    }
                    else
                    {
                        sumlen = sumlen + 1;
                    }
                           
                }           
                       
                // Once the last char of the current remainder is accepted, the remainder is the
                // final segment, and the loop then ends because i passes its length.
                if (i == str.Length - 1)
                {
                    fAlCHN.Add(str);
                }
                i = i + 1;
            }

            //用空格补齐长度
            string newStr = "";
            string newCharForNull = "";
            int newLen = 0;
            // Each segment is padded with spaces to len display columns, using GetStrLen, so ab
            // with len 3 becomes ab plus one space under location 0. A segment already at or over
            // len, such as a lone wide char with len 1, gets no padding, and a location other than
            // 0, 1 or 2 leaves segments unpadded.
            for (int j = 0; j < fAlCHN.Count; j++)
            {
                newStr = string.Concat(fAlCHN[j]);
                newLen = GetStrLen(newStr);

                switch (location)
                {
                    case 0:
                        fAlCHN[j] = newStr + newCharForNull.PadLeft(Math.Max(len - newLen, 0), ' ');
                        break;
                    case 1:
                        // For centring, the left side gets (len - newLen) / 2 spaces and the right
                        // side the rest; for example, a gap of 3 pads 1 and 2.
                        fAlCHN[j] = newCharForNull.PadLeft(Math.Max((len - newLen) / 2, 0), ' ') + newStr + newCharForNull.PadLeft(Math.Max(len - newLen - (len - newLen) / 2, 0), ' ');
                        break;
                    case 2:
                        fAlCHN[j] = newCharForNull.PadLeft(Math.Max(len - newLen, 0), ' ') + newStr;
                        break;
                    default:
                        break;
                }
            }
       
            return fAlCHN;
        }
    }

    /// <summary>
    /// 取得字符串长度 (汉字占两个)
    /// </summary>
    /// <param name="ss">原字符串</param>
    /// <returns>字符串长度</returns>
    public static int GetStrLen(string ss)
    {
        // Starts from the char count and adds 1 for each char above code 255, so such chars count
        // as two columns; one ASCII char plus one such char gives 3. ss must not be null.
        char[] sschar = ss.ToCharArray();
        int strLength = ss.Length;
        for (int i = 0; i < sschar.Length; i++)
        {
            if (Convert.ToInt32(sschar[i]) > 255)
            {
                strLength += 1;
            }
        }
        return strLength;

    }

    /// <summary>
    /// 取得不定长数据打印格式（用于数据库数据读出用）
    /// </summary>
    /// <param name="alColumn1">第一列数据</param>
    /// <param name="alColumn2">第二列数据</param>
    /// <param name="alColumn3">第三列数据</param>
    /// <param name="len1">第一列占列数</param>
    /// <param name="len2">第二列占列数</param>
    /// <param name="len3">第三列占列数</param>
    /// <returns></returns>
    public static ArrayList GetRowData(ArrayList alColumn1, ArrayList alColumn2, ArrayList alColumn3, int len1, int len2, int len3)
    {
        // The output has as many lines as the longest column; shorter columns are filled with
        // blank cells.
        int countMax = alColumn1.Count;
        if (alColumn2.Count > countMax)
        {
            countMax = alColumn2.Count;
        }
        if (alColumn3.Count > countMax)
        {
            countMax = alColumn3.Count;
        }
       

        ArrayList al = new ArrayList();

        string nullString = "";
        // Each line is cell 1, two spaces, cell 2, two spaces, cell 3, and a missing cell becomes
        // len1, len2 or len3 spaces. For example, columns of 2, 3 and 1 items give 3 lines, and
        // the third is len1 spaces, two spaces, the third item of column 2, two spaces, then len3
        // spaces. Cells that exist are used as they are, so columns line up only if those cells
        // already have those widths, as Get88Str output with the same lengths does.
        for (int i = 0; i < countMax; i++)
        {
            if (alColumn1.Count > i)
            {
                al.Add(alColumn1[i]);
            }
            else
            {
                al.Add(nullString.PadLeft(len1, ' '));
            }

            if (alColumn2.Count > i)
            {
                // al[i] holds an object, so + concatenates its string form with the separator and
                // the next cell, storing a string back.
                al[i] = al[i] + "  " + alColumn2[i];
            }
            else
            {
                al[i] = al[i] + "  " + nullString.PadLeft(len2, ' ');
            }

            if (alColumn3.Count > i)
            {
                al[i] = al[i] + "  " + alColumn3[i];
            }
            else
            {
                al[i] = al[i] + "  " + nullString.PadLeft(len3, ' ');
            }

        }
        return al;
    }
}
