/*
 * Builds signed query strings and signed JSON parameter strings for requests. A URL's query is
 * parsed into a key-sorted list and the sorted pairs are joined as key=value with "&". A fixed key
 * is appended, and the lowercased MD5 of that text becomes the sign. For JSON, the object is
 * serialized and read back into sorted lists, so keys at the top level and inside arrays of
 * objects are ordered. The MD5 of that sorted JSON plus a timestamp is placed before the timestamp
 * and the original JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MyCommon
{
    public class GetLanvetro8Link
    {
        /// <summary>
        /// 生成登录连接，这个连接需要二次处理，以免连接过长
        /// </summary>
        /// <param name="url">原始登录连接</param>
        /// <returns></returns>
        public static string createLanvetro8Link(string url)
        {
            // A URL without "?" makes IndexOf return -1 and Substring throw. Example:
            // "api?b=2&a=1" becomes "api?sign=" plus the MD5 of "a=1&b=2" and the key, then
            // "&a=1&b=2".
            string apiAddress = url.Substring(0,url.IndexOf("?"));
            SortedList<string, string> sortUrl = createParams(url);
            string newUrl = apiAddress + "?sign=" + buildMysign(sortUrl) + "&" + createLinkString(sortUrl);

            return newUrl;
        }

        /// <summary>
        /// 生成登录连接，后面syData参数的生成，因为syData参数不能太长，需要二次处理，以免连接过长
        /// </summary>
        /// <param name="url">完整的连接</param>
        /// <returns></returns>
        public static string createLanvetro8sysDataLink(string url)
        {
            string apiAddress = url.Substring(0, url.IndexOf("?"));
            SortedList<string, string> sortUrl = createParams(url);
            // Returns only the sign for the URL's parameters, not a link.
            string newUrl = buildMysign(sortUrl);

            return newUrl;
        }
        /// <summary>
        /// 系统根据该方法把参数拼接好，加上默认key后根据md5生成sign参数，返回mixi8站点对应的md5码
        /// </summary>
        /// <param name="sArray">参数数组</param>
        /// <returns>lanvetro8站点对应的md5码</returns>
        private static string buildMysign(SortedList<string, string> sArray)
        {
            string prestr = createLinkString(sArray);

            // 默认key

            prestr += "<SIGN_KEY>";
            var newDisc = EncryptionAndDecryption.Md5Encrypt(prestr).ToLower();

            return newDisc;
        }

        /// <summary>
        /// 把数组所有元素按照“参数=参数值”的模式用“&”字符拼接成字符串
        /// </summary>
        /// <param name="paramsValue">需要拼接的数组</param>
        /// <returns>拼接完成以后的字符串</returns>
        private static string createLinkString(SortedList<string, string> paramsValue)
        {
            // Pairs come out in the SortedList's key order. Values are used exactly as they appear
            // in the URL, with no encoding or decoding.
            var sBuilder = new StringBuilder();
            foreach (var item in paramsValue)
            {
                var key = item.Key;
                var val = item.Value;
                sBuilder.Append(key + "=" + val + "&");
            }

            return sBuilder.ToString().TrimEnd('&');
        }

        /// <summary>
        /// json类的构造参数，该参数的生成方法应灵活使用
        /// </summary>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        public static string createJsonParams(object jsonObject)
        {
            //序列化对象
            string jsonEncode = JsonConvert.SerializeObject(jsonObject, Newtonsoft.Json.Formatting.None);

            //反序列化对象
            SortedList<string, object> jsonSortedList = JsonConvert.DeserializeObject<SortedList<string, object>>(jsonEncode);

            SortedList<string, object> newJsonSortedList = new SortedList<string, object>();

            GetNewJsonSortedList(jsonSortedList, ref newJsonSortedList);

            //将SortedList转换成json格式
            string strSortedList2JsonTemp = JsonConvert.SerializeObject(newJsonSortedList, Newtonsoft.Json.Formatting.None);

            string timeStamp = Lanvetro8Config.GetTimeStamp();

            //将json格式对象和timeStamp连接起来进行MD5加密
            string lanvetro8reserved = EncryptionAndDecryption.Md5Encrypt((strSortedList2JsonTemp + timeStamp)).ToLower();

            // The hash covers the sorted JSON, but the original unsorted serialization is what
            // follows the timestamp.
            string jsonEncodeParams = lanvetro8reserved + "&" + timeStamp + "&" + jsonEncode;

            return jsonEncodeParams;
        }
        private static void GetNewJsonSortedList(SortedList<string, object> jsonSortedList, ref SortedList<string, object> jsonSortedListTemp)
        {
            //反序列化对象
            foreach (var item in jsonSortedList)
            {
                var key = item.Key;
                var val = item.Value;
                // Arrays are rebuilt as lists of sorted lists, so their objects serialize with
                // ordered keys; this requires array elements to be JSON objects. Nested objects
                // outside arrays are copied unchanged.
                if (val is JArray)
                {
                    var list = JsonConvert.DeserializeObject<List<SortedList<string, object>>>(val.ToString());
                    jsonSortedListTemp.Add(item.Key, list);
                }
                else
                {
                    jsonSortedListTemp.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// 把url分割，重新建立参数，然后根据参数，重新建立连接
        /// </summary>
        /// <param name="url"></param>
        private static SortedList<string, string> createParams(string url)
        {
            SortedList<string, string> sortUrl = new SortedList<string, string>();
            string urlNew = url.Substring(url.IndexOf("?") + 1);

            string[] str = urlNew.Split('&');
            foreach (var item in str)
            {
                // Each pair splits at its first "=", so "a=x=y" gives key "a" and value "x=y". A
                // pair with no "=" throws.
                string key = item.Substring(0, item.IndexOf("="));

                //value可能会含有"=",每个=后面的内容就是value
                string val = item.Substring(item.IndexOf("=") + 1);

                // For a repeated key the first value is kept and later ones are dropped.
                if (!sortUrl.ContainsKey(key))
                {
                    sortUrl.Add(key, val);
                }
            }
            return sortUrl;
        }
    }
}
