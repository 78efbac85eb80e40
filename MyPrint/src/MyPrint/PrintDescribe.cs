/*
 * Combines the POSCommand helpers into one remark line: a size command, a color command, then the
 * aligned text with its trailing newline and left-alignment reset.
 */
using System;

namespace MyPrint
{
    /// <summary>
    /// 打印描述共通类
    /// </summary>
    public class PrintDescribe
    {

        /// <summary>
        /// 整理备注样式及内容
        /// </summary>
        /// <param name="RemarkInfo">备注信息</param>
        /// <param name="Size">大小</param>
        /// <param name="Color">颜色</param>
        /// <param name="Location">备注位置</param>
        /// <param name="Type">类型1:88配列 其他:200像素</param>
        /// <returns>字符串</returns>
        public static string GetRemark(string RemarkInfo, string Size, string Color, string Location, string Type)
        {
            // A remark that is blank or "0" after trimming yields an empty string, so no size or
            // color command is emitted either. A null RemarkInfo throws NullReferenceException at
            // Trim.
            if (RemarkInfo.Trim() == "" || RemarkInfo.Trim() == "0")
            {
                return "";
            }
            else
            {
                // Only "1" takes the 88 helpers; any other Type, null included, uses the 220 ones.
                // The remark reaches HorLocation untrimmed, so leading spaces go to the printer
                // and only trailing ones are removed.
                if (Type == "1")//88
                {
                    return POSCommand.FontSize_88(Size) + POSCommand.FontColor_88(Color) + POSCommand.HorLocation(Location, RemarkInfo);
                }
                else //200
                {
                    return POSCommand.FontSize_220(Size) + POSCommand.FontColor_220(Color) + POSCommand.HorLocation(Location, RemarkInfo);
                }
            }
        }
    }
}
