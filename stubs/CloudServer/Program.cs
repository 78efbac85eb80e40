// A stand-in for the chain's cloud server: one small HTTP server on 127.0.0.1 that answers the paths the
// POS program builds from BasicClass.cloudUrlPrefix, memberApiUrl, cloudTransactionUrl, restReportUrl and
// waimaiApiUrl (the path constants in MyCommon/src/Lanvetro8Config.cs), with the JSON fields the
// program reads. Answers are computed from the request and a small state seeded from seed.json.
// Device binding (bindmac, checkbindingstatus) is always refused.
//
//   mono CloudServer.exe [--port 18080] [--seed seed.json]      (or env CLOUD_PORT, CLOUD_SEED)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    /// <summary>
    /// 一次请求：路径（去掉开头的“/”，连续的“/”合并）、参数、请求体
    /// </summary>
    public class CloudRequest
    {
        public string Method = "";
        public string Path = "";
        public NameValueCollection Query = new NameValueCollection();
        public string Body = "";
        public string BaseUrl = "";
        public string Range = "";
    }

    /// <summary>
    /// 一次应答：JSON、HTML 或文件
    /// </summary>
    public class CloudResponse
    {
        public int Status = 200;
        public string ContentType = "application/json;charset=UTF-8";
        public byte[] Data = new byte[0];
        public long TotalLength = -1;
        public long RangeStart = 0;

        public static CloudResponse Json(object value)
        {
            CloudResponse r = new CloudResponse();
            r.Data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
            return r;
        }

        public static CloudResponse Html(string html)
        {
            CloudResponse r = new CloudResponse();
            r.ContentType = "text/html;charset=UTF-8";
            r.Data = Encoding.UTF8.GetBytes(html);
            return r;
        }
    }

    public static class Program
    {
        public static CloudState State;

        private static int Main(string[] args)
        {
            string seedPath = Environment.GetEnvironmentVariable("CLOUD_SEED");
            string portText = Environment.GetEnvironmentVariable("CLOUD_PORT");
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") portText = args[i + 1];
                if (args[i] == "--seed") seedPath = args[i + 1];
            }
            if (string.IsNullOrEmpty(seedPath))
            {
                seedPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            }
            State = CloudState.Load(seedPath);
            int port = State.port > 0 ? State.port : 18080;
            if (!string.IsNullOrEmpty(portText))
            {
                port = int.Parse(portText);
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("cloud stand-in listening on http://127.0.0.1:" + port + "/ (seed " + seedPath + ")");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            CloudRequest request = new CloudRequest();
            CloudResponse response;
            try
            {
                request.Method = context.Request.HttpMethod;
                string rawPath = context.Request.Url.AbsolutePath;
                while (rawPath.Contains("//"))
                {
                    rawPath = rawPath.Replace("//", "/");
                }
                request.Path = Uri.UnescapeDataString(rawPath.TrimStart('/'));
                request.Query = HttpUtility.ParseQueryString(context.Request.Url.Query, Encoding.UTF8);
                request.BaseUrl = "http://" + context.Request.Url.Host + ":" + context.Request.Url.Port + "/";
                request.Range = context.Request.Headers["Range"] ?? "";
                if (context.Request.HasEntityBody)
                {
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        request.Body = reader.ReadToEnd();
                    }
                }
                response = Router.Handle(request);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                response = CloudResponse.Json(new { resultCode = "500", resultDesc = "服务器内部错误：" + ex.Message });
                response.Status = 500;
            }
            try
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + request.Method + " /" + request.Path + " -> " + response.Status + " " + Describe(response));
                context.Response.StatusCode = response.Status;
                context.Response.ContentType = response.ContentType;
                if (response.TotalLength >= 0 && response.Status == 206)
                {
                    context.Response.AddHeader("Content-Range", "bytes " + response.RangeStart + "-" + (response.TotalLength - 1) + "/" + response.TotalLength);
                }
                context.Response.ContentLength64 = response.Data.Length;
                context.Response.OutputStream.Write(response.Data, 0, response.Data.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("write failed: " + ex.Message);
            }
        }

        private static string Describe(CloudResponse response)
        {
            if (!response.ContentType.StartsWith("application/json"))
            {
                return response.ContentType + " " + response.Data.Length + " bytes";
            }
            string text = Encoding.UTF8.GetString(response.Data);
            return text.Length > 300 ? text.Substring(0, 300) + "..." : text;
        }

        #region 会员接口的请求格式：md5&timestamp&json
        /// <summary>
        /// 拆开“md5&amp;时间戳&amp;json”格式的请求体，并按程序自身的算法（GetLanvetro8Link.createJsonParams）校验签名
        /// </summary>
        public static JObject ParseSigned(string body, ref string error)
        {
            int first = body.IndexOf('&');
            int second = first < 0 ? -1 : body.IndexOf('&', first + 1);
            if (second < 0)
            {
                error = "请求格式错误";
                return null;
            }
            string sign = body.Substring(0, first);
            string timeStamp = body.Substring(first + 1, second - first - 1);
            string json = body.Substring(second + 1);
            JObject data;
            try
            {
                data = JObject.Parse(json);
            }
            catch (Exception)
            {
                error = "请求数据不是JSON";
                return null;
            }
            if (!string.Equals(sign, Sign(json, timeStamp), StringComparison.OrdinalIgnoreCase))
            {
                error = "签名校验失败";
                return null;
            }
            return data;
        }

        /// <summary>
        /// 签名：json 按键排序（数组内对象也排序）后接时间戳取 md5
        /// </summary>
        public static string Sign(string json, string timeStamp)
        {
            SortedList<string, object> sorted = JsonConvert.DeserializeObject<SortedList<string, object>>(json);
            SortedList<string, object> signList = new SortedList<string, object>();
            foreach (var item in sorted)
            {
                if (item.Value is JArray)
                {
                    signList.Add(item.Key, JsonConvert.DeserializeObject<List<SortedList<string, object>>>(item.Value.ToString()));
                }
                else
                {
                    signList.Add(item.Key, item.Value);
                }
            }
            return Md5(JsonConvert.SerializeObject(signList, Formatting.None) + timeStamp);
        }

        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
        #endregion
    }
}
