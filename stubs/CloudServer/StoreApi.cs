// A stand-in for the chain's cloud server: the store services (URL fetch, server time, device binding,
// data release and its zip package, sign-in, temporary authority, change-log upload, exception records,
// shift records, today's sales, report and online-bill pages) and the path router.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static class Router
    {
        public static CloudResponse Handle(CloudRequest request)
        {
            string p = request.Path;
            CloudState state = Program.State;
            lock (state.Lock)
            {
                if (p.EndsWith("rest/stc/getSysTime"))
                {
                    return StoreApi.SysTime(request);
                }
                if (p == "transaction" && request.Method == "POST")
                {
                    return StoreApi.Upload(request);
                }
                if (p.StartsWith("rest/interfaceUrl/")) return StoreApi.InterfaceUrl(request);
                if (p.StartsWith("rest/cashregister/checkbindingstatus/")) return StoreApi.CheckBindingStatus(request);
                if (p == "rest/cashregister/bindmac") return StoreApi.BindMac(request);
                if (p.StartsWith("rest/dataRelease/package/")) return StoreApi.PackageFile(request);
                if (p.StartsWith("rest/dataRelease/downloadsuccess/")) return StoreApi.DownloadSuccess(request);
                if (p.StartsWith("rest/restLogin/login/")) return StoreApi.Login(request);
                if (p.StartsWith("rest/restLogin/temporaryauthority/")) return StoreApi.TemporaryAuthority(request);
                if (p == "rest/dataRelease/searchShiftRecord") return StoreApi.SearchShiftRecord(request);
                if (p.StartsWith("rest/dataRelease/restTodayBussiness/")) return StoreApi.TodayBusiness(request);
                if (p == "report/rest/login") return StoreApi.ReportPage(request);
                if (p == "waimai/bill/login") return StoreApi.OnLineBillPage(request);
                if (p == "restExceptionData/recordRestExceptionInfo" || p.StartsWith("member/") || p.StartsWith("wx/"))
                {
                    string error = "";
                    JObject data = Program.ParseSigned(request.Body, ref error);
                    if (data == null)
                    {
                        return CloudResponse.Json(new { resultCode = "400", resultDesc = error });
                    }
                    if (p == "restExceptionData/recordRestExceptionInfo")
                    {
                        return StoreApi.RecordException(data);
                    }
                    object reply = MemberApi.Handle(p, data);
                    if (reply != null)
                    {
                        return CloudResponse.Json(reply);
                    }
                }
            }
            CloudResponse notFound = CloudResponse.Json(new { resultCode = "404", resultDesc = "接口不存在：" + p });
            notFound.Status = 404;
            return notFound;
        }
    }

    public static class StoreApi
    {
        private static CloudState State { get { return Program.State; } }

        /// <summary>
        /// 路径中的第 index 段（0 起）
        /// </summary>
        private static string Segment(CloudRequest request, int index)
        {
            string[] parts = request.Path.Split('/');
            return index < parts.Length ? parts[index] : "";
        }

        private static string Q(CloudRequest request, string key)
        {
            return request.Query[key] ?? "";
        }

        public static CloudResponse SysTime(CloudRequest request)
        {
            return CloudResponse.Json(new { resultCode = "200", resultDesc = "成功", message = CloudState.Now() });
        }

        /// <summary>
        /// 总部下发的接口地址，都指向本服务（按请求所用的主机和端口）
        /// </summary>
        public static CloudResponse InterfaceUrl(CloudRequest request)
        {
            string b = request.BaseUrl;
            var urls = new
            {
                cloudTransactionUrl = b + "transaction",
                cloudUrlPrefix = b,
                restReportUrl = b + "report/",
                memberApiUrl = b,
                waimaiApiUrl = b + "waimai/"
            };
            Dictionary<string, object> dataMap = new Dictionary<string, object>();
            dataMap["interfaceUrl"] = JsonConvert.SerializeObject(urls);
            return CloudResponse.Json(new { resultCode = "200", resultDesc = "成功", dataMap = dataMap });
        }

        /// <summary>
        /// 检查收银机绑定状态：本服务不登记任何收银机，一律回答未绑定（非200）。
        /// 同时给出该门店的数据发布信息（数据包地址、长度、版本）。
        /// </summary>
        public static CloudResponse CheckBindingStatus(CloudRequest request)
        {
            string chainId = Segment(request, 3);
            string restId = Segment(request, 4);
            string deviceNo = Q(request, "deviceno");
            string mac = Q(request, "mac");
            Store store = State.FindStore(chainId, restId);
            JObject reply = new JObject();
            reply["resultCode"] = "403";
            reply["dataMap"] = new JObject();
            if (store == null)
            {
                reply["resultDesc"] = string.Format("门店({0}/{1})在连锁总部不存在，请重新绑定！", chainId, restId);
                return CloudResponse.Json(reply);
            }
            reply["resultDesc"] = string.Format("{0}的收银机{1}（网卡{2}）未在连锁总部绑定，请输入设备激活码重新绑定！", store.restName, deviceNo, mac);
            string dataVersion = Q(request, "dataversion");
            if (dataVersion == State.dataRelease.dataVersion)
            {
                reply["dataStatus"] = "201";
                reply["dataStatusDesc"] = "数据已是最新版本" + dataVersion;
            }
            else
            {
                byte[] zip = BuildPackage(store, deviceNo);
                reply["dataStatus"] = "200";
                reply["dataStatusDesc"] = "有新的数据版本" + State.dataRelease.dataVersion;
                reply["dataUrl"] = PackageUrl(request.BaseUrl, store, deviceNo);
                reply["length"] = zip.Length;
                reply["dataVersion"] = State.dataRelease.dataVersion;
            }
            return CloudResponse.Json(reply);
        }

        /// <summary>
        /// 绑定收银机：设备绑定是产品的授权关口，本服务一律拒绝（非200）
        /// </summary>
        public static CloudResponse BindMac(CloudRequest request)
        {
            string key = Q(request, "devicecdkey");
            string mac = Q(request, "mac");
            return CloudResponse.Json(new
            {
                resultCode = "403",
                resultDesc = string.Format("设备激活码“{0}”无效，网卡{1}不能绑定到门店！", key, mac)
            });
        }

        private static string PackageUrl(string baseUrl, Store store, string deviceNo)
        {
            return string.Format("{0}rest/dataRelease/package/{1}/{2}/{3}/data_{2}_{4}.zip", baseUrl,
                Uri.EscapeDataString(store.chainId), Uri.EscapeDataString(store.restId), Uri.EscapeDataString(deviceNo), State.dataRelease.dataVersion);
        }

        /// <summary>
        /// 数据包：每张表一个 XML 文件（DataSet.WriteXml），cm_rest 为请求门店本身
        /// </summary>
        public static byte[] BuildPackage(Store store, string deviceNo)
        {
            Dictionary<string, List<Dictionary<string, string>>> tables = new Dictionary<string, List<Dictionary<string, string>>>(State.dataRelease.tables);
            Dictionary<string, string> restRow = new Dictionary<string, string>();
            restRow["rest_id"] = store.restId;
            restRow["chain_id"] = store.chainId;
            restRow["rest_code"] = store.restCode;
            restRow["rest_name"] = store.restName;
            restRow["device_no"] = deviceNo;
            if (tables.ContainsKey("cm_rest") && tables["cm_rest"].Count > 0)
            {
                foreach (var column in tables["cm_rest"][0])
                {
                    if (!restRow.ContainsKey(column.Key)) restRow[column.Key] = column.Value;
                }
            }
            tables["cm_rest"] = new List<Dictionary<string, string>>() { restRow };

            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    foreach (var table in tables.OrderBy(t => t.Key, StringComparer.Ordinal))
                    {
                        DataSet ds = new DataSet();
                        DataTable dt = new DataTable(table.Key);
                        foreach (var row in table.Value)
                        {
                            foreach (string column in row.Keys)
                            {
                                if (!dt.Columns.Contains(column)) dt.Columns.Add(column, typeof(string));
                            }
                        }
                        foreach (var row in table.Value)
                        {
                            DataRow dr = dt.NewRow();
                            foreach (var column in row)
                            {
                                dr[column.Key] = column.Value ?? "CANYIN_NULL";
                            }
                            dt.Rows.Add(dr);
                        }
                        ds.Tables.Add(dt);
                        ZipArchiveEntry entry = zip.CreateEntry(table.Key + ".xml");
                        using (Stream s = entry.Open())
                        {
                            ds.WriteXml(s);
                        }
                    }
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 下载数据包，支持断点续传（Range: bytes=N-）
        /// </summary>
        public static CloudResponse PackageFile(CloudRequest request)
        {
            Store store = State.FindStore(Segment(request, 3), Segment(request, 4));
            string fileName = Segment(request, 6);
            string expected = "data_" + Segment(request, 4) + "_" + State.dataRelease.dataVersion + ".zip";
            if (store == null || fileName != expected)
            {
                CloudResponse gone = CloudResponse.Json(new { resultCode = "404", resultDesc = "数据包不存在" });
                gone.Status = 404;
                return gone;
            }
            byte[] zip = BuildPackage(store, Segment(request, 5));
            CloudResponse r = new CloudResponse();
            r.ContentType = "application/zip";
            long start = 0;
            if (request.Range.StartsWith("bytes="))
            {
                long.TryParse(request.Range.Substring(6).Split('-')[0], out start);
                if (start > zip.Length) start = zip.Length;
                r.Status = 206;
                r.TotalLength = zip.Length;
                r.RangeStart = start;
            }
            r.Data = zip.Skip((int)start).ToArray();
            return r;
        }

        public static CloudResponse DownloadSuccess(CloudRequest request)
        {
            string chainId = Segment(request, 3);
            string restId = Segment(request, 4);
            string deviceNo = Q(request, "deviceno");
            string dataVersion = Q(request, "dataversion");
            if (State.FindStore(chainId, restId) == null)
            {
                return CloudResponse.Json(new { resultCode = "404", resultDesc = "门店不存在" });
            }
            State.downloadedVersions[chainId + "/" + restId + "/" + deviceNo] = dataVersion;
            return CloudResponse.Json(new { resultCode = "200", resultDesc = string.Format("设备{0}已更新到数据版本{1}", deviceNo, dataVersion) });
        }

        /// <summary>
        /// 校验连锁的账号密码
        /// </summary>
        private static StoreUser CheckUser(string chainId, string userName, string password, ref string error)
        {
            StoreUser user = State.users.FirstOrDefault(u => u.chainId == chainId && u.loginUserName == userName);
            if (user == null || user.password != password)
            {
                error = "用户名或密码错误!";
                return null;
            }
            return user;
        }

        public static CloudResponse Login(CloudRequest request)
        {
            string chainId = Segment(request, 3);
            string restId = Segment(request, 4);
            if (State.FindStore(chainId, restId) == null)
            {
                return CloudResponse.Json(new { resultCode = "404", resultDesc = "门店不存在" });
            }
            string error = "";
            StoreUser user = CheckUser(chainId, Q(request, "username"), Q(request, "password"), ref error);
            if (user == null)
            {
                return CloudResponse.Json(new { resultCode = "401", resultDesc = error });
            }
            Dictionary<string, object> dataMap = new Dictionary<string, object>();
            dataMap["userId"] = user.userId;
            dataMap["name"] = user.name;
            dataMap["permission"] = user.permission;
            return CloudResponse.Json(new { resultCode = "200", resultDesc = "登录成功", dataMap = dataMap });
        }

        public static CloudResponse TemporaryAuthority(CloudRequest request)
        {
            string chainId = Segment(request, 3);
            string error = "";
            StoreUser user = CheckUser(chainId, Q(request, "username"), Q(request, "password"), ref error);
            if (user == null)
            {
                return CloudResponse.Json(new { resultCode = "401", resultDesc = "用户名或密码错误，授权验证失败!" });
            }
            string perm = Q(request, "perm");
            if (!user.permission.Contains(perm))
            {
                return CloudResponse.Json(new { resultCode = "403", resultDesc = "该用户无此权限，授权验证失败" });
            }
            return CloudResponse.Json(new { resultCode = "200", resultDesc = user.name + "授权成功" });
        }

        public static CloudResponse RecordException(JObject data)
        {
            State.exceptionRecords.Add(data);
            return CloudResponse.Json(new { resultCode = "200", resultDesc = "已记录异常" + State.exceptionRecords.Count + "条" });
        }

        #region 上传变更记录
        /// <summary>
        /// 上传营业数据（DataPackage）：每条变更的 ncontent 是一行数据的 XML，按表和主键保存最新一行
        /// </summary>
        public static CloudResponse Upload(CloudRequest request)
        {
            JObject package;
            try
            {
                package = JObject.Parse(request.Body);
            }
            catch (Exception ex)
            {
                return CloudResponse.Json(new { statusCode = "400", message = "数据包不是JSON：" + ex.Message, isAllSuccess = "0", result = new int[0] });
            }
            string chainId = (string)package["chainId"] ?? "";
            string restId = (string)package["restId"] ?? "";
            string deviceNo = (string)package["deviceNo"] ?? "";
            JArray transactions = package["transactions"] as JArray ?? new JArray();
            List<long> done = new List<long>();
            List<string> failed = new List<string>();
            foreach (JObject t in transactions)
            {
                long id = (long?)t["id"] ?? 0;
                string nop = (string)t["nop"] ?? "";
                string ntable = (string)t["ntable"] ?? "";
                string nidKey = (string)t["nidKey"] ?? "";
                string nidValue = (string)t["nidValue"] ?? "";
                UploadedRow row = State.uploadedRows.FirstOrDefault(r => r.chainId == chainId && r.restId == restId && r.ntable == ntable && r.nidKey == nidKey && r.nidValue == nidValue);
                if (nop == "delete")
                {
                    if (row != null) State.uploadedRows.Remove(row);
                    done.Add(id);
                    continue;
                }
                Dictionary<string, string> columns = ParseRecord((string)t["ncontent"] ?? "");
                if (ntable == "" || columns == null)
                {
                    failed.Add(id.ToString());
                    continue;
                }
                if (row == null)
                {
                    row = new UploadedRow() { chainId = chainId, restId = restId, ntable = ntable, nidKey = nidKey, nidValue = nidValue };
                    State.uploadedRows.Add(row);
                }
                row.deviceNo = deviceNo;
                row.nop = nop;
                row.columns = columns;
                row.uploadTime = CloudState.Now();
                done.Add(id);
            }
            // 内容无法解析的记录（本地行已不存在）重传也不会变，不让它挡住整批：照常应答200，在 message 中列出
            return CloudResponse.Json(new
            {
                statusCode = "200",
                message = "已接收" + done.Count + "条" + (failed.Count == 0 ? "" : "，无法解析的记录：" + string.Join(",", failed)),
                isAllSuccess = failed.Count == 0 ? "1" : "0",
                result = done
            });
        }

        /// <summary>
        /// &lt;records&gt;&lt;record&gt;&lt;列&gt;&lt;![CDATA[值]]&gt;&lt;/列&gt;...：CANYIN_NULL 为 null，CANYIN_EMPTY 为空串
        /// </summary>
        private static Dictionary<string, string> ParseRecord(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode record = doc.SelectSingleNode("/records/record");
                if (record == null) return null;
                Dictionary<string, string> columns = new Dictionary<string, string>();
                foreach (XmlNode node in record.ChildNodes)
                {
                    string value = node.InnerText;
                    columns[node.Name] = value == "CANYIN_NULL" ? null : (value == "CANYIN_EMPTY" ? "" : value);
                }
                return columns;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private static IEnumerable<UploadedRow> Rows(string ntable, string chainId, string restId)
        {
            return State.uploadedRows.Where(r => r.ntable == ntable && r.chainId == chainId && r.restId == restId);
        }

        private static string Col(UploadedRow row, string column)
        {
            string value;
            return row.columns.TryGetValue(column, out value) ? (value ?? "") : "";
        }
        #endregion

        #region 由上传数据计算的查询
        /// <summary>
        /// 历史交班记录（上传的 norralin_shift_record 及其 norralin_shift_income_detail）
        /// </summary>
        public static CloudResponse SearchShiftRecord(CloudRequest request)
        {
            string chainId = Q(request, "chainId"), restId = Q(request, "restId"), deviceNo = Q(request, "deviceNo");
            string startDate = Q(request, "startDate"), endDate = Q(request, "endDate"), shiftName = Q(request, "shiftName");
            int pageNumber, pageSize;
            if (!int.TryParse(Q(request, "pageNumber"), out pageNumber) || pageNumber < 1) pageNumber = 1;
            if (!int.TryParse(Q(request, "pageSize"), out pageSize) || pageSize < 1) pageSize = 10;
            List<UploadedRow> shifts = Rows("norralin_shift_record", chainId, restId)
                .Where(r => Col(r, "device_no") == deviceNo && Col(r, "delete_flag") != "1")
                .Where(r => DatePart(Col(r, "create_time")).CompareTo(startDate) >= 0 && DatePart(Col(r, "create_time")).CompareTo(endDate) <= 0)
                .Where(r => shiftName == "" || Col(r, "name").Contains(shiftName) || Col(r, "login_username").Contains(shiftName))
                .OrderByDescending(r => Col(r, "create_time")).ToList();
            List<object> list = new List<object>();
            foreach (UploadedRow shift in shifts.Skip((pageNumber - 1) * pageSize).Take(pageSize))
            {
                string shiftId = Col(shift, "shift_id");
                List<object> details = new List<object>();
                decimal total = 0, stocktaking = 0, overflow = 0;
                foreach (UploadedRow d in Rows("norralin_shift_income_detail", chainId, restId).Where(r => Col(r, "shift_id") == shiftId))
                {
                    decimal pay = CloudState.ToMoney(Col(d, "carrying_money"));
                    decimal stock = CloudState.ToMoney(Col(d, "stocktaking_money"));
                    decimal over = CloudState.ToMoney(Col(d, "overflow_money"));
                    total += pay; stocktaking += stock; overflow += over;
                    details.Add(new { PayName = Col(d, "cpt_name"), PayMoney = pay, StocktakingMoney = stock, OverflowMoney = over });
                }
                list.Add(new
                {
                    shiftId = shiftId,
                    chainId = chainId,
                    restId = restId,
                    deviceNo = deviceNo,
                    userId = Col(shift, "user_id"),
                    loginUserName = Col(shift, "login_username"),
                    name = Col(shift, "name"),
                    lastShiftTime = Col(shift, "last_shift_time"),
                    sparePrice = CloudState.ToMoney(Col(shift, "spare_price")),
                    createTime = Col(shift, "create_time"),
                    isRestBussiness = false,
                    incomeSummaryRecordEntity = new { totalMoney = total, stocktakingMoney = stocktaking, overflowMoney = overflow, shiftDetail = details },
                    cashierDetailEntity = ShiftPayments(chainId, restId, shiftId),
                    billStatisticsEntity = ShiftBillStatistics(chainId, restId, shiftId),
                    preferentialStatistics = ShiftPreferential(chainId, restId, shiftId)
                });
            }
            return CloudResponse.Json(new { resultCode = "200", resultDesc = "成功", totalCount = shifts.Count, shiftRecordList = list });
        }

        private static List<UploadedRow> ShiftBills(string chainId, string restId, string shiftId)
        {
            return Rows("norralin_bill", chainId, restId).Where(r => Col(r, "shift_id") == shiftId && Col(r, "delete_flag") != "1").ToList();
        }

        private static decimal Sum(IEnumerable<UploadedRow> rows, string column)
        {
            return rows.Sum(r => CloudState.ToMoney(Col(r, column)));
        }

        /// <summary>
        /// 交班的收银明细：本班已结账账单的支付按支付方式汇总
        /// </summary>
        private static object ShiftPayments(string chainId, string restId, string shiftId)
        {
            HashSet<string> billIds = new HashSet<string>(ShiftBills(chainId, restId, shiftId).Where(b => Col(b, "bill_status") == "1").Select(b => Col(b, "bill_id")));
            var groups = Rows("norralin_bill_payment", chainId, restId).Where(p => billIds.Contains(Col(p, "bill_id")) && Col(p, "delete_flag") != "1")
                .GroupBy(p => Col(p, "cpt_name")).OrderBy(g => g.Key, StringComparer.Ordinal)
                .Select(g => new { PayName = g.Key, PayMoney = Sum(g, "money") - Sum(g, "odd_change"), billCount = g.Select(p => Col(p, "bill_id")).Distinct().Count().ToString() }).ToList();
            return new { totalMoney = groups.Sum(g => g.PayMoney), shiftDetail = groups };
        }

        /// <summary>
        /// 交班的账单统计：正常单（已结账）、退单
        /// </summary>
        private static object ShiftBillStatistics(string chainId, string restId, string shiftId)
        {
            List<UploadedRow> bills = ShiftBills(chainId, restId, shiftId);
            return new
            {
                normalCount = bills.Count(b => Col(b, "bill_status") == "1"),
                returnBillCount = bills.Count(b => Col(b, "bill_status") == "3"),
                returnDishCount = bills.Count(b => CloudState.ToMoney(Col(b, "return_dish_total_cost")) != 0),
                changeDishCount = bills.Count(b => CloudState.ToMoney(Col(b, "change_dish_total_cost")) != 0),
                noCheckDeliveryCount = 0,
                cancelDeliveryCount = bills.Count(b => Col(b, "bill_status") == "4")
            };
        }

        /// <summary>
        /// 交班的优惠统计：按已结账账单的优惠列合计
        /// </summary>
        private static object ShiftPreferential(string chainId, string restId, string shiftId)
        {
            List<UploadedRow> bills = ShiftBills(chainId, restId, shiftId).Where(b => Col(b, "bill_status") == "1").ToList();
            List<UploadedRow> freeBills = bills.Where(b => Col(b, "is_free_bill") == "1").ToList();
            decimal voucher = Sum(bills, "real_voucher_money"), coupon = Sum(bills, "real_coupon_money"), credits = Sum(bills, "real_credits_money");
            decimal single = Sum(bills, "single_discount_moeny"), manual = Sum(bills, "manual_discount"), memberPrice = Sum(bills, "member_price_discount_money");
            decimal memberDiscount = Sum(bills, "member_discount_money"), integral = Sum(bills, "real_integral_money"), free = Sum(freeBills, "payable_cost");
            return new
            {
                realVoucherMoney = voucher, voucherCount = (int)Sum(bills, "voucher_count"),
                realCouponMoney = coupon, realCouponCount = (int)Sum(bills, "coupon_count"),
                realCreditsMoney = credits, realCreditsCount = (int)Sum(bills, "real_credits_count"),
                realIntegralMoney = integral, useIntegral = 0,
                billFreePayableCost = free, billFreeCount = freeBills.Count,
                manualDiscount = manual, manualDiscountCount = bills.Count(b => CloudState.ToMoney(Col(b, "manual_discount")) != 0),
                memberPriceDiscountMoney = memberPrice, memberPriceDiscountCount = bills.Count(b => CloudState.ToMoney(Col(b, "member_price_discount_money")) != 0),
                memberDiscountMoney = memberDiscount, memberDiscountCount = bills.Count(b => CloudState.ToMoney(Col(b, "member_discount_money")) != 0),
                singleDiscountMoeny = single, singleDiscountCount = bills.Count(b => CloudState.ToMoney(Col(b, "single_discount_moeny")) != 0),
                totalPreferentialMoney = voucher + coupon + credits + single + manual + memberPrice + memberDiscount + integral + free
            };
        }

        private static string Html(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static string DatePart(string dateTime)
        {
            DateTime value;
            if (DateTime.TryParse(dateTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)) return value.ToString("yyyy-MM-dd");
            return dateTime.Length >= 10 ? dateTime.Substring(0, 10) : dateTime;
        }

        /// <summary>
        /// 结账的账单（bill_status=1）是否属于该营业日
        /// </summary>
        private static List<UploadedRow> PaidBills(string chainId, string restId, string day)
        {
            return Rows("norralin_bill", chainId, restId)
                .Where(r => Col(r, "bill_status") == "1" && Col(r, "delete_flag") != "1")
                .Where(r => day == "" || Col(r, "business_belong_day") == day || (Col(r, "business_belong_day") == "" && DatePart(Col(r, "pay_time")) == day))
                .OrderBy(r => Col(r, "pay_time")).ToList();
        }

        /// <summary>
        /// 今日产品分类销量：上传的已结账账单的菜品按分类汇总数量
        /// </summary>
        public static CloudResponse TodayBusiness(CloudRequest request)
        {
            string chainId = Segment(request, 3);
            string restId = Segment(request, 4);
            string day = Q(request, "selectDate");
            HashSet<string> billIds = new HashSet<string>(PaidBills(chainId, restId, day).Select(b => Col(b, "bill_id")));
            Dictionary<string, decimal> sums = new Dictionary<string, decimal>();
            foreach (UploadedRow dish in Rows("norralin_bill_dishes", chainId, restId))
            {
                if (!billIds.Contains(Col(dish, "bill_id")) || Col(dish, "delete_flag") == "1") continue;
                string categoryId = Col(dish, "category_id");
                decimal num;
                decimal.TryParse(Col(dish, "unit_num"), NumberStyles.Number, CultureInfo.InvariantCulture, out num);
                sums[categoryId] = (sums.ContainsKey(categoryId) ? sums[categoryId] : 0) + num;
            }
            List<Dictionary<string, string>> categories;
            State.dataRelease.tables.TryGetValue("cm_dish_category", out categories);
            List<object> dataList = new List<object>();
            foreach (var sum in sums.OrderBy(s => s.Key, StringComparer.Ordinal))
            {
                Dictionary<string, string> category = (categories ?? new List<Dictionary<string, string>>())
                    .FirstOrDefault(c => c.ContainsKey("category_id") && c["category_id"] == sum.Key);
                dataList.Add(new
                {
                    categoryId = sum.Key,
                    categoryName = category != null && category.ContainsKey("category_name") ? category["category_name"] : sum.Key,
                    categoryCode = category != null && category.ContainsKey("category_code") ? category["category_code"] : "",
                    SalesNum = sum.Value.ToString("0.###", CultureInfo.InvariantCulture)
                });
            }
            return CloudResponse.Json(new { resultCode = "200", resultDesc = "成功", dataList = dataList });
        }

        /// <summary>
        /// 报表网页（实收情况、销售统计等）：列出上传的已结账账单及合计
        /// </summary>
        public static CloudResponse ReportPage(CloudRequest request)
        {
            string chainId = Q(request, "chainId"), restId = Q(request, "restId");
            Dictionary<string, string> titles = new Dictionary<string, string>() {
                { "1", "发票管理" }, { "2", "实收情况" }, { "3", "销售统计" }, { "4", "销售统计" }, { "5", "销售走势" },
                { "6", "退单统计" }, { "7", "免单统计" }, { "20", "预算报表" }, { "21", "月收入统计" }, { "22", "点击占比" } };
            string title;
            if (!titles.TryGetValue(Q(request, "pageType"), out title)) title = "报表";
            Store store = State.FindStore(chainId, restId);
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Html(title) + "</title></head><body>");
            html.Append("<h2>" + Html((store == null ? chainId + "/" + restId : store.restName) + " " + title) + "</h2>");
            html.Append("<table border=\"1\" cellspacing=\"0\"><tr><th>营业日</th><th>账单号</th><th>结账时间</th><th>应收</th><th>实收</th></tr>");
            decimal payable = 0, real = 0;
            foreach (UploadedRow bill in PaidBills(chainId, restId, ""))
            {
                payable += CloudState.ToMoney(Col(bill, "payable_cost"));
                real += CloudState.ToMoney(Col(bill, "real_cost"));
                html.Append("<tr><td>" + Html(Col(bill, "business_belong_day")) + "</td><td>" + Html(Col(bill, "bill_no")) + "</td><td>" +
                    Html(Col(bill, "pay_time")) + "</td><td>" + Html(Col(bill, "payable_cost")) + "</td><td>" + Html(Col(bill, "real_cost")) + "</td></tr>");
            }
            html.Append("<tr><th colspan=\"3\">合计</th><th>" + CloudState.Money(payable) + "</th><th>" + CloudState.Money(real) + "</th></tr></table></body></html>");
            return CloudResponse.Html(html.ToString());
        }

        /// <summary>
        /// 云订单页面（外卖/线上单）：本服务不接收线上单，列出门店当前无待处理订单
        /// </summary>
        public static CloudResponse OnLineBillPage(CloudRequest request)
        {
            Store store = State.FindStore(Q(request, "chainId"), Q(request, "restId"));
            string name = store == null ? Q(request, "chainId") + "/" + Q(request, "restId") : store.restName;
            return CloudResponse.Html("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>云订单</title></head><body><h2>" +
                Html(name + " 设备" + Q(request, "deviceNo") + " 云订单") + "</h2><p>暂无线上订单</p></body></html>");
        }
        #endregion
    }
}
