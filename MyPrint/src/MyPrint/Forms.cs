/*
 * Holds the receipt layout templates and the shared helpers that print one template line. Init
 * deletes custom templates that belong to other chain ids. It then loads each XML layout from
 * PrintModel into a public DataTable field, using a chain-specific copy from CustomPrintModel for
 * kitchen and checkout, and it must run before any printer code reads those fields. Callers such
 * as PrintDaySalesSummary reach the single instance through Instance, turn each template row into
 * a Font and a StringAlignment with GetTextFont and GetTextHorizontalAlignment, and print it with
 * PrintLine, which either sends bytes to a driverless BeiYangOPOS port or draws on a Graphics.
 * isHasPrintmachine picks the usable printers and rotates between production lines through
 * alUsedProductionLine, which persists across calls on the instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MyModel;
using MyCommon;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace MyPrint
{
    public class Forms
    {
        /// <summary>
        /// Each template table starts empty, so a layout whose file is absent or was never loaded
        /// prints zero rows; Init replaces the table when its file loads.
        /// </summary>
        public DataTable dtCheckOut_80 = new DataTable();

        public DataTable dtCheckOut_58 = new DataTable();

        public DataTable dtShift_80 = new DataTable();

        public DataTable dtShift_58 = new DataTable();

        public DataTable dtKichen_80 = new DataTable();

        public DataTable dtKichen_58 = new DataTable();

        public DataTable dtLable_40_30 = new DataTable();

        public DataTable dtRechargeBill_80 = new DataTable();

        public DataTable dtRechargeBill_58 = new DataTable();

        public DataTable dtDaySalesSummary_80 = new DataTable();

        public DataTable dtDaySalesSummary_58 = new DataTable();

        public DataTable dtProductSalesDetail_80 = new DataTable();

        public DataTable dtProductSalesDetail_58 = new DataTable();

        /// <summary>
        /// Created on the first Instance call and then shared, so the loaded templates and
        /// alUsedProductionLine live for the whole process unless this field is reset.
        /// </summary>
        public static Forms myForms = null;

        /// <summary>
        /// pplId values of production lines already handed out by the first isHasPrintmachine
        /// overload; it is rebuilt from scratch once every enabled line has been used.
        /// </summary>
        private ArrayList alUsedProductionLine = new ArrayList();

        public Forms()
        { }

        public static Forms Instance()
        {
            if (myForms == null)
            {
                myForms = new Forms();
            }
            return myForms;
        }
        /// <summary>
        /// 打印XML文件转换成DataTable
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="dtXml"></param>
        private void XMl2DataTable(string xmlPath, ref DataTable dtXml)
        {
            // Templates are looked up next to the executable, e.g. the name "Shift_80.xml"
            // resolves to the startup folder, then PrintModel, then Shift_80.xml.
            string strPath = Path.Combine(Application.StartupPath, "PrintModel", xmlPath);
            // A missing file leaves dtXml untouched, so the caller keeps whatever table the field
            // already held.
            if (!File.Exists(strPath))
            {
                return;
            }
            try
            {
                DataSet dsXml = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are skipped and no resolver is set, so the reader fetches no external
                // entities or referenced files.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(strPath, settings))
                {
                    // ReadXml infers the schema from the data: every print_template element
                    // becomes one row, and its child elements or attributes become columns such as
                    // text1, location_x1 or font_size, which the printing code reads by name.
                    dsXml.ReadXml(reader);
                }
                // The lookup is by table name, so the template's repeated element must be named
                // print_template.
                dtXml = dsXml.Tables["print_template"];
            }
            catch (Exception ex)
            {
                // Any read failure swaps in an empty table, so that template prints nothing
                // instead of throwing to the caller; the error text goes to the log.
                dtXml = new DataTable();
                Log.BugInfo("加载打印《" + xmlPath + "》失败！" + "\r\n", ex.ToString(), "");
            }
        }
        /// <summary>
        /// 判断是否存在自定义小票
        /// </summary>
        /// <param name="xmlName"></param>
        /// <param name="chainId"></param>
        /// <param name="dtXml"></param>
        private void XMl2DataTable(string xmlName, string chainId, ref DataTable dtXml)
        {
            // Starts from the default PrintModel path and switches to the chain-specific copy only
            // when that file exists.
            string strPath = Path.Combine(Application.StartupPath, "PrintModel", xmlName);
            string strCustomeModelPathDirectory = Path.Combine(Application.StartupPath, "CustomPrintModel");
            if (Directory.Exists(strCustomeModelPathDirectory))
            {
                // The custom name strips ".xml" and appends the chain id, e.g. "CheckOut_80.xml"
                // with chainId "12" becomes CheckOut_80_12.xml inside CustomPrintModel.
                strCustomeModelPathDirectory = Path.Combine(Application.StartupPath, "CustomPrintModel", xmlName.Replace(".xml", "") + "_" + chainId + ".xml");
                if (File.Exists(strCustomeModelPathDirectory))
                {
                    strPath = strCustomeModelPathDirectory;
                }
            }

            if (!File.Exists(strPath))
            {
                return;
            }
            // From here on the loading matches the first overload, including the empty table on
            // failure.
            try
            {
                DataSet dsXml = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(strPath, settings))
                {
                    dsXml.ReadXml(reader);
                }
                dtXml = dsXml.Tables["print_template"];
            }
            catch (Exception ex)
            {
                dtXml = new DataTable();
                Log.BugInfo("加载打印《" + xmlName + "》失败！" + "\r\n", ex.ToString(), "");
            }
        }
        /// <summary>
        /// Must run before any printing, because the print classes read the template fields
        /// directly; calling it again reloads every layout.
        /// </summary>
        public void Init(string chainId)
        {
            string customeModelPathDirectory = Path.Combine(Application.StartupPath, "CustomPrintModel");
            if (Directory.Exists(customeModelPathDirectory))
            {
                // Every file in CustomPrintModel whose name does not end in _chainId.xml is
                // deleted, so only the current chain's custom templates remain; a file that cannot
                // be deleted is skipped silently.
                string[] sDirs = Directory.GetFiles(customeModelPathDirectory);
                foreach (string strPath in sDirs)
                {
                    // The path and the suffix are both lower-cased before the suffix check, so
                    // letter case in chainId does not matter.
                    if (!strPath.ToLower().EndsWith(("_" + chainId + ".xml").ToLower()))
                    {
                        try
                        {
                            File.Delete(strPath);
                        }
                        catch { }
                    }
                }
            }
            // Only the kitchen and checkout layouts use the chainId overload and can be overridden
            // by a custom file; every other layout always comes from PrintModel.
            XMl2DataTable("RechargeBill_80.xml", ref dtRechargeBill_80);
            XMl2DataTable("RechargeBill_58.xml", ref dtRechargeBill_58);

            XMl2DataTable("DaySalesSummary_80.xml", ref dtDaySalesSummary_80);
            XMl2DataTable("DaySalesSummary_58.xml", ref dtDaySalesSummary_58);

            XMl2DataTable("Lable_40_30.xml", ref dtLable_40_30);

            XMl2DataTable("Kichen_80.xml", chainId, ref dtKichen_80);
            XMl2DataTable("Kichen_58.xml", chainId, ref dtKichen_58);

            XMl2DataTable("Shift_80.xml", ref dtShift_80);
            XMl2DataTable("Shift_58.xml", ref dtShift_58);

            XMl2DataTable("CheckOut_80.xml", chainId, ref dtCheckOut_80);
            XMl2DataTable("CheckOut_58.xml", chainId, ref dtCheckOut_58);

            XMl2DataTable("ProductSalesDetail_80.xml", ref dtProductSalesDetail_80);
            XMl2DataTable("ProductSalesDetail_58.xml", ref dtProductSalesDetail_58);
        }
        /// <summary>
        /// 获取文本水平排序方式
        /// </summary>
        /// <param name="alignmentType"></param>
        /// <returns></returns>
        public StringAlignment GetTextHorizontalAlignment(string alignmentType)
        {
            // Template codes: "2" gives Center and "3" gives Far; "1", an empty string or any
            // other value falls back to Near.
            StringAlignment sa = StringAlignment.Near;
            if (alignmentType == "2")
            {
                sa = StringAlignment.Center;
            }
            else if (alignmentType == "3")
            {
                sa = StringAlignment.Far;
            }
            return sa;
        }
        /// <summary>
        /// 获取字体
        /// </summary>
        /// <param name="fontInfo"></param>
        /// <returns></returns>
        public Font GetTextFont(string fontInfo)
        {
            // Expects exactly six comma-separated parts: family, point size, then the bold,
            // italic, strikeout and underline flags. Any other count keeps the defaults of 9pt
            // regular in the default family, and a null fontInfo throws here.
            string[] strFont = fontInfo.Split(',');
            FontStyle fs = FontStyle.Regular;//常规
            string fontFamily = "黑体";//字体
            float fontSize = 9;//字体大小
            if (strFont.Length == 6)
            {
                fontFamily = strFont[0] ?? "";
                // A size that fails to parse, or parses as 0, falls back to 9; the parse uses the
                // current culture.
                float.TryParse(strFont[1] ?? "", out fontSize);
                if (fontSize == 0f)
                {
                    fontSize = 9f;
                }
                // Flags match "true" in any letter case, and each true flag is OR-ed in, e.g.
                // "Arial,12,true,false,false,true" gives 12pt Arial Bold|Underline.
                if ((strFont[2] ?? "").ToUpper() == "TRUE")
                {
                    fs = FontStyle.Bold;//加粗
                }
                if ((strFont[3] ?? "").ToUpper() == "TRUE")
                {
                    fs |= FontStyle.Italic;//斜体
                }
                if ((strFont[4] ?? "").ToUpper() == "TRUE")
                {
                    fs |= FontStyle.Strikeout;//删除线
                }
                if ((strFont[5] ?? "").ToUpper() == "TRUE")
                {
                    fs |= FontStyle.Underline;//下划线
                }
            }
            return new Font(fontFamily, fontSize, fs, GraphicsUnit.Point);
        }
        /// <summary>
        ///  走纸
        /// </summary>
        /// <param name="beiYangOPOS"></param>
        /// <param name="topLocation"></param>
        /// <param name="nLines"></param>
        /// <returns></returns>
        public int FeedLines(BeiYangOPOS beiYangOPOS, int topLocation, uint nLines)
        {
            // The paper moves only for a driverless printer and a non-zero count, yet the return
            // value is computed in both cases.
            if (beiYangOPOS != null && nLines != 0)
            {
                BeiYangOPOS.POS_FeedLines(nLines);
            }
            // Returns topLocation multiplied by the line count, e.g. 5 and 3 give 15; a count
            // above int.MaxValue makes int.Parse throw.
            return (topLocation * int.Parse(nLines.ToString()));
        }

        /// <summary>
        /// 打印行信息文本（不支持过长而换行。如果打印过长文本则需要用GetPrintMoreColumn方法获取文本信息集合，粘贴行打印）
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="font">字体</param>
        /// <param name="text">文本</param>
        /// <param name="recangle">文本容器( X轴，Y轴，会轴，纵向大小，一般纵向大小给1000未留出下一轴位置 )</param>
        /// <param name="alignment">对齐方式(左，中，右)</param>
        /// <param name="isinverts">是否反白</param>
        /// <param name="columnCount">一行打印几列(有驱动打印机不需要改字段)</param>
        /// <param name="nOrgx">打印的横坐标的起始位置(有驱动打印机不需要改字段)</param>
        /// <param name="nLines">向下走多少行</param>
        /// <param name="isLineEnd">是否换行</param>
        /// <returns></returns>
        public int PrintLine(BeiYangOPOS beiYangOPOS, System.Drawing.Graphics graphic, Font font, string text, Rectangle recangle, StringAlignment alignment, bool isinverts, int columnCount, uint nOrgx, uint nLines, bool isLineEnd, string noDriveFontSize)
        {
            // Stays 0 on the driverless path, so callers that feed the result back as the next Y
            // get 0 there; only the Graphics path returns a real position.
            int topLocation1 = 0;
            if (beiYangOPOS != null)//没有驱动打印机
            {
                // Maps the alignment to the codes "2", "4" and "6" taken by
                // PrintDescribe.GetRemark; Near, or any value the switch does not match, gives
                // "2".
                string x_alignment = "2";
                switch (alignment)
                {
                    case StringAlignment.Center:
                        x_alignment = "4";
                        break;
                    case StringAlignment.Far:
                        x_alignment = "6";
                        break;
                    case StringAlignment.Near:
                        x_alignment = "2";
                        break;
                }
                if (columnCount == 1)
                {
                    // Plain single-column text at the left edge goes as raw GB18030 bytes through
                    // WriteFile; bold text or a non-zero nOrgx goes through S_TextOut instead, so
                    // the style and offset can be applied.
                    if (nOrgx == 0 && !font.Bold)
                    {
                        // 中文打印机使用 GB18030（GBK）编码
                        byte[] bInStr = Encoding.GetEncoding("GB18030").GetBytes(PrintDescribe.GetRemark(text, noDriveFontSize, "0", x_alignment, "1"));
                        beiYangOPOS.WriteFile(beiYangOPOS.POS_IntPtr, bInStr, Convert.ToUInt32(bInStr.Length));
                    }
                    else
                    {
                        uint fontStyle = beiYangOPOS.POS_FONT_STYLE_NORMAL;
                        if (font.Bold)
                        {
                            fontStyle = beiYangOPOS.POS_FONT_STYLE_BOLD;
                        }
                        uint nWidthTimes = 1;
                        uint nHeightTimes = 1;
                        // noDriveFontSize picks the magnification: "96" doubles both width and
                        // height, "48" doubles only height, "24" doubles only width, and anything
                        // else prints at 1x1.
                        if (noDriveFontSize == "96")
                        {
                            nWidthTimes = 2;
                            nHeightTimes = 2;
                        }
                        else if (noDriveFontSize == "48")
                        {
                            nWidthTimes = 1;
                            nHeightTimes = 2;
                        }
                        else if (noDriveFontSize == "24")
                        {
                            nWidthTimes = 2;
                            nHeightTimes = 1;
                        }

                        beiYangOPOS.S_TextOut(text + "\n", nOrgx, nWidthTimes, nHeightTimes, beiYangOPOS.POS_FONT_TYPE_STANDARD, fontStyle);
                    }
                    if (nLines != 0)
                    {
                        BeiYangOPOS.POS_FeedLines(nLines);
                    }
                }
                else
                {
                    // Multi-column pieces use normal style and add a newline only when isLineEnd
                    // is set, so several calls can share one printed line; only "96" enlarges
                    // them, doubling both axes.
                    string strIsLineEnd = "";
                    uint nWidthTimes = 1;
                    if (isLineEnd)
                    {
                        strIsLineEnd = "\n";
                    }
                    if (noDriveFontSize == "96")
                    {
                        nWidthTimes = 2;
                    }
                    beiYangOPOS.S_TextOut(text + strIsLineEnd, nOrgx, nWidthTimes, nWidthTimes, beiYangOPOS.POS_FONT_TYPE_STANDARD, beiYangOPOS.POS_FONT_STYLE_NORMAL);
                    if (nLines != 0)
                    {
                        BeiYangOPOS.POS_FeedLines(nLines);
                    }
                }

            }
            else//有驱动
            {
                // Text that starts with ten dashes is not printed as characters but drawn as a
                // rule across the rectangle width, with 5 units of space added above and below.
                if (text.IndexOf("----------") == 0)//打印虚线
                {
                    topLocation1 = recangle.Y + 5;
                    topLocation1 = PrintCommand.Instance().DrawLineWrap(graphic, topLocation1, recangle.Width, recangle.Width);
                    topLocation1 = topLocation1 + 5;
                }
                else
                {
                    // DrawStringWrap returns the Y below the drawn text, and 5 units are added per
                    // requested feed line, e.g. nLines 2 adds 10.
                    topLocation1 = PrintCommand.Instance().DrawStringWrap(graphic, font, text, recangle, alignment, isinverts);
                    topLocation1 += (5 * int.Parse(nLines.ToString()));
                }
            }
            return topLocation1;
        }

        /// <summary>
        /// 判断打印座位是否有可用的打印机
        /// </summary>
        /// <param name="alUserPrintMachine"></param>
        /// <param name="printingProductionLineList"></param>
        ///<param name="errorInfo"></param>
        /// <returns></returns>
        public bool isHasPrintmachine(ref ArrayList alUserPrintMachine, List<NorralinPrintingProductionLine> printingProductionLineList, ref string errorInfo)
        {
            List<NorralinPrinterSetting> printerList = new List<NorralinPrinterSetting>();
            // With a single production line, that line is used only when its pplStatus is "1"; the
            // rotation list is neither read nor changed.
            if (printingProductionLineList.Count == 1)
            {
                if (printingProductionLineList[0].pplStatus == 1.ToString())
                {
                    printerList = printingProductionLineList[0].kitchenPrinterList;
                }
            }
            else
            {
                bool blIsDayJianQie = false;
                bool blIsCanOpenJianQie = false;
                // Takes the first enabled line not yet in alUsedProductionLine and records it, so
                // successive calls move on to the next enabled line.
                foreach (NorralinPrintingProductionLine printingProductionLine in printingProductionLineList)
                {
                    NorralinPrintingProductionLine ppl = printingProductionLine;
                    if (ppl.pplStatus == 1.ToString())
                    {
                        blIsCanOpenJianQie = true;
                        if (!alUsedProductionLine.Contains(ppl.pplId))
                        {
                            blIsDayJianQie = true;
                            alUsedProductionLine.Add(ppl.pplId);
                            printerList = ppl.kitchenPrinterList;
                            break;
                        }
                    }
                }

                // Once every enabled line has been used, the list restarts with the first enabled
                // line. With enabled lines A and B, the first call gives A, the second B, and the
                // third resets the list and gives A again.
                if (!blIsDayJianQie && blIsCanOpenJianQie == true && alUsedProductionLine.Count > 0)
                {
                    alUsedProductionLine = new ArrayList();//重新把条件为可以打开的打印机放到已经打印的中，达到循环

                    foreach (NorralinPrintingProductionLine printingProductionLine in printingProductionLineList)
                    {
                        NorralinPrintingProductionLine ppl = printingProductionLine;
                        if (ppl.pplStatus == 1.ToString())
                        {
                            alUsedProductionLine.Add(ppl.pplId);
                            printerList = ppl.kitchenPrinterList;
                            break;
                        }
                    }
                }
            }//以上代码为了实现 打印机循环显示

            // Having no enabled line, or an enabled line with no kitchen printers, ends here with
            // the error message.
            if (printerList.Count == 0)
            {
                errorInfo = "未连接打印机！！";
                return false;
            }
            // Keeps only printers with status "1". A driver printer must also appear among the
            // local printers; otherwise it is skipped and its name is put in errorInfo, which
            // keeps the last such name even when the method later returns true.
            alUserPrintMachine = new ArrayList();
            foreach (NorralinPrinterSetting p in printerList)//循环打印机
            {
                if (p.status != 1.ToString())
                {
                    continue;
                }
                if (p.isDriver)
                {
                    if (!PrintCommand.Instance().GetLocalPrinters().Contains(p.sysName))
                    {
                        errorInfo = "未找到打印机:" + p.Name;
                        continue;
                    }
                    // Each accepted printer is added as the result of CloneObject.Clone rather
                    // than as the list entry itself.
                    alUserPrintMachine.Add(CloneObject.Clone(p) as NorralinPrinterSetting);
                }
                else
                {
                    alUserPrintMachine.Add(CloneObject.Clone(p) as NorralinPrinterSetting);
                }

            }
            // Returns false with errorInfo possibly unchanged when every printer was disabled.
            if (alUserPrintMachine.Count == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断打印座位是否有可用的打印机
        /// </summary>
        /// <param name="alUserPrintMachine"></param>
        /// <param name="printerList"></param>
        ///<param name="errorInfo"></param>
        /// <returns></returns>
        public bool isHasPrintmachine(ref ArrayList alUserPrintMachine, List<NorralinPrinterSetting> printerList, ref string errorInfo)
        {
            // Applies the same printer filtering as the first overload to a given printer list,
            // with no production-line rotation; PrintDaySalesSummary calls this overload.
            if (printerList.Count == 0)
            {
                errorInfo = "未连接打印机！！";
                return false;
            }
            alUserPrintMachine = new ArrayList();
            foreach (NorralinPrinterSetting p in printerList)//循环打印机
            {
                if (p.status != 1.ToString())
                {
                    continue;
                }
                if (p.isDriver)
                {
                    if (!PrintCommand.Instance().GetLocalPrinters().Contains(p.sysName))
                    {
                        errorInfo = "未找到打印机:" + p.Name;
                        continue;
                    }
                    alUserPrintMachine.Add(CloneObject.Clone(p) as NorralinPrinterSetting);
                }
                else
                {
                    alUserPrintMachine.Add(CloneObject.Clone(p) as NorralinPrinterSetting);
                }

            }
            if (alUserPrintMachine.Count == 0)
            {
                return false;
            }
            return true;
        }
    }
}
