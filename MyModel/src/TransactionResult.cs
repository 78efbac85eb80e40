/*
 * Carries the result of a transaction: a status code, a message, an overall success flag and an
 * array of integer results.
 */
namespace MyModel
{
    public class TransactionResult
    {
        private string _statusCode;
        private string _message;
        /// <summary>
        /// The success flag is a string rather than a bool, so callers must compare its text.
        /// </summary>
        private string _isAllSuccess;
        private int[] _result;

        public string statusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        public string isAllSuccess
        {
            get { return _isAllSuccess; }
            set { _isAllSuccess = value; }
        }
        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array show
        /// through this property.
        /// </summary>
        public int[] result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
