/*
 * Runs a GET or POST request through GetOrPostDataToCloud on a thread-pool thread and waits up to
 * a given time for it. GetUrlInfo and PostUrlInfo store the request settings in fields, point Do
 * at the matching method, and call DoWithTimeout. The response text and success flag are left in
 * RetStr and blResult. The returned bool is true when the call timed out or threw, and false when
 * it finished in time.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace MyCommon
{
    public class MyTimeout
    {
        private System.Threading.ManualResetEvent mTimeoutObject;

        public DoHandler Do;
        private Boolean mBoTimeout;
        public string RetStr = "";
        public bool blResult = false;
        private string url = "";
        private int timeoutSecond = 3;
        private string postData = "";
        private bool isWriteLog = false;
        public MyTimeout()
        {
            mTimeoutObject =
            new System.Threading.ManualResetEvent(true);
        }
        public Boolean DoWithTimeout(TimeSpan timeSpan)
        {
            if (Do == null) return false;
            try
            {

                mTimeoutObject = new System.Threading.ManualResetEvent(false);
                // Starts as timed out. Only the callback sets it to false, after EndInvoke returns
                // without an exception.
                mBoTimeout = true;
                Do.BeginInvoke(
                  new AsyncCallback(
                  DoAsyncCallBack), null);

                // The delegate is not stopped on timeout, so it may still write RetStr and
                // blResult afterwards.
                if (!mTimeoutObject.WaitOne(
                  timeSpan, false))
                {
                    mBoTimeout = true;
                }
            }
            catch (Exception er)
            {
                Log.BugInfo(er.ToString(), "", "");
                return false;
            }

            return mBoTimeout;
        }
        private void DoAsyncCallBack(
          IAsyncResult result)
        {
            try
            {
                Do.EndInvoke(result);

                mBoTimeout = false;
            }
            catch (Exception er)
            {
                Log.BugInfo(er.ToString(), "", "");
                mBoTimeout = true;
            }
            finally
            {
                try
                {
                    // Set releases the wait in DoWithTimeout before the event is closed.
                    mTimeoutObject.Set();

                    mTimeoutObject.Close();
                }
                catch { }

            }
        }

        public bool GetUrlInfo(string url, int timeoutSecond,bool isWriteLog)
        {
            this.url = url;
            Do = new DoHandler(MethodGetUrl);
            this.timeoutSecond = timeoutSecond;
            this.isWriteLog = isWriteLog;
            // new TimeSpan(0, 0, 0, timeoutSecond) is timeoutSecond seconds. The same value is
            // also passed on as the request's own timeout.
            return DoWithTimeout(new TimeSpan(0, 0, 0, timeoutSecond));
                
        }
        public void MethodGetUrl()
        {
            RetStr = GetOrPostDataToCloud.GetDataToCloud(url, timeoutSecond,ref blResult,isWriteLog);
        }

        public bool PostUrlInfo(string url, string postData, int timeoutSecond, bool isWriteLog)
        {
            this.url = url;
            this.postData = postData;
            Do = new DoHandler(MethodPosUrl);
            this.timeoutSecond = timeoutSecond;
            this.isWriteLog = isWriteLog;
            return DoWithTimeout(new TimeSpan(0, 0, 0, timeoutSecond));
        }
        public void MethodPosUrl()
        {
            RetStr = GetOrPostDataToCloud.PostDataToCloud(url,postData, timeoutSecond,ref blResult, isWriteLog);
        }
    }
}
