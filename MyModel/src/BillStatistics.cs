/*
 * Gathers six bill counters as int properties, each starting at 0 and changed only by whole
 * assignment through its setter. Nothing here increments, checks or limits them, so negative
 * values are accepted and any totalling is done by callers.
 */
namespace MyModel
{
    public class BillStatistics
    {
        /// <summary>
        /// The explicit 0 matches int's default, so a fresh instance reports zero for every count.
        /// </summary>
        int _normalCount = 0;
        int _returnBillCount = 0;
        int _returnDishCount = 0;
        int _changeDishCount = 0;
        int _noCheckDeliveryCount = 0;
        int _cancelDeliveryCount = 0;


        public int normalCount
        {
            set { _normalCount = value; }
            get { return _normalCount; }

        }

        public int returnBillCount
        {
            set { _returnBillCount = value; }
            get { return _returnBillCount; }

        }
        public int returnDishCount
        {
            set { _returnDishCount = value; }
            get { return _returnDishCount; }
        }

        public int changeDishCount
        {
            set { _changeDishCount = value; }
            get { return _changeDishCount; }

        }

        public int noCheckDeliveryCount
        {
            set { _noCheckDeliveryCount = value; }
            get { return _noCheckDeliveryCount; }

        }
        public int cancelDeliveryCount
        {
            set { _cancelDeliveryCount = value; }
            get { return _cancelDeliveryCount; }

        }
    }
}
