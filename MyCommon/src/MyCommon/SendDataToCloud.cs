/*
 * Turns MyTimeout HTTP calls into a success flag plus a message in ResultInfo, one method for POST
 * and one for GET. Each creates a fresh MyTimeout, makes the call with the given timeout and
 * logging flag, then reads RetStr and blResult afterwards.
 */
using System;
using System.IO.Compression;

namespace MyCommon
{
    public class SendDataToCloud
    {
        #region  向Post方式连接 发送数据

        /// <summary>
        ///  向Post方式连接 发送数据
        /// </summary>
        /// <param name="Url">远程服务器地址</param>
        /// <param name="postData">发送数据</param>
        /// <param name="ResultInfo">远程服务器返回结果</param>
        /// <param name="blWriteLog">是否写本地日志</param>
        /// <returns>远程服务器返回是否成功</returns>
        public static bool SendPostDataToCloud(string Url, string postData, ref string ResultInfo, bool blWriteLog, int timeoutSecond)
        {
            bool blUload = false;
            MyTimeout mtb = new MyTimeout();
           
            // A true return from PostUrlInfo is treated as a timeout, so RetStr and blResult are
            // not read.
            if (mtb.PostUrlInfo(Url, postData, timeoutSecond, blWriteLog))
            {
                ResultInfo = "连接服务器超时！！";
                return false;
            }
            else if (mtb.RetStr == "")
            {
                // An empty reply gets the same timeout message, so callers cannot tell it apart
                // from a real timeout.
                ResultInfo = "连接服务器超时！！";
                return false;
            }
            else
            {
                ResultInfo = mtb.RetStr;
                // Success comes from blResult, not from the call's return value, while ResultInfo
                // keeps the raw reply text.
                blUload = mtb.blResult;

                // A failed reply containing the unreachable-server phrase is replaced by that
                // short message, dropping the rest of the text.
                if (!blUload && ResultInfo.IndexOf("无法连接到远程服务器") > -1)
                {
                    ResultInfo = "无法连接到远程服务器!";
                }
            }
            return blUload;
        }
        #endregion

        #region 向Get方式连接 发送数据
        /// <summary>
        /// 向Get方式连接 发送数据
        /// </summary>
        public static bool SendGetDataToUrl(string Url, ref string ResultInfo, bool blWriteLog, int timeoutSecond)
        {
            bool blUload = false;
            MyTimeout mtb = new MyTimeout();
         
            // Same checks as the POST path, using GetUrlInfo with no request body.
            if (mtb.GetUrlInfo(Url, timeoutSecond, blWriteLog))
            {
                ResultInfo = "连接服务器超时！！";
                return false;
            }
            else if (mtb.RetStr == "")
            {
                ResultInfo = "连接服务器超时！！";
                return false;
            }
            else
            {
                ResultInfo = mtb.RetStr;
                blUload = mtb.blResult;

                if (!blUload && ResultInfo.IndexOf("无法连接到远程服务器") > -1)
                {
                    ResultInfo = "无法连接到远程服务器!";
                }
            }
            return blUload;
        }
        #endregion

    }
}
