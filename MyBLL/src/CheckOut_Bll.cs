/*
 * Checks out a restaurant bill by turning the bill, its payments, dishes, remark dishes, delivery
 * data, estimate counts and call number into one ordered list of SQL statements. IsCheckOutSuccess
 * first fills in the derived payment and dish fields and the bill totals. It then hands the whole
 * list to HelperMySQL_DAL.ExecuteSqlTran, making up to three attempts.
 * IsAlterDeliverAndBillSuccess and DelGuaDan work the same way on a smaller scale: each builds a
 * short statement list, runs it in one transaction call, logs any exception, and returns true only
 * when the returned count is positive. EscapeSql prepares text values that are placed inside
 * quoted SQL literals, and callers reach the class through the lazily created shared instance.
 */
using MyModel;
using MyDAL;
using System;
using System.Collections.Generic;
using System.Collections;
using MyCommon;
namespace MyBLL
{
    /// <summary>
    /// 结账业务处理类
    /// </summary>
    public class CheckOut_Bll
    {
        /// <summary>
        /// Shared instance, set on the first Instance call; being public, other code can also
        /// replace it.
        /// </summary>
        public static CheckOut_Bll myCheckOut_Bll = null;
        /// <summary>
        /// Creates the instance only when the field is null and returns the same object afterwards;
        /// there is no locking.
        /// </summary>
        public static CheckOut_Bll Instance()
        {
            if (myCheckOut_Bll == null)
            {
                myCheckOut_Bll = new CheckOut_Bll();
            }
            return myCheckOut_Bll;
        }
        /// <summary>
        /// 结账方法
        /// </summary>
        /// <param name="norralinBill">账单信息</param>
        /// <param name="norralinBillDishesList">账单菜品</param>
        /// <param name="norralinBillPaymentList">账单支付方式信息</param>
        /// <param name="isDeliveryOrderedCheckOut">是否电子市场订单 Y:是 N：否</param>
        /// <returns></returns>
        public bool IsCheckOutSuccess(MyModel.NorralinBill norralinBill, List<NorralinBillDishes> norralinBillDishesList, List<NorralinBillPayment> norralinBillPaymentList, NorralinBillDelivery norralinBillDelivery,bool isDeliveryOrderedCheckOut,int currentCallNo, string cloudUrlPrefix, bool isSetEstimateAmount, ref bool isHasEstimateDish)
        {
            // Stays 0 unless ExecuteSqlTran returns a positive count, so an exception at any
            // earlier step makes the method return false.
            int result = 0;
            try
            {
                //dataFrom 数据来源 0是云端生单 1是端上生单
                norralinBill.dataFrom = "1";
                // Statements are queued in this order: payments, then each dish followed by its
                // remark dishes, then the bill, delivery, estimate decrements and finally the call
                // number.
                List<string> sqlList = new List<string>();
                //判断是否是会员卡消费
                decimal  isVoucherConsume = 0;
                int voucherCount = 0;
                // With a null payment list, no payment rows are inserted and realVoucherMoney and
                // voucherCount keep their incoming values.
                if (norralinBillPaymentList!=null)
                {
                    foreach (NorralinBillPayment norralinBillPayment in norralinBillPaymentList)
                    {
                        //1：现金 51：积分 4：代金券 新增微信优惠券直接现金到账的时候，对cml_bill_payment里插入isRealMoney字重写
                        if (norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.ALIPAY_DISCOUNT).ToString() || norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.COUPON).ToString())
                        {
                            norralinBillPayment.isRealMoney = "0";
                        }
                        else
                        {
                            norralinBillPayment.isRealMoney = "1";
                        }
                        //当支付方式是现金时，修改cmlBillPamenet的oddChange
                        if (norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.CASH).ToString())
                        {
                            // Only cash rows carry the bill's change. For example, with bill
                            // oddChange 5, a cash row gets 5 and a card row in the same bill gets
                            // 0.
                            norralinBillPayment.oddChange = norralinBill.oddChange;
                        }
                        else//当支付方式不是现金时，设置为0
                        {
                            norralinBillPayment.oddChange = 0;
                        }
                        if (norralinBillPayment.paymentType == ((int)EnumClass.PaymentType.COUPON).ToString())
                        {
                            //判断是否是会员消费
                            isVoucherConsume = isVoucherConsume + norralinBillPayment.money;
                            voucherCount = voucherCount + 1;
                        }
                        // The insert SQL is generated after isRealMoney and oddChange are set, so
                        // the row contains those values.
                        sqlList.Add(norralinBillPayment.GetInsertSql(norralinBillPayment) + ";");
                    }
                    // Caps coupon money at the payable amount. For example, coupons of 120 and 30
                    // against payableCost 100 give a sum of 150, which is cut to 100, with
                    // voucherCount 2.
                    if (isVoucherConsume > 0)
                    {
                        //如果会员消费应收金额大于总计金额 那么真实会员消费的钱  等于总计金额
                        if (isVoucherConsume >= norralinBill.payableCost)
                        {
                            isVoucherConsume = norralinBill.payableCost;
                        }
                        norralinBill.realVoucherMoney = isVoucherConsume;
                        norralinBill.voucherCount = voucherCount;
                    }
                }
               
                // Maps dishId to total estimated quantity. The first value is stored as a string
                // and later ones as an int, so reads go through ToString and int.Parse.
                Hashtable estimateDishNums = new Hashtable() ;
                // The normal path inserts dishes and the bill. The delivery-ordered path only
                // updates the bill row, and its dish list is neither read nor inserted.
                if (!isDeliveryOrderedCheckOut)
                {
                    decimal returnAmount = 0, changeAmount = 0, givenAmount = 0, creditsMoney = 0;
                    int creditsCount = 0;
                    decimal realGiftMoney = 0;
                    int realGiftCount = 0;
                    MyCommon.EnumClass.returnType returnType = MyCommon.EnumClass.returnType.normal;
                    // Numbering starts at 1 and runs through dishes and remark dishes in order.
                    // For example, a dish with two remarks gets 1, its remarks get 2 and 3, and
                    // the next dish gets 4.
                    int showSeq = 1;
                    foreach (NorralinBillDishes billDishes in norralinBillDishesList)
                    {
                        //是否有返菜标志均为null的时候 需要处理为0
                        if (string.IsNullOrEmpty(billDishes.isHasRebateMoney))
                        {
                            // A null or empty flag becomes "0" before the comparison below and
                            // before the row is inserted.
                            billDishes.isHasRebateMoney = "0";
                        }
                        //返菜结账 需要设置返菜的金额
                        if (billDishes.isHasRebateMoney == "1")
                        {
                            //如果当前菜品是套餐打散模式  套餐的返菜金额为0  套餐中的菜品金额会核定
                            if(billDishes.dishSetDiv == 3){
                                billDishes.rebateMoney = 0;
                            }
                            else
                            {
                                //返菜金额*数量
                                billDishes.rebateMoney = Math.Round((decimal)(billDishes.rebateMoney * billDishes.unitNum), 2);
                            }
                        }
                        #region  预估清单处理
                        if (isSetEstimateAmount)
                        {
                            //预估菜品
                            if (billDishes.isEstimate)
                            {
                                if (estimateDishNums.ContainsKey(billDishes.dishId))
                                {
                                    // unitNum is formatted with "f0", so it is rounded to a whole
                                    // number first. For example, rows of 2 and 1 for the same dish
                                    // accumulate to 3, and 1.5 counts as 2.
                                    estimateDishNums[billDishes.dishId] = int.Parse(estimateDishNums[billDishes.dishId].ToString()) + int.Parse(billDishes.unitNum.ToString("f0"));
                                }
                                else
                                {
                                    estimateDishNums.Add(billDishes.dishId, billDishes.unitNum.ToString("f0"));
                                }
                            }
                        }
                        #endregion
                        //赠菜 的菜品总金额进行重新计算并赋值
                        if (billDishes.dishSatus == 3)
                        {
                            billDishes.currentTotalCost = Math.Round(billDishes.currentUnitPrice * (decimal)(billDishes.unitNum), 2);
                            billDishes.baseTotalCost = Math.Round(billDishes.baseUnitPrice * (decimal)(billDishes.unitNum), 2);
                            if (billDishes.mcoId > 0)
                            {
                                realGiftCount = realGiftCount + 1;
                                realGiftMoney = realGiftMoney + billDishes.currentTotalCost;
                            }
                        }
                        //套餐的套菜不加金额 在套餐本身累计
                        if (billDishes.dishSatus == 4 && billDishes.dishSetDiv != 3)
                        {
                            creditsCount = creditsCount + 1;
                            creditsMoney = creditsMoney + billDishes.baseTotalCost;
                        }
                        //整单折扣菜品 并且 折扣菜品内部打折为0  打折多少 累计到singleDiscountMoney
                        else if (billDishes.dishSatus == 0)
                        {
                            // The discount counts only when dishSetDiv is not 3, isDiscount is
                            // true, discountType is 0 and discount is below 100. For example, base
                            // 50 and current 45 add 5 to givenAmount.
                            if (!(billDishes.dishSetDiv == 3 || !billDishes.isDiscount || billDishes.discountType != 0 || billDishes.discount >= 100))
                            {
                                givenAmount = givenAmount + billDishes.baseTotalCost - billDishes.currentTotalCost;
                            }
                        }
                        // Status 1 adds currentTotalCost to the returned amount and marks the bill
                        // returnBill. Every other status, including gifts and credits, adds to
                        // changeAmount.
                        if (billDishes.dishSatus == 1)
                        {
                            returnAmount = returnAmount + billDishes.currentTotalCost;
                            returnType = MyCommon.EnumClass.returnType.returnBill;
                        }
                        else
                        {
                            changeAmount = changeAmount + billDishes.currentTotalCost;
                        }
                        billDishes.showSeq = showSeq;
                        showSeq = showSeq + 1;
                        // Each dish takes the bill's createTime, billNo and billId before its
                        // insert SQL is generated.
                        billDishes.orderTime = norralinBill.createTime;
                        billDishes.billNo = norralinBill.billNo;
                        billDishes.billId = norralinBill.billId;

                        sqlList.Add(billDishes.GetInsertSql(billDishes) + ";");

                        // Remark dishes link to their parent through the parent's bdId and feed
                        // only the return and change sums; they are left out of the gift, credit,
                        // discount and estimate handling.
                        if (billDishes.isHasRemarkDish == "1" && billDishes.remarkDishList != null)
                        {
                            foreach (NorralinBillDishes remarkDishes in billDishes.remarkDishList)
                            {
                                remarkDishes.showSeq = showSeq;
                                showSeq = showSeq + 1;
                                remarkDishes.orderTime = norralinBill.createTime;
                                remarkDishes.billNo = norralinBill.billNo;
                                remarkDishes.billId = norralinBill.billId;
                                remarkDishes.remarkDishId = billDishes.bdId;
                                if (remarkDishes.dishSatus == 1)
                                {
                                    returnAmount = returnAmount + remarkDishes.currentTotalCost;
                                    returnType = MyCommon.EnumClass.returnType.returnBill;
                                }
                                else
                                {
                                    changeAmount = changeAmount + remarkDishes.currentTotalCost;
                                }
                                sqlList.Add(remarkDishes.GetInsertSql(remarkDishes) + ";");
                            }
                        }
                    }
                    //退单类型 如果未退菜品金额大于0  那么设置订单类型为 退菜订单
                    if (returnType == MyCommon.EnumClass.returnType.returnBill && changeAmount > 0)
                    {
                        returnType = MyCommon.EnumClass.returnType.returnDish;
                    }
                    //非退菜订单 未退菜品金额设置为0
                    if (returnType != MyCommon.EnumClass.returnType.returnDish)
                    {
                        // changeDishTotalCost is kept only for returnDish bills and is stored as 0
                        // in every other case.
                        changeAmount = 0;
                    }
                    norralinBill.realGiftCount = realGiftCount;
                    norralinBill.realGiftMoney = realGiftMoney;
                    norralinBill.realCreditsMoney = creditsMoney;
                    norralinBill.realCreditsCount = creditsCount;
                    norralinBill.singleDiscountMoeny = givenAmount;
                    norralinBill.returnType = (int)returnType;
                    norralinBill.returnDishTotalCost = returnAmount;
                    norralinBill.changeDishTotalCost = changeAmount;
                    // The bill insert comes after all dish rows and after every total has been
                    // assigned to the bill.
                    sqlList.Add(norralinBill.GetInsertSql(norralinBill) + ";");
                }
                else
                {
                    sqlList.Add(norralinBill.GetUpdateSql(norralinBill) + ";");
                }
                //处理外卖配送信息
                if (norralinBillDelivery != null && !isDeliveryOrderedCheckOut)
                {

                    if (!string.IsNullOrEmpty(norralinBillDelivery.deliveryId))
                    {
                        norralinBillDelivery.billNo = norralinBill.billNo;
                        norralinBillDelivery.billId = norralinBill.billId;
                        sqlList.Add(norralinBillDelivery.GetInsertSql(norralinBillDelivery) + ";");
                    }
                }
                #region 预估数量处理

                if (estimateDishNums.Count > 0)
                {
                    // Set whenever any estimate was collected, even when billStatus is not 1 or 2
                    // and no decrement is queued. The method never resets it to false, so the
                    // caller's value otherwise carries through.
                    isHasEstimateDish = true;
                    if (norralinBill.billStatus == 1 || norralinBill.billStatus == 2)
                    {
                        foreach (DictionaryEntry s in estimateDishNums)
                        {
                            // Subtracts each dish's accumulated quantity from its estimate amount;
                            // the dish id is passed through EscapeSql.
                            sqlList.Add("update cm_dish_estimate set amount=amount-" + s.Value + " where dish_id='" + EscapeSql(Convert.ToString(s.Key)) + "' ; ");
                        }
                    }
                }
                #endregion
                if (currentCallNo > 0)
                {
                    // Stores the next call number, currentCallNo + 1; the statement has no WHERE
                    // clause, so it applies to every row of cm_current_call_no.
                    sqlList.Add("update cm_current_call_no set current_call_no=" + (currentCallNo + 1) + ",create_time=Now() ;");
                }

                // Makes at most three attempts and stops at the first positive count. A zero
                // result without an exception also leads to another attempt. After an exception,
                // the failure is logged and sent to the cloud, the thread waits 100 ms, and the
                // next attempt runs.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        result = HelperMySQL_DAL.Instance().ExecuteSqlTran(sqlList);
                        if (result > 0)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.BugInfo("结账失败!", ex.ToString(), "");
                        //上传结账异常记录到云端
                        ClExceptionRecord exceptionRecord = new ClExceptionRecord();
                        exceptionRecord.chainId = norralinBill.chainId;
                        exceptionRecord.restId = norralinBill.restId;
                        exceptionRecord.deviceNo = norralinBill.deviceNo;
                        exceptionRecord.clientType = "1";
                        exceptionRecord.exceptionContent = string.Format("订单ID:{0} 结账失败!{1}", norralinBill.billId, ex.Message);
                        exceptionRecord.exceptionType = "1";
                        exceptionRecord.softVersion = "5.0.3";
                        exceptionRecord.uploadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        string jsonParams = GetLanvetro8Link.createJsonParams(exceptionRecord);
                        string url = string.Format("{0}{1}", cloudUrlPrefix, Lanvetro8Config.recordRestExceptionInfo);
                        string response = "";
                        // The response text is filled by the call but not read here.
                        SendDataToCloud.SendPostDataToCloud(url, jsonParams, ref response, true, 10);
                        System.Threading.Thread.Sleep(100);
                    }
                }
                if (isHasEstimateDish == true)
                {
                    // Runs whenever estimates were collected, whether or not the transaction
                    // succeeded.
                    CmDishKey_BLL.Instance().RefreshCmDishKey();
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the preparation steps or from the refresh; result keeps
                // whatever value was last assigned.
                Log.BugInfo("结账失败!", ex.ToString(), "");
            }
         
            return result > 0 ? true : false;
        }

        /// <summary>
        /// 修改外送信息
        /// </summary>
        /// <param name="norralinBillDelivery"></param>
        /// <param name="isInvoice"></param>
        /// <returns></returns>
        public bool IsAlterDeliverAndBillSuccess(NorralinBillDelivery norralinBillDelivery, bool isInvoice)
        {
            int result = 0;
            try
            {
                List<string> sqlList = new List<string>();
                // The delivery update and the invoice flag change go through one ExecuteSqlTran
                // call.
                sqlList.Add(norralinBillDelivery.GetUpdateSql(norralinBillDelivery) + "; ");
                //修改单据打印发票标志
                sqlList.Add(string.Format("update norralin_bill set is_invoice='{0}' where bill_id='{1}'", isInvoice ? "1" : "0", EscapeSql(norralinBillDelivery.billId)));
                result = HelperMySQL_DAL.Instance().ExecuteSqlTran(sqlList);
            }
            catch (Exception ex)
            {
                Log.BugInfo("修改外送信息失败!", ex.ToString(), "");
            }
            return result > 0 ? true : false;
        }

        /// <summary>
        /// Marks a bill and its dishes as deleted by setting delete_flag to '1' in one transaction,
        /// without removing the rows.
        /// </summary>
        public bool DelGuaDan(string billId)
        {
            int result = 0;
            try
            {
                List<string> sqlList = new List<string>();
              
                sqlList.Add(string.Format("update  norralin_bill set delete_flag='1'  where bill_id='{0}' ;", EscapeSql(billId)));
                sqlList.Add(string.Format("update  norralin_bill_dishes set  delete_flag='1' where bill_id='{0}' ", EscapeSql(billId)));
                result = HelperMySQL_DAL.Instance().ExecuteSqlTran(sqlList);
            }
            catch (Exception ex)
            {
                Log.BugInfo("修改外送信息失败!", ex.ToString(), "");
            }
            return result > 0 ? true : false;
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string EscapeSql(string value)
        {
            // A null value is returned as null, not escaped.
            if (value == null)
            {
                return null;
            }
            // Backslashes and single quotes are doubled. For example, O'Brien becomes O''Brien and
            // a\b becomes a\\b.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
