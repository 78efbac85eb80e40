using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 功能：此接口为发送数据到云标签系统的接口
/// </summary>
public class SendDataToCloud
{
    /// <summary>
    /// POST数据到云标签服务接口，返回值为：
    /// True,成功，False,失败返回失败的字符串描述
    /// </summary>
    public static bool SendPostDataToCloud(string Url, string postData, ref string ResultInfo, bool blWriteLog, int timeoutSecond)
    {
        // A true return from PostUrlInfo is reported as a timeout. Otherwise an empty RetStr also
        // counts as a timeout, and any other text is passed back with the object's own blResult
        // flag.
        bool blResult = false;
        MyTimeout MyT = new MyTimeout();
        if (MyT.PostUrlInfo(Url, postData, timeoutSecond, blWriteLog))
        {
            ResultInfo = "连接服务器超时！！";
            return false;
        }
        else
        {
            if (MyT.RetStr == "")
            {
                ResultInfo = "连接服务器超时！！";
                return false;
            }
            else
            {
                ResultInfo = MyT.RetStr;
                blResult = MyT.blResult;
                // On failure, any text containing the remote-connection phrase is collapsed to
                // just that phrase, so callers get a short message instead of the full error text.
                if (!blResult)
                {
                    if (ResultInfo.IndexOf("无法连接到远程服务器") > -1)
                    {
                        ResultInfo = "无法连接到远程服务器!";
                    }
                }
               
                return blResult;
            }
        }
    }

    /// <summary>
    /// GET数据到云标签服务接口，返回值为：
    /// True,成功，False,失败返回失败的字符串描述
    /// </summary>
    public static bool SendGetDataToUrl(string Url, ref string ResultInfo, bool blWriteLog, int timeoutSecond)
    {
        // Follows the same decision chain as the POST variant, but starts from GetUrlInfo.
        bool blResult = false;
        MyTimeout MyT = new MyTimeout();
        if (MyT.GetUrlInfo(Url, timeoutSecond, blWriteLog))
        {
            ResultInfo = "连接服务器超时！！";
            return false;
        }
        else
        {
            if (MyT.RetStr == "")
            {
                ResultInfo = "连接服务器超时！！";
                return false;
            }
            else
            {
                ResultInfo = MyT.RetStr;
                blResult = MyT.blResult;
                if (!blResult)
                {
                    if (ResultInfo.IndexOf("无法连接到远程服务器") > -1)
                    {
                        ResultInfo = "无法连接到远程服务器!";
                    }
                }
                return blResult;
            }
        }
    }
}



public class GetOrPostDataToCloud
{ 

   /// <summary>
   /// GET数据到云标签相关的URL地址
   /// </summary>
    public static string GetDataToCloud(string url, int timeOut, ref bool blResult, bool blWriteLog)
    {
        // Only plain http URLs pass this check: an https URL returns the error text with blResult
        // false before any request is made. A null url throws here, outside the try.
        if (!url.ToLower().StartsWith("http://"))
        {
            blResult = false;
            return "接口URL不正确";
        }

        string result = "";
        System.Net.HttpWebRequest req = null;
        System.IO.StreamReader sr = null;

        try
        {
            req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            // timeOut is in seconds, so 30 becomes 30000 ms, used both for getting the response
            // and for each stream read or write.
            req.Timeout = 1000 * timeOut;
            req.ReadWriteTimeout = 1000 * timeOut;
            req.AllowAutoRedirect = false;///避免循环使用
            req.KeepAlive = false;
            req.Proxy = null;
            req.Method = "GET";
            // This setting is process-wide and applies to service points created afterwards, not
            // just to this request.
            System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
            req.ServicePoint.Expect100Continue = false;

            // With redirects disabled, a 3xx reply comes back as a normal response, so its body is
            // read and blResult is set true. 4xx and 5xx replies make GetResponse throw and end in
            // the catch.
            var response = (System.Net.HttpWebResponse)req.GetResponse();
            sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);

            result = sr.ReadToEnd();
            blResult = true;
        }
        catch (Exception ex1)
        {
            blResult = false;
            // The full exception text, including the stack trace, becomes the return value.
            result = ex1.ToString();
        }
        finally
        {
            // Cleanup errors are swallowed so they cannot replace the value already chosen by the
            // try or catch.
            try
            {
                if (sr != null)
                {
                    sr.Close();
                }
                if (req != null)
                {
                    req.Abort();
                    req = null;
                }
            }
            catch
            {
            }

            GC.Collect();
        }
        return result;
    }

    /// <summary>
    /// POST数据到云标签服务相关接口
    /// </summary>
    public static string PostDataToCloud(string serverUrl, string postData, int timeOut, ref bool blResult, bool blWriteLog)
    {
        if (!serverUrl.ToLower().StartsWith("http://"))
        {
            blResult = false;
            return "接口URL不正确";
        }

        System.IO.Stream sw = null;
        System.Net.HttpWebResponse response = null;
        System.IO.StreamReader sr = null;
        string ResultInfo = "";
        // postData is encoded once so that ContentLength matches exactly the bytes written below.
        // A null postData throws here, before the try.
        byte[] byteData = System.Text.Encoding.UTF8.GetBytes(postData);

        System.Net.HttpWebRequest req = null;
        try
        {
            GC.Collect();
            req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(serverUrl);
            req.Method = "POST";
            req.ReadWriteTimeout = 1000 * timeOut;
            req.AllowAutoRedirect = false;///避免循环使用
            req.KeepAlive = false;
            req.Proxy = null;
            req.ContentLength = byteData.Length;
            req.ContentType = "application/json;charset=UTF-8";
            req.Accept = "text/plain,application/json";

            req.Timeout = 1000 * timeOut;
            req.ServicePoint.UseNagleAlgorithm = false;
            req.ServicePoint.ConnectionLimit = 65500;
            // With write buffering off, ContentLength must be set before the request stream is
            // opened, which is why it is assigned above.
            req.AllowWriteStreamBuffering = false;

            System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
            req.ServicePoint.Expect100Continue = false;

            sw = req.GetRequestStream();
            sw.Write(byteData, 0, byteData.Length);
            sw.Close();

            response = (System.Net.HttpWebResponse)req.GetResponse();
            sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
            ResultInfo = sr.ReadToEnd();

            blResult = true;
        }
        catch (Exception ex1)
        {
            blResult = false;
            // Unlike the GET variant, only the exception message is returned. The finally block
            // still runs before the method exits.
            return ex1.Message;
        }
        finally
        {
            try
            {
                if (sw != null)
                {
                    sw.Close();
                }

                if (sr != null)
                {
                    sr.Close();
                }

                if (response != null)
                {
                    response.Close();
                    response = null;
                }

                if (req != null)
                {
                    req.Abort();
                    req = null;
                }
            }
            catch
            {
            }

            GC.Collect();
        }

        // This line is reached only on success and returns the response body.
        return ResultInfo;
    }
}
