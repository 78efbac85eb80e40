using System;
using System.IO;
using System.Net;
using System.Text;

namespace MyCommon
{
    /// <summary>
    /// Static helpers with no fields; the only shared state they change is the process-wide
    /// ServicePointManager limit and the per-host ServicePoint, which each call adjusts.
    /// </summary>
    public class GetOrPostDataToCloud
    {

        /// <summary>
        /// 获取云端数据
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="blResult">接口是否成功</param>
        /// <param name="blWriteLog">失败时是否写日志</param>
        /// <returns>返回的字符串</returns>
        public static string GetDataToCloud(string url, int timeOut, ref bool blResult, bool blWriteLog)
        {
            if (url.ToLower().StartsWith("http://") || url.ToLower().StartsWith("https://"))
            {
            }
            else
            {
                // blResult false marks the returned string as an error message, because the fixed
                // message below comes back in the same place a body would.
                blResult = false;
                return "接口URL不正确";
            }
            // Empty until a body is read or an exception replaces it, so a successful call with an
            // empty reply returns "" with blResult true.
            string inputData = "";
            // Declared outside the try so finally can close the reader and abort the request,
            // whichever step failed.
            HttpWebRequest webRequest = null;
            StreamReader srReader = null;
            try
            {
                webRequest = (HttpWebRequest)WebRequest.Create(url);
                // timeOut is in seconds, so 5 gives 5000 ms; above 2147483 the product overflows
                // int, for example 2147484 wraps to -2147483296, and the setter's exception lands
                // in the catch.
                webRequest.Timeout = 1000 * timeOut;
                // Timeout bounds the wait for the response, while ReadWriteTimeout separately
                // bounds the stream reads done by ReadToEnd; both get the same value.
                webRequest.ReadWriteTimeout = 1000 * timeOut;
                // A 3xx reply is not followed to its new location.
                webRequest.AllowAutoRedirect = false;
                // No persistent connection is kept, so each call opens and closes its own.
                webRequest.KeepAlive = false;
                // A null proxy sends the request directly to the host, ignoring any system proxy
                // setting.
                webRequest.Proxy = null;
                webRequest.Method = "GET";
                // This static setting applies to the whole process: it changes the connection
                // limit for every later request, not only this one, and is set again on each call.
                ServicePointManager.DefaultConnectionLimit = 1024;
                //加快连接速度
                webRequest.ServicePoint.Expect100Continue = false;
                // GetResponse blocks up to Timeout and throws a WebException on a timeout, a
                // failed connection or an error status such as 404 or 500, and all of these go to
                // the catch; the body is decoded as UTF-8 whatever charset the server names.
                srReader = new StreamReader(webRequest.GetResponse().GetResponseStream(), Encoding.UTF8);
                inputData = srReader.ReadToEnd();
                // Set only after the whole body has been read, so a read that times out partway
                // still reports failure.
                blResult = true;
            }
            catch (Exception ex)
            {
                blResult = false;
                // The full ex.ToString(), stack trace included, becomes the return value;
                // PostDataToCloud returns only ex.Message, so the two methods give callers
                // different detail.
                inputData = ex.ToString();
                if (blWriteLog)
                {
                    // Logged only when the caller asks; the URL goes into the first argument so
                    // the entry shows which endpoint failed.
                    Log.BugInfo("获取信息失败！\r\n" + url + "\r\n", ex.ToString(), "");
                }
            }
            finally
            {
                // Cleanup has its own catch so an error while closing cannot replace the result
                // already chosen above.
                try
                {
                    if (srReader != null)
                    {
                        // Closing the reader also closes the response stream it wraps.
                        srReader.Close();
                    }
                    if (webRequest != null)
                    {
                        // Abort is called after success and failure alike, ending any request
                        // still in progress.
                        webRequest.Abort();
                        webRequest = null;
                    }
                }
                catch
                {

                }
                // A full garbage collection runs on every call, success or failure, before the
                // result is returned.
                GC.Collect();
            }
            return inputData;
        }

        /// <summary>
        /// POST数据
        /// </summary>
        /// <param name="serverUrl">URL</param>
        /// <param name="postData">POST数据</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="blResult">接口是否成功</param>
        /// <param name="blWriteLog">失败时是否写日志</param>
        /// <returns>响应字符串</returns>
        public static string PostDataToCloud(string serverUrl, string postData, int timeOut, ref bool blResult, bool blWriteLog)
        {
            // Same scheme check as GetDataToCloud: it ignores case, and a failure returns the
            // fixed message with blResult false before any encoding or request.
            if (serverUrl.ToLower().StartsWith("http://") || serverUrl.ToLower().StartsWith("https://"))
            {
            }
            else
            {
                blResult = false;
                return "接口URL不正确";
            }
            // All disposables are declared outside the try so finally can close whichever ones
            // were created before a failure.
            Stream stream = null;
            HttpWebResponse webrespone = null;
            StreamReader sr = null;
            string val = "";
            // Encoded before the try, so a null postData makes GetBytes throw
            // ArgumentNullException straight to the caller instead of becoming a failed result.
            byte[] byte_request = Encoding.UTF8.GetBytes(postData);
            HttpWebRequest httpRequest = null;
            try
            {
                // A collection also runs before the request, so each POST triggers two full
                // collections, this one and the one in finally.
                GC.Collect();
                httpRequest = (HttpWebRequest)WebRequest.Create(serverUrl);
                httpRequest.Method = "POST";
                httpRequest.ReadWriteTimeout = 1000 * timeOut;
                httpRequest.AllowAutoRedirect = false;
                httpRequest.KeepAlive = false;
                httpRequest.Proxy = null;
                // ContentLength is the byte count, not the string length: the JSON text {"a":"中"}
                // is 9 characters but 11 UTF-8 bytes, and 11 is sent.
                httpRequest.ContentLength = byte_request.Length;
                // The body is declared as UTF-8 JSON, so postData must already be JSON text;
                // nothing here serializes it.
                httpRequest.ContentType = "application/json;charset=UTF-8";
                httpRequest.Accept = "text/plain,application/json";
                // Same seconds-to-milliseconds conversion as for GET, with the same overflow above
                // 2147483 seconds.
                httpRequest.Timeout = 1000 * timeOut;
                // With Nagle's algorithm off, small writes go out at once instead of waiting to be
                // combined.
                httpRequest.ServicePoint.UseNagleAlgorithm = false;
                // This limit applies to the ServicePoint shared by all requests to the same host,
                // not only to this request.
                httpRequest.ServicePoint.ConnectionLimit = 65500;
                // Without write buffering the body is streamed straight to the connection, which
                // requires ContentLength to be set first, as it is above.
                httpRequest.AllowWriteStreamBuffering = false;
                ServicePointManager.DefaultConnectionLimit = 1024;
                //加快连接速度
                httpRequest.ServicePoint.Expect100Continue = false;
                // Opening the request stream connects to the server, so connection failures and
                // Timeout expiry can surface here as well as at GetResponse.
                stream = httpRequest.GetRequestStream();
                stream.Write(byte_request, 0, byte_request.Length);
                // Closing the stream completes the body before GetResponse is called; the second
                // Close in finally on the already closed stream does nothing.
                stream.Close();
                // Error statuses and timeouts throw here and go to the catch; on success the
                // response is kept in webrespone so finally can close it.
                webrespone = (HttpWebResponse)httpRequest.GetResponse();
                // The reply is decoded as UTF-8 regardless of the charset named in its headers.
                sr = new StreamReader(webrespone.GetResponseStream(), Encoding.UTF8);
                val = sr.ReadToEnd();
                blResult = true;
            }
            catch (Exception ex)
            {
                // Logging happens only when blWriteLog is true, and the log entry gets the full
                // ex.ToString() even though the caller receives only ex.Message.
                if (blWriteLog)
                {
                    Log.BugInfo("获取信息失败！\r\n" + serverUrl + "\r\n", ex.ToString(), "");
                }
                blResult = false;
                // Only ex.Message is returned, not the stack trace; the finally block still runs
                // before the caller gets it.
                return ex.Message;
            }
            finally
            {
                try
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    if (sr != null)
                    {
                        sr.Close();
                    }
                    if (webrespone != null)
                    {
                        // Closing the response releases its connection, and this happens after the
                        // reader that wraps its stream has been closed.
                        webrespone.Close();
                        webrespone = null;
                    }
                    if (httpRequest != null)
                    {
                        // Abort runs after the response is closed, on success and on failure.
                        httpRequest.Abort();
                        httpRequest = null;
                    }
                }
                catch
                {

                }
                // This is the second full collection of the call, and it runs whatever the
                // outcome.
                GC.Collect();
            }
            // Reached only on success, since the catch returns its own text.
            return val;
        }
    }

    /// <summary>
    /// Holds no data of its own; its nested enums are used by qualified name, such as
    /// EnumClass.BillStatus.checkOut, whose value 1 is what gets stored or compared. The
    /// Description texts are display labels and are read through reflection on each member's
    /// DescriptionAttribute.
    /// </summary>
    public class EnumClass
    {
        /// <summary>
        /// Empty constructor; no instance is needed to use the nested enums.
        /// </summary>
        public EnumClass()
        {
        }

        /// <summary>
        /// No member here equals 0, so default(BillAbnormalStatus), as in an unset field, is an
        /// unnamed value rather than Normal; these members carry no Description attributes either.
        /// </summary>
        public enum BillAbnormalStatus
        {
            /// <summary>
            /// 正确单
            /// </summary>
            Normal = 1,

            /// <summary>
            /// 异常单
            /// </summary>
            Abnormal = 2,

            /// <summary>
            /// 退货单
            /// </summary>
            Error = 3,
        }

        /// <summary>
        /// 折扣类型
        /// </summary>
        public enum BillDiscountType
        {
            /// <summary>
            /// 无折扣
            /// </summary>
            [System.ComponentModel.Description("无折扣")]
            noDiscount = 0,

            /// <summary>
            /// 固定折扣
            /// </summary>
            [System.ComponentModel.Description("固定折扣")]
            fixedDiscount = 1,

            /// <summary>
            /// 会员整单折扣
            /// </summary>
            [System.ComponentModel.Description("会员整单折扣")]
            memberBillDiscount = 2,
        }

        /// <summary>
        /// 账单状态
        /// </summary>
        public enum BillStatus
        {
            /// <summary>
            /// 挂单
            /// </summary>
            [System.ComponentModel.Description("挂单")]
            guadan = 0,
            /// <summary>
            /// 已结账
            /// </summary>
            [System.ComponentModel.Description("已结账")]
            checkOut = 1,
            /// <summary>
            /// 已下单
            /// </summary>
            [System.ComponentModel.Description("已下单")]
            ordered = 2,

            /// <summary>
            /// 已退单
            /// </summary>
            [System.ComponentModel.Description("已退单")]
            retrunOrder = 3,

            /// <summary>
            /// 已取消
            /// </summary>
            [System.ComponentModel.Description("已取消")]
            cancelOrder = 4,

            /// <summary>
            /// 催单
            /// </summary>
            [System.ComponentModel.Description("催单")]
            reminder = 5,

            /// <summary>
            /// 预订单提醒
            /// </summary>
            [System.ComponentModel.Description("预订单提醒")]
            advanceOrder = 6,
        }

        /// <summary>
        /// 账单类型
        /// </summary>
        public enum BillType
        {

            /// <summary>
            /// 堂食
            /// </summary>
            [System.ComponentModel.Description("堂食")]
            Eat = 0,

            /// <summary>
            /// 外带单
            /// </summary>
            [System.ComponentModel.Description("外带")]
            Pack = 1,

            /// <summary>
            /// 外送
            /// </summary>
            [System.ComponentModel.Description("外送")]
            Delivery = 2,

            /// <summary>
            /// 外卖
            /// </summary>
            [System.ComponentModel.Description("外卖")]
            WXTAKEOUT = 3,

            /// <summary>
            /// 预购单
            /// </summary>
            [System.ComponentModel.Description("预购")]
            PROUCHSYSTEM = 4,

            /// <summary>
            /// 自提
            /// </summary>
            [System.ComponentModel.Description("自提")]
            Since = 5
        }
        /// <summary>
        /// 计算方式
        /// </summary>
        public enum CalTypeEnum
        {
            /// <summary>
            /// 精确到角
            /// </summary>
            [System.ComponentModel.Description("精确到角")]
            CAL_JIAO = 1,

            /// <summary>
            /// 精确到元
            /// </summary>
            [System.ComponentModel.Description("精确到元")]
            CAL_YUAN = 2,
        }

        /// <summary>
        /// 会员卡状态
        /// </summary>
        public enum CardStatus
        {
            /// <summary>
            /// 待发卡
            /// </summary>
            [System.ComponentModel.Description("待发卡")]
            PREPARE = 1,

            /// <summary>
            /// 已发卡
            /// </summary>
            [System.ComponentModel.Description("正常")]
            NORMAL = 2,

            /// <summary>
            /// 已挂失
            /// </summary>
            [System.ComponentModel.Description("挂失")]
            LOSS = 3,

            /// <summary>
            /// 已作废
            /// </summary>
            [System.ComponentModel.Description("作废")]
            CANCEL = 4,
        }

        /// <summary>
        /// 优惠券类型
        /// </summary>
        public enum CouponType
        {
            /// <summary>
            /// 满减券
            /// </summary>
            [System.ComponentModel.Description("满减券")]
            FullCoupon = 0,

            /// <summary>
            /// 折扣券
            /// </summary>
            [System.ComponentModel.Description("折扣券")]
            DiscountCoupon = 1,

            /// <summary>
            /// 普通券
            /// </summary>
            [System.ComponentModel.Description("普通券")]
            OrdinaryCoupon = 2,

            /// <summary>
            /// 赠品券
            /// </summary>
            [System.ComponentModel.Description("赠品券")]
            GiftCoupon = 3,
        }

        /// <summary>
        /// 数据来源
        /// </summary>
        public enum DataFrom
        {
            [System.ComponentModel.Description("测试")]
            QCB_TEST = 0,
            [System.ComponentModel.Description("门店收银系统")]
            STORE_SYSYTEM = 1,
            [System.ComponentModel.Description("微信公众号")]
            WX_SYSTEM = 2,
            [System.ComponentModel.Description("自助点餐系统")]
            SELF_SYSYTEM = 3,
            /// <summary>
            /// Values jump from 3 to 6: an int 4 or 5 casts to DataFrom without error, but
            /// Enum.IsDefined reports false and there is no Description to show.
            /// </summary>
            [System.ComponentModel.Description("美团外卖")]
            MEITUAN_SYSTEM = 6,
            [System.ComponentModel.Description("饿了么外卖")]
            ELEME_SYSTEM = 7
        }


        /// <summary>
        /// 菜折扣类型
        /// </summary>
        public enum DishDiscountType
        {
            /// <summary>
            /// 0:固定折扣
            /// </summary>
            [System.ComponentModel.Description("固定折扣")]
            fixedDiscount = 0,

            /// <summary>
            /// 1:天天特价
            /// </summary>
            [System.ComponentModel.Description("天天特价")]
            marketingActivityDaySpecial = 1,

            /// <summary>
            /// 2:限时折扣
            /// </summary>
            [System.ComponentModel.Description("限时折扣")]
            marketingActivityDiscount = 2,

            /// <summary>
            /// 3:会员折扣
            /// </summary>
            [System.ComponentModel.Description("会员折扣")]
            memberDiscount = 3,

            /// <summary>
            /// 4:折扣券
            /// </summary>
            [System.ComponentModel.Description("折扣券")]
            discountCoupon = 4,

            /// <summary>
            /// 5:会员价
            /// </summary>
            [System.ComponentModel.Description("会员价")]
            memberPriceDiscount = 5,
        }


        /// <summary>
        /// 产品页面右键菜单
        /// </summary>
        public enum DishPageRigthKeyStatus
        {

            /// <summary>
            /// 用餐方式状态 
            /// 堂吃
            /// </summary>
            [System.ComponentModel.Description("堂食")]
            Eat = 0,

            /// <summary>
            /// 用餐方式状态 
            /// 外带
            /// </summary>
            [System.ComponentModel.Description("外带")]
            Pack = 1,

            /// <summary>
            /// 用餐方式状态 
            /// 外送
            /// </summary>
            [System.ComponentModel.Description("外送")]
            Delivery = 2,

            /// <summary>
            /// 用餐方式状态 
            /// 会员
            /// </summary>
            [System.ComponentModel.Description("会员")]
            Member = 3,

            /// <summary>
            /// 用餐方式状态 
            /// 查单
            /// </summary>
            [System.ComponentModel.Description("查单")]
            SelBill = 4,

            /// <summary>
            /// 用餐方式状态 
            /// 解挂
            /// </summary>
            [System.ComponentModel.Description("解挂")]
            JieGua = 5
        }

        /// <summary>
        /// 菜肴状态
        /// </summary>
        public enum DishSatus
        {

            /// <summary>
            /// 菜肴状态0:正常 
            /// </summary>
            [System.ComponentModel.Description("正常")]
            normal = 0,

            /// <summary>
            /// 菜肴状态1:退品
            /// </summary>
            [System.ComponentModel.Description("退品")]
            returnDish = 1,

            /// <summary>
            /// 菜肴状态2:赠菜
            /// </summary>
            [System.ComponentModel.Description("赠菜")]
            giveDish = 2,

            /// <summary>
            /// 菜肴状态3:被赠的菜
            /// </summary>
            [System.ComponentModel.Description("被赠的菜")]
            byGiveDish = 3,

            /// <summary>
            /// 菜肴状态4:抵用
            /// </summary>
            [System.ComponentModel.Description("抵用")]
            voucherDish = 4
        }

        /// <summary>
        /// 菜肴套餐标志
        /// </summary>
        public enum DishSetDivEnum
        {
            /// <summary>
            /// 菜肴
            /// </summary>
            [System.ComponentModel.Description("菜肴")]
            DISH = 1,

            /// <summary>
            /// 套餐
            /// </summary>
            [System.ComponentModel.Description("套餐")]
            SET = 2,

            /// <summary>
            /// 套餐子菜肴
            /// </summary>
            [System.ComponentModel.Description("套餐子菜肴")]
            SETDISH = 3
        }

        /// <summary>
        /// 菜肴标签
        /// </summary>
        public enum DishesType
        {
            /// <summary>
            /// 空
            /// </summary>
            [System.ComponentModel.Description("空")]
            dishNone = 0,

            /// <summary>
            /// 新
            /// </summary>
            [System.ComponentModel.Description("新")]
            dishNew = 1,

            /// <summary>
            /// 推
            /// </summary>
            [System.ComponentModel.Description("推")]
            dishPush = 2,

            /// <summary>
            /// 赠
            /// </summary>
            [System.ComponentModel.Description("赠")]
            dishGive = 3,

            /// <summary>
            /// 特
            /// </summary>
            [System.ComponentModel.Description("特")]
            dishOnSale = 4,

            /// <summary>
            /// 折
            /// </summary>
            [System.ComponentModel.Description("折")]
            dishDiscount = 5
        }

        // 字体大小
        public enum EnumFontSize
        {
            /// <summary>
            /// Each value is the size itself, so (int)EnumFontSize.normalSize gives 14 directly.
            /// </summary>
            bigSize = 20,
            normalSize = 14,
            smallSize = 9
        }

        /// <summary>
        /// One member with value 1 and no Description; default(ExceptionTypeEnum) is 0 and matches
        /// no member.
        /// </summary>
        public enum ExceptionTypeEnum
        {
            /// <summary>
            /// 1:数据库异常
            /// </summary>
            DatabaseException = 1,
        }
        /// <summary>
        /// Values start at 1, so 0 is not a valid print type.
        /// </summary>
        public enum LabelPrintType
        {
            /// <summary>
            /// 整单打印
            /// </summary>
            [System.ComponentModel.Description("整单打印")]
            SinglePrint = 1,

            /// <summary>
            /// 打包打印
            /// </summary>
            [System.ComponentModel.Description("只打印打包产品")]
            PackagPrint = 2
        }


        public enum LossConnectionRestLoginWay
        {
            /// <summary>
            /// These two members carry no Description attribute, so a reflection-based label lookup
            /// finds none for them.
            /// </summary>
            MAINTAIN_ACCOUNT = 1, //1维护账号
            HISTORY_LOGIN_ACCOUNT = 2 //登录过账号
        }


        /// <summary>
        /// 系统设置
        /// </summary>
        public enum MainOtherSetType
        {
            /// <summary>
            /// 工程叫号-工程叫号
            /// </summary>
            CALLNO = 1,

            /// <summary>
            /// 数字排队标识
            /// </summary>
            NUMBER = 2,

            /// <summary>
            /// 第二副屏
            /// </summary>
            SECOND_SCREEN = 3,

            /// <summary>
            /// 是否显示电话
            /// </summary>
            DISPLAY_TEL = 4,

            /// <summary>
            /// 退菜/退单
            /// </summary>
            RETURN_BILL_PRINT_KICHEN = 5,

            /// <summary>
            /// 打印外送单
            /// </summary>
            CALL_TEL = 6,

            /// <summary>
            /// 打印预估时间
            /// </summary>
            ESTIMATE_AMOUNT = 7,

            /// <summary>
            /// 后厨打印套餐名称
            /// </summary>
            KICHEN_PRINT_DISHSET_NAME = 8,

            /// <summary>
            /// 后厨小票打印页数
            /// </summary>
            KICHEN_TICKET_SEQ = 9,

            /// <summary>
            /// 快速结账
            /// </summary>
            FAST_CHECK = 10,
            /// <summary>
            /// Value 11 has neither an XML doc nor a Description; the values 1 to 11 have no gaps.
            /// </summary>
            ON_LINE_BILL = 11,
        }

        /// <summary>
        /// Starts at 0, so an unset MealWay reads as send.
        /// </summary>
        public enum MealWay
        {
            [System.ComponentModel.Description("外卖派送")]
            send = 0,
            [System.ComponentModel.Description("到店自提")]
            pickup = 1
        }


        /// <summary>
        /// An unset status, 0, reads as NoUsed.
        /// </summary>
        public enum MemberCouponStatus
        {
            /// <summary>
            /// 未使用
            /// </summary>
            [System.ComponentModel.Description("未使用")]
            NoUsed = 0,

            /// <summary>
            /// 已使用
            /// </summary>
            [System.ComponentModel.Description("已使用")]
            Used = 1,

            /// <summary>
            /// 已过期
            /// </summary>
            [System.ComponentModel.Description("已过期")]
            Expired = 2
        }


        /// <summary>
        /// Values run 1 to 3, and 0 names no tab.
        /// </summary>
        public enum MemberTabEnum
        {

            /// <summary>
            /// 会员信息
            /// </summary>
            [System.ComponentModel.Description("会员信息")]
            Member = 1,

            /// <summary>
            /// 开卡
            /// </summary>
            [System.ComponentModel.Description("开卡")]
            CardOpen = 2,

            /// <summary>
            /// 当天充值记录
            /// </summary>
            [System.ComponentModel.Description("当天充值记录")]
            CZInfo = 3
        }

        /// <summary>
        /// 抹零方式
        /// </summary>
        public enum MolingMode
        {
            /// <summary>
            /// 不处理
            /// </summary>
            [System.ComponentModel.Description("不处理")]
            NOTDEAL = 0,
            /// <summary>
            /// 四舍五入
            /// </summary>
            [System.ComponentModel.Description("四舍五入")]
            SI_SHE_WU_RU = 1,
            /// <summary>
            /// 全舍
            /// </summary>
            [System.ComponentModel.Description("全舍")]
            QUAN_SHE = 2,
            /// <summary>
            /// 全入
            /// </summary>
            [System.ComponentModel.Description("全入")]
            QUAN_RU = 3
        }

        /// <summary>
        /// 数据驱动接口类型
        /// </summary>
        public enum NoDrivePortType
        {
            /// <summary>
            /// Port types start at 1, and 0 is unnamed.
            /// </summary>
            [System.ComponentModel.Description("串口")]
            comPort = 1,
            [System.ComponentModel.Description("网口")]
            netPort = 2,
            [System.ComponentModel.Description("并口")]
            lptPort = 3,
            [System.ComponentModel.Description("USB口")]
            usbPort = 4
        }

        /// <summary>
        /// The digits in the member names are not their values: OPT_201 is stored as 3 and OPT_301
        /// as 4, so compare by member, not by the number in the name.
        /// </summary>
        public enum OnLinePaymentTypeEnum
        {
            /// <summary>
            /// 1:会员卡支付
            /// </summary>
            [System.ComponentModel.Description("会员卡支付")]
            OPT_100 = 1,

            /// <summary>
            /// 2:微信刷卡支付
            /// </summary>
            [System.ComponentModel.Description("微信刷卡支付")]
            OPT_200 = 2,

            /// <summary>
            /// 3:微信扫码支付
            /// </summary>
            [System.ComponentModel.Description("微信扫码支付")]
            OPT_201 = 3,

            /// <summary>
            /// 4:支付宝支付
            /// </summary>
            [System.ComponentModel.Description("支付宝条码支付")]
            OPT_301 = 4,
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public enum OperationType
        {
            /// <summary>
            /// 1:登录
            /// </summary>
            [System.ComponentModel.Description("登录系统")]
            LOGIN_SYSTEM = 1,

            /// <summary>
            /// 2:清款并打印
            /// </summary>
            [System.ComponentModel.Description("清款并打印")]
            SHIFT = 2,

            /// <summary>
            /// 3:退品
            /// </summary>
            [System.ComponentModel.Description("退品")]
            RETURN_PRODUCT = 3,

            /// <summary>
            /// 4:免单
            /// </summary>
            [System.ComponentModel.Description("免单")]
            IS_FREE_BILL = 4,

            /// <summary>
            /// 5:开钱箱
            /// </summary>
            [System.ComponentModel.Description("开钱箱")]
            OPEN_CASHBOX = 5,

            /// <summary>
            /// 6:退单
            /// </summary>
            [System.ComponentModel.Description("退单")]
            RETURN_BILL = 6,

            /// <summary>
            /// 7:退换品
            /// </summary>
            [System.ComponentModel.Description("退换品")]
            CHANGE_DISH = 7,

            /// <summary>
            /// 8:闭店
            /// </summary>
            [System.ComponentModel.Description("闭店")]
            CLOSE_SHOP = 8,

            /// <summary>
            /// 9:会员
            /// </summary>
            [System.ComponentModel.Description("会员")]
            MEMBER = 9
        }


        /// <summary>
        /// 结算方式
        /// </summary>
        public enum PaymentType
        {
            /// <summary>
            /// 现金支付
            /// </summary>
            [System.ComponentModel.Description("现金")]
            CASH = 1,

            /// <summary>
            /// 银行卡
            /// </summary>
            [System.ComponentModel.Description("银行卡")]
            CARD = 2,

            /// <summary>
            /// 会员卡
            /// </summary>
            [System.ComponentModel.Description("会员卡")]
            MEMBER_CARD = 3,

            /// <summary>
            /// 代金券
            /// </summary>
            [System.ComponentModel.Description("代金券")]
            COUPON = 4,

            /// <summary>
            /// 第三方
            /// </summary>
            [System.ComponentModel.Description("第三方")]
            THIRD = 5,

            /// <summary>
            /// 礼品卡
            /// </summary>
            [System.ComponentModel.Description("礼品卡")]
            CONSUM_CARD = 6,

            /// <summary>
            /// 微信刷卡支付
            /// </summary>
            [System.ComponentModel.Description("微信刷卡支付")]
            WX_SCANPAY = 7,

            /// <summary>
            /// 支付宝支付
            /// </summary>
            [System.ComponentModel.Description("支付宝条码支付")]
            ALIPAY_SCANPAY = 9,

            /// <summary>
            /// 现在支付刷卡
            /// </summary>
            [System.ComponentModel.Description("现在支付刷卡")]
            IPAYNOW_BS = 11,

            /// <summary>
            /// 伙伴卡
            /// </summary>
            [System.ComponentModel.Description("伙伴卡")]
            YOCARD = 13,

            /// <summary>
            /// 其他
            /// </summary>
            [System.ComponentModel.Description("其他")]
            OTHER = 0,

            /// <summary>
            /// 富友支付扫码支付
            /// </summary>
            [System.ComponentModel.Description("富友支付扫码")]
            FUYOU_BS = 16,

            /// <summary>
            /// 支付宝优惠
            /// </summary>
            [System.ComponentModel.Description("支付宝优惠")]
            ALIPAY_DISCOUNT = 51
        }

        /// <summary>
        /// No Description attributes, and only the values 1 and 2.
        /// </summary>
        public enum PrintMode
        {

            /// <summary>
            /// 一次确认
            /// </summary>
            OneConfirm = 1,

            /// <summary>
            /// 多次确认
            /// </summary>
            MoreConfirm = 2
        }

        /// <summary>
        /// 打印机状态
        /// </summary>
        public enum PrintStatus
        {
            /// <summary>
            /// 停用
            /// </summary>
            [System.ComponentModel.Description("停用")]
            stop = 0,

            /// <summary>
            /// 正常
            /// </summary>
            [System.ComponentModel.Description("正常")]
            normal = 1,
        }

        /// <summary>
        /// 打印模板
        /// mm模式 80mm、58mm 和 76mm
        /// </summary>
        public enum PrintTemplate
        {
            /// <summary>
            /// The stored values are 0, 1 and 2, not widths: (int)_58mm is 1, and the width text
            /// comes from the Description. The names begin with an underscore because C#
            /// identifiers cannot start with a digit.
            /// </summary>
            [System.ComponentModel.Description("80mm")]
            _80mm = 0,
            [System.ComponentModel.Description("58mm")]
            _58mm = 1,
            [System.ComponentModel.Description("76mm")]
            _76mm = 2
        }


        /// <summary>
        /// 打印类型
        /// </summary>
        public enum PrintType
        {
            /// <summary>
            /// 前台打印
            /// </summary>
            [System.ComponentModel.Description("前台收银打印")]
            frontDeskPrint = 1,

            /// <summary>
            /// 后厨打印
            /// </summary>
            [System.ComponentModel.Description("后厨打印")]
            kitchenPrint = 2,

            /// <summary>
            /// 标签打印
            /// </summary>
            [System.ComponentModel.Description("标签打印")]
            lablePrint = 3
        }

        /// <summary>
        /// 接收到的云单类型
        /// </summary>
        public enum ReciveCloudDataType
        {
            /// <summary>
            /// 接单
            /// </summary>
            [System.ComponentModel.Description("接单")]
            ReceiveBill = 1,

            /// <summary>
            /// 拒单
            /// </summary>
            [System.ComponentModel.Description("拒单")]
            RefuseBill = 2,

            /// <summary>
            /// 配送
            /// </summary>
            [System.ComponentModel.Description("配送")]
            Distribution = 3,

            /// <summary>
            /// 补打
            /// </summary>
            [System.ComponentModel.Description("补打小票")]
            Reprint = 4,

            /// <summary>
            /// 完成
            /// </summary>
            [System.ComponentModel.Description("确认已送达")]
            ConfirmationServed = 5,

            /// <summary>
            /// 退单
            /// </summary>
            [System.ComponentModel.Description("退单")]
            ReturnBill = 6,

            /// <summary>
            /// NewOnLineBill has a Description but no XML doc; the values run 1 to 9 with no gap.
            /// </summary>
            [System.ComponentModel.Description("新云订单")]
            NewOnLineBill = 7,


            /// <summary>
            /// 催单
            /// </summary>
            [System.ComponentModel.Description("催单")]
            Reminder = 8,

            /// <summary>
            /// 预订单提醒
            /// </summary>
            [System.ComponentModel.Description("预订单提醒")]
            advanceOrder = 9
        }

        /// <summary>
        /// 电子秤状态
        /// </summary>
        public enum ScaleStatus
        {
            /// <summary>
            /// 停用
            /// </summary>
            [System.ComponentModel.Description("停用")]
            stop = 0,

            /// <summary>
            /// 正常
            /// </summary>
            [System.ComponentModel.Description("正常")]
            normal = 1,
        }

        /// <summary>
        /// 称重标签打印名称: 客显作为一个电子秤
        /// </summary>
        public enum ScaleType
        {
            /// <summary>
            /// 客显
            /// </summary>
            [System.ComponentModel.Description("客显")]
            CUSTOMERDISPLAY = -1,

            /// <summary>
            /// 大华ASC-Aa--5a电子秤
            /// </summary>
            [System.ComponentModel.Description("大华ASC-Aa--5a电子秤")]
            DAHUADIANZICHENG = 1,

            /// <summary>
            /// 迪宝串口秤
            /// </summary>
            [System.ComponentModel.Description("迪宝串口秤")]
            DIBAO = 2,

            /// <summary>
            /// 普瑞逊JS-30B
            /// </summary>
            [System.ComponentModel.Description("普瑞逊JS-30B")]
            PRISJS30B = 3,

            /// <summary>
            /// 顶尖0S2紫色底座
            /// </summary>
            [System.ComponentModel.Description("顶尖0S2通讯秤")]
            DJOS2 = 4
        }

        /// <summary>
        /// Starts at 0, so an unset reason reads as REFUND_BILL.
        /// </summary>
        public enum SpecialReasonType
        {

            /// <summary>
            /// 退单
            /// </summary>
            [System.ComponentModel.Description("退单")]
            REFUND_BILL = 0,

            /// <summary>
            /// 退品
            /// </summary>
            [System.ComponentModel.Description("退品")]
            REFUND_DISH = 1,

            /// <summary>
            /// 取消外卖单
            /// </summary>
            [System.ComponentModel.Description("取消外卖单")]
            CANCEL_TAKEOUT_BILL = 2,
        }

        /// <summary>
        /// 交易订单状态枚举
        /// </summary>
        public enum TradeOrderStatusEnum
        {
            /// <summary>
            /// 1:支付中
            /// </summary>
            [System.ComponentModel.Description("支付中")]
            TOS_001 = 1,

            /// <summary>
            /// 2:支付成功
            /// </summary>
            [System.ComponentModel.Description("支付成功")]
            TOS_002 = 2,

            /// <summary>
            /// 3:支付失败
            /// </summary>
            [System.ComponentModel.Description("支付失败")]
            TOS_003 = 3,

            /// <summary>
            /// 4:支付过期
            /// </summary>
            [System.ComponentModel.Description("支付过期")]
            TOS_004 = 4
        }

        /// <summary>
        /// 交易订单类型枚举
        /// </summary>
        public enum TradeOrderTypeEnum
        {
            /// <summary>
            /// 1:开卡充值
            /// </summary>
            [System.ComponentModel.Description("开卡充值")]
            TOT_001 = 1,

            /// <summary>
            /// 2:会员充值
            /// </summary>
            [System.ComponentModel.Description("会员充值")]
            TOT_002 = 2,

            /// <summary>
            /// 3:结账
            /// </summary>
            [System.ComponentModel.Description("结账")]
            TOT_003 = 3,

            /// <summary>
            /// 4:退款
            /// </summary>
            [System.ComponentModel.Description("退款")]
            TOT_004 = 4,

            /// <summary>
            /// 5:测试结账
            /// </summary>
            [System.ComponentModel.Description("测试结账")]
            TOT_005 = 5,

            /// <summary>
            /// 6:测试退款
            /// </summary>
            [System.ComponentModel.Description("测试退款")]
            TOT_006 = 6
        }

        /// <summary>
        /// 称重确认模式
        /// </summary>
        public enum WeighingMode
        {

            /// <summary>
            /// 手动确认
            /// </summary>
            ManualConfirm = 1,

            /// <summary>
            /// 自动确认
            /// </summary>
            AutoConfirm = 2
        }
        /// <summary>
        /// 重量单位
        /// </summary>
        public enum WeightUnit
        {
            /// <summary>
            /// Values run 1 to 3, and the Description gives the unit text shown, so jin displays as
            /// 斤.
            /// </summary>
            [System.ComponentModel.Description("g")]
            g = 1,
            [System.ComponentModel.Description("kg")]
            kg = 2,
            [System.ComponentModel.Description("斤")]
            jin = 3,
        }
        /// <summary>
        /// 发票单状态
        /// </summary>
        public enum invoiceBillStatus
        {
            /// <summary>
            /// 0:未提交
            /// </summary>
            [System.ComponentModel.Description("未提交")]
            notSubmitted = 0,

            /// <summary>
            /// 1:已提交
            /// </summary>
            [System.ComponentModel.Description("已提交")]
            submitted = 1,

            /// <summary>
            /// 2:已开
            /// </summary>
            [System.ComponentModel.Description("已开")]
            opend
        }
        /// <summary>
        /// 退单类型
        /// </summary>
        public enum returnType
        {
            /// <summary>
            /// 1:正常
            /// </summary>
            [System.ComponentModel.Description("正常")]
            normal = 1,

            /// <summary>
            /// 2:退单
            /// </summary>
            [System.ComponentModel.Description("退单")]
            returnBill = 2,

            /// <summary>
            /// 3:退品
            /// </summary>
            [System.ComponentModel.Description("退品")]
            returnDish = 3,

            /// <summary>
            /// 4:退换品
            /// </summary>
            [System.ComponentModel.Description("退换品")]
            changeDish = 4
        }

        /// <summary>
        /// 三方支付的交易订单状态枚举
        /// </summary>
        public enum tradeOrderStatus
        {
            /// <summary>
            /// 1:支付中
            /// </summary>
            [System.ComponentModel.Description("支付中")]
            TOS_001 = 1,

            /// <summary>
            /// 2:支付成功
            /// </summary>
            [System.ComponentModel.Description("支付成功")]
            TOS_002 = 2,

            /// <summary>
            /// 3:支付失败
            /// </summary>
            [System.ComponentModel.Description("支付失败")]
            TOS_003 = 3,

            /// <summary>
            /// 4:支付过期
            /// </summary>
            [System.ComponentModel.Description("支付过期")]
            TOS_004 = 4
        }
    }
}
