/*
 * Maps rows of cm_local_trade_order to objects for locally recorded trades. The class attribute
 * names the table, and each mapped property carries a TableProperty attribute with its column name
 * and MySQL type. A trade is linked to a member, member card, bill and recharge card through ID
 * values, and it also carries an amount, a status and notes. The last three balance and points
 * properties have no TableProperty attribute, unlike every property above them. The class is
 * Serializable, so runtime serialization captures its private backing fields.
 */
using System;

namespace MyModel
{
    /// <summary>
    ///本地交易订单
    /// </summary>
    [Serializable]
    [TableProperty("cm_local_trade_order")]
    public class CmLocalTradeOrder : NorralinChain
    {
        
        /// <summary>
        /// This is the only property whose attribute passes a third argument, true; what that flag
        /// means is determined by TableProperty.
        /// </summary>
        private string _ltoId;
        [TableProperty("lto_id", MySqlDbType.Varchar, true)]
        public string ltoId{ 
            get{ return _ltoId;}
            set{ _ltoId=value;}
        }
        
        private string _tradeNo;
        /// <summary>
        ///交易订单号
        /// </summary>
        [TableProperty("trade_no", MySqlDbType.Varchar)]
        public string tradeNo{ 
            get{ return _tradeNo;}
            set{ _tradeNo=value;}
        }

        private string _onLinePaymentType;
        /// <summary>
        ///网络支付方式
        /// </summary>
        [TableProperty("online_payment_type", MySqlDbType.Varchar)]
        public string onLinePaymentType{
            get { return _onLinePaymentType; }
            set { _onLinePaymentType = value; }
        }

        private string _tradeOrderType;
        /// <summary>
        ///交易订单类型
        /// </summary>
        [TableProperty("trade_order_type", MySqlDbType.Varchar)]
        public string tradeOrderType{ 
            get{ return _tradeOrderType;}
            set{ _tradeOrderType=value;}
        }
        
        private string _mbId;
        /// <summary>
        ///会员id
        /// </summary>
        [TableProperty("mb_id", MySqlDbType.Varchar)]
        public string mbId{ 
            get{ return _mbId;}
            set{ _mbId=value;}
        }
        
        private string _mcId;
        /// <summary>
        ///会员卡id
        /// </summary>
        [TableProperty("mc_id", MySqlDbType.Varchar)]
        public string mcId{ 
            get{ return _mcId;}
            set{ _mcId=value;}
        }
        
        private string _mobile;
        /// <summary>
        ///手机号
        /// </summary>
        [TableProperty("mobile", MySqlDbType.Varchar)]
        public string mobile{ 
            get{ return _mobile;}
            set{ _mobile=value;}
        }
        
        private string _billId;
        /// <summary>
        ///账单ID
        /// </summary>
        [TableProperty("bill_id", MySqlDbType.Varchar)]
        public string billId{ 
            get{ return _billId;}
            set{ _billId=value;}
        }
        
        /// <summary>
        /// A decimal that starts at 0, so a new order reads as a zero-amount trade until money is
        /// set.
        /// </summary>
        private decimal _money;
        /// <summary>
        ///交易金额
        /// </summary>
        [TableProperty("money", MySqlDbType.Decimal)]
        public decimal money{ 
            get{ return _money;}
            set{ _money=value;}
        }
        
        private string _tradeOrderStatus;
        /// <summary>
        ///交易订单状态
        /// </summary>
        [TableProperty("trade_order_status", MySqlDbType.Varchar)]
        public string tradeOrderStatus{ 
            get{ return _tradeOrderStatus;}
            set{ _tradeOrderStatus=value;}
        }
        
        private string _notes;
        /// <summary>
        ///备注
        /// </summary>
        [TableProperty("notes", MySqlDbType.Varchar)]
        public string notes{ 
            get{ return _notes;}
            set{ _notes=value;}
        }
        
        /// <summary>
        /// Held as a decimal, so an unset card number reads as 0 rather than null; code testing for
        /// "no card" cannot rely on a null check here.
        /// </summary>
        private decimal _ccNo;
        /// <summary>
        ///充值卡卡号
        /// </summary>
        [TableProperty("cc_no", MySqlDbType.Varchar)]
        public decimal ccNo{ 
            get{ return _ccNo;}
            set{ _ccNo=value;}
        }
        
        private decimal _ccId;
        /// <summary>
        ///充值卡卡片ID
        /// </summary>
        [TableProperty("cc_id", MySqlDbType.Varchar)]
        public decimal ccId{ 
            get{ return _ccId;}
            set{ _ccId=value;}
        }
        
        private decimal _ccMoney;
        /// <summary>
        ///金额
        /// </summary>
        [TableProperty("cc_money", MySqlDbType.Varchar)]
        public decimal ccMoney{ 
            get{ return _ccMoney;}
            set{ _ccMoney=value;}
        }

        /// <summary>
        /// Starts at 0 like the other decimals in this class, so a zero balance and an unset one
        /// look the same.
        /// </summary>
        private decimal _ccCurrentBalance;
        /// <summary>
        /// 充值卡余额
        /// </summary>
        public decimal ccCurrentBalance { get => _ccCurrentBalance; set => _ccCurrentBalance = value; }

        private decimal _currentBalance;
        /// <summary>
        /// 会员卡余额
        /// </summary>
        public decimal currentBalance { get => _currentBalance; set => _currentBalance = value; }

        /// <summary>
        /// Points are held as an int here, while the recharge record model keeps points as text, so
        /// moving a value between them needs a parse, e.g. "120" to 120.
        /// </summary>
        private int _currentIntegral;
        /// <summary>
        /// 会员卡积分
        /// </summary>
        public int currentIntegral { get => _currentIntegral; set => _currentIntegral = value; }
    }
}
