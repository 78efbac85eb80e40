/*
 * Holds one client-side exception report as eight string fields, each exposed through a plain
 * get/set property with no validation or conversion, and no other code in the class reads or
 * changes them.
 */
using System;

namespace MyModel
{
    /// <summary>
    /// 客户端异常记录
    /// </summary>
    public class ClExceptionRecord
    {
        /// <summary>
        /// Every field starts as null and stays null until its property is assigned, since the
        /// class sets no defaults.
        /// </summary>
        private String _restId;
        private String _deviceNo;
        private String _chainId;
        private String _exceptionType;
        private String _exceptionContent;
        private String _softVersion;
        private String _clientType;
        /// <summary>
        /// The upload time is held as text, so any date format or parsing is left to whoever fills
        /// or reads it.
        /// </summary>
        private String _uploadTime;

        public String restId
        {
            get { return _restId; }
            set { _restId = value; }
        }
        public String deviceNo
        {
            get { return _deviceNo; }
            set { _deviceNo = value; }
        }
        public String chainId
        {
            get { return _chainId; }
            set { _chainId = value; }
        }
        public String exceptionType
        {
            get { return _exceptionType; }
            set { _exceptionType = value; }
        }
        public String exceptionContent
        {
            get { return _exceptionContent; }
            set { _exceptionContent = value; }
        }
        public String softVersion
        {
            get { return _softVersion; }
            set { _softVersion = value; }
        }
        public String clientType
        {
            get { return _clientType; }
            set { _clientType = value; }
        }
        public String uploadTime
        {
            get { return _uploadTime; }
            set { _uploadTime = value; }
        }
    }
}
