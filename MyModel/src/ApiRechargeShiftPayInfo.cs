/*
 * Holds one payment entry for a recharge shift: an id, a payment type and a name as strings, and
 * two decimal amounts. The decimals start at 0 and the strings at null until set, and no property
 * checks or relates its values.
 */
namespace MyModel
{
    public class ApiRechargeShiftPayInfo
    {

        private string _cptId;
        public string cptId
        {
            set { _cptId = value; }
            get { return _cptId; }
        }

        private string _paymentType;
        public string paymentType
        {
            set { _paymentType = value; }
            get { return _paymentType; }
        }

        private string _cptName;
        public string cptName
        {
            set { _cptName = value; }
            get { return _cptName; }
        }

        private decimal _oriCost;
        public decimal oriCost
        {
            set { _oriCost = value; }
            get { return _oriCost; }
        }

        private decimal _MoneySum;
        public decimal MoneySum
        {
            set { _MoneySum = value; }
            get { return _MoneySum; }
        }
    }
}
