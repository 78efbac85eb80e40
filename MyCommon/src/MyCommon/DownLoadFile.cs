/*
 * Downloads files over HTTP into local files through three overloads. The first drives a WinForms
 * progress bar and label and can resume. The second downloads the whole file or keeps an existing
 * one. The third always resumes from the existing file's length. The progress overload reports its
 * outcome through downLoadState.Text rather than a return value. It stops when blCancelDownLoad is
 * set, which an event handler can do while Application.DoEvents pumps messages. The first and
 * third overloads both write haveDownLoadFileSize on the instance, so earlier calls affect later
 * ones on the same object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace MyCommon
{
    /// <summary>
    /// 下载文件类
    /// </summary>
    public class DownLoadFile
    {
        //是否取消下载的标志
        public bool blCancelDownLoad = false;
        //下载过程中产生的异常错误
        public string downLoadError = "";
        //存储计进度条增加值的变量
        private long progressBarValue = 0;
        //已经下载的文件大小
        private long haveDownLoadFileSize = 0;

        //下载文件显示下载结果的TextBox
        public TextBox downLoadState = new TextBox();

        /// <summary>
        /// 下载文件方法
        /// </summary>
        /// <param name="strUrl">下载文件的连接</param>
        /// <param name="strFileName">要保存到本地的文件名</param>
        /// <param name="lbSchedule">显示下载进度的Lable</param>
        /// <param name="progressBar">显示下载进度的进度条</param>
        /// <param name="FileLength">需要下载的文件长度</param>
        /// <param name="isMBSize">进度条显示的就是KB还是MB</param>
        /// <param name="blBreakPointDownLoad">是否断点续传</param>
        /// <param name="FStream">关闭时需要关闭的文件流，也可以在它关闭时的文件大小-需要下载的文件长度=已下载文件长度，以便下次调用该方法时忽略这部分进度显示</param>
        public void downloadFileMethod(string strUrl, string strFileName, Control lbSchedule,
            ProgressBar progressBar, long FileLength, bool isMBSize, bool blBreakPointDownLoad, ref FileStream FStream)
        {
            // Status codes in Text: "-1" while running, "0" on error, "1" when the byte count
            // reaches FileLength, "2" when cancelled, and "10" when the file was already complete.
            // A stream that ends early leaves "-1".
            progressBarValue = 0; downLoadError = ""; downLoadState.Text = "-1";
            int ReadLen = 0;
            try
            {
                HttpWebRequest httpReq = null;
                HttpWebResponse httpResp = null;
                // Resuming needs a known length, so a zero FileLength turns it off and the next
                // block asks the server for ContentLength. That response is reused below instead
                // of sending a second request.
                if (blBreakPointDownLoad && FileLength == 0)
                {
                    blBreakPointDownLoad = false;
                }
                if (FileLength == 0 && !blBreakPointDownLoad)
                {
                    httpReq = (HttpWebRequest)WebRequest.Create(strUrl);
                    httpReq.Proxy = null;
                    httpResp = (HttpWebResponse)httpReq.GetResponse();
                    FileLength = httpResp.ContentLength; //文件总大小
                }
                if (File.Exists(strFileName))
                {
                    GC.Collect();
                    FStream = File.OpenWrite(strFileName);
                    //判断是否需要断点续传，如果是，则把新下载资料从文件流尾开始写入
                    if (blBreakPointDownLoad)
                    {
                        // OpenWrite starts at position 0, so seeking by the file length from there
                        // puts new data at the end of the file.
                        FStream.Seek(FStream.Length, SeekOrigin.Current);
                    }
                    // Without resuming, an existing file is deleted and recreated unless
                    // haveDownLoadFileSize from an earlier call on this instance already equals
                    // FileLength.
                    if (haveDownLoadFileSize != FileLength
                        && !blBreakPointDownLoad)
                    {
                        try
                        {
                            FStream.Close();
                            GC.Collect();
                            File.Delete(strFileName);
                        }
                        catch (Exception ex)
                        {
                            Log.BugInfo("下载数据失败!", ex.ToString(), "");
                            downLoadError = ex.ToString();
                            downLoadState.Text = "0";
                            return;
                        }
                        GC.Collect();
                        System.Threading.Thread.Sleep(100);
                        FStream = new FileStream(strFileName, FileMode.Create);
                    }
                }
                else
                {
                    GC.Collect();
                    FStream = new FileStream(strFileName, FileMode.Create);
                }
                // From here on, haveDownLoadFileSize is the number of bytes already on disk. It
                // sets the initial progress and the Range start.
                haveDownLoadFileSize = FStream.Length;
                // Both values are cast to int to set the progress bar.
                progressBar.Maximum = (int)FileLength;
                progressBar.Value = (int)haveDownLoadFileSize;
                if (isMBSize)
                {
                    // Sizes are shown with two decimals: 1572864 bytes appear as "1.50MB", or as
                    // "1536.00KB" in KB mode.
                    lbSchedule.Text = string.Format("{0}/{1}",
                        (Convert.ToDouble(((double)Convert.ToDouble(haveDownLoadFileSize.ToString()) / 1024 / 1024)).ToString("F2") + "MB"),
                        (Convert.ToDouble(((double)Convert.ToDouble(FileLength.ToString()) / 1024 / 1024)).ToString("F2") + "MB"));
                    Application.DoEvents();
                }
                else
                {
                    lbSchedule.Text = string.Format("{0}/{1}",
                        (Convert.ToDouble(((double)Convert.ToDouble(haveDownLoadFileSize.ToString()) / 1024)).ToString("F2") + "KB"),
                        (Convert.ToDouble(((double)Convert.ToDouble(FileLength.ToString()) / 1024)).ToString("F2") + "KB"));
                    Application.DoEvents();
                }
                // A non-empty file whose length already equals FileLength is treated as finished,
                // and no request is sent.
                if (haveDownLoadFileSize > 0 && haveDownLoadFileSize == FileLength)
                {
                    FStream.Flush();
                    FStream.Close();
                    GC.Collect();
                    downLoadState.Text = "10";
                    return;
                }
                if (httpReq == null)
                {
                    httpReq = (HttpWebRequest)WebRequest.Create(strUrl);
                    httpReq.Proxy = null;
                    if (blBreakPointDownLoad)
                    {
                        // The Range header asks the server for bytes from the current file length
                        // to the end, matching the append position set above.
                        httpReq.AddRange((int)haveDownLoadFileSize);
                    }
                    httpResp = (HttpWebResponse)httpReq.GetResponse();
                }

                Stream st = httpResp.GetResponseStream();
                byte[] by = new byte[1024];
                // progressBarValue was reset to 0 above, so this starts the counter at the bytes
                // already on disk.
                if (progressBarValue <= 0)
                    progressBarValue = progressBarValue + haveDownLoadFileSize;
                while ((ReadLen = st.Read(by, 0, 1024)) > 0)
                {
                    // Cancellation is checked after each 1 KB read and before the write, so the
                    // chunk just read is not saved.
                    if (blCancelDownLoad)   //判断是否有取消下载的命令
                    {
                        downLoadState.Text = "2";
                        break;
                    }
                    FStream.Write(by, 0, ReadLen);
                    progressBarValue = progressBarValue + ReadLen;
                    progressBar.Value = (int)progressBarValue;
                    if (isMBSize)
                    {
                        lbSchedule.Text = string.Format("{0}/{1}",
                            (Convert.ToDouble(((double)Convert.ToDouble(progressBarValue.ToString()) / 1024 / 1024)).ToString("F2") + "MB"),
                            (Convert.ToDouble(((double)Convert.ToDouble(FileLength.ToString()) / 1024 / 1024)).ToString("F2") + "MB"));
                        Application.DoEvents();
                    }
                    else
                    {
                        lbSchedule.Text = string.Format("{0}/{1}",
                             (Convert.ToDouble(((double)Convert.ToDouble(progressBarValue.ToString()) / 1024)).ToString("F2") + "KB"),
                             (Convert.ToDouble(((double)Convert.ToDouble(FileLength.ToString()) / 1024)).ToString("F2") + "KB"));
                        Application.DoEvents();
                    }
                }
                // Streams and the request are closed in this order whether the loop ended by
                // cancellation or by reaching the end.
                FStream.Flush();
                FStream.Close();
                st.Close();
                httpReq.Abort();
                httpResp.Close();
                GC.Collect();
                // Only an exact byte match reports success. After a cancel the text stays "2".
                if (progressBarValue == FileLength)
                {
                    downLoadState.Text = "1";
                }
                return;
            }
            catch (Exception er)
            {
                if (FStream != null)
                {
                    FStream.Flush();
                    FStream.Close();
                }
                // Even after an exception, a file that was already complete is reported as "10"
                // and nothing is logged.
                if (haveDownLoadFileSize > 0 && haveDownLoadFileSize == FileLength)
                {
                    downLoadState.Text = "10";
                    return;
                }
                Log.BugInfo("下载数据失败!", er.ToString(), "");
                downLoadError = er.ToString();
                downLoadState.Text = "0";
                return;
            }
        }

        /// <summary>
        /// Downloads the whole resource in 1 KB chunks. When the file exists and isDelOldFile is
        /// false, it returns true at once without contacting the server.
        /// </summary>
        public bool downloadFileMethod(string strUrl, string strFileName,bool isDelOldFile)
        {
            FileStream FStream = null; HttpWebRequest httpReq = null; HttpWebResponse httpResp = null;
            try
            {
                int ReadLen = 0;

                if (File.Exists(strFileName))
                {
                    GC.Collect();
                    if (isDelOldFile)
                    {
                        File.Delete(strFileName);
                    }
                    else
                    {
                        return true;
                    }
                }
                // FileMode.Create makes an empty file before the request is sent, so a failed
                // request still leaves a file, which the catch block deletes.
                FStream = new FileStream(strFileName, FileMode.Create);
                httpReq = (HttpWebRequest)WebRequest.Create(strUrl);
                httpReq.Proxy = null;
                httpResp = (HttpWebResponse)httpReq.GetResponse();
                Stream st = httpResp.GetResponseStream();
                byte[] by = new byte[1024];

                while ((ReadLen = st.Read(by, 0, 1024)) > 0)
                {
                    FStream.Write(by, 0, ReadLen);
                }
                FStream.Flush();
                FStream.Close();
                st.Close();
                httpReq.Abort();
                httpResp.Close();
                GC.Collect();
            }
            catch (Exception er)
            {
                if (FStream != null)
                {
                    FStream.Flush();
                    FStream.Close();
                }
                try
                {
                    // The partial file is removed after a failure. Errors while deleting are
                    // ignored, so the method still returns false.
                    File.Delete(strFileName);
                }
                catch { }
                Log.BugInfo("下载文件失败!\r\n" + strUrl, er.ToString(), "");
                return false;
            }
            finally
            {
            }
            return true;
        }

        /// <summary>
        /// Always resumes. It returns true at once when the existing file already holds FileLength
        /// bytes; otherwise it appends the rest, requested with a Range header from the current
        /// length. It returns true only when the response stream was read to its end.
        /// </summary>
        public bool downloadFileMethod(string strUrl, string strFileName, long FileLength)
        {
            int ReadLen = 0;
            HttpWebRequest httpReq = null; HttpWebResponse httpResp = null; FileStream FStream = null;
            bool blDownLoad = false;
            try
            {
                if (File.Exists(strFileName))
                {
                    GC.Collect();
                    FStream = File.OpenWrite(strFileName);
                    if (FStream.Length == FileLength)
                    {
                        FStream.Flush();
                        FStream.Close();
                        GC.Collect();
                        return true;
                    }
                    FStream.Seek(FStream.Length, SeekOrigin.Current);
                }
                else
                {
                    GC.Collect();
                    FStream = new FileStream(strFileName, FileMode.Create);
                }
                // This also overwrites the instance field shared with the progress overload.
                haveDownLoadFileSize = FStream.Length;
                httpReq = (HttpWebRequest)WebRequest.Create(strUrl);
                httpReq.Proxy = null;
                httpReq.AddRange((int)haveDownLoadFileSize);
                httpResp = (HttpWebResponse)httpReq.GetResponse();
                Stream st = httpResp.GetResponseStream();
                byte[] by = new byte[1024];
                while ((ReadLen = st.Read(by, 0, 1024)) > 0)
                {
                    FStream.Write(by, 0, ReadLen);
                }
                st.Close(); blDownLoad = true;
            }
            catch (Exception er)
            {
                Log.BugInfo("下载文件" + strUrl + " 失败!", er.ToString(), "");
                blDownLoad = false;
            }
            finally
            {
                #region
                // Cleanup runs on both the success and failure paths. Each step has its own try,
                // so one failure does not skip the others.
                if (FStream != null)
                {
                    try
                    {
                        FStream.Flush();
                        FStream.Close();
                    }
                    catch
                    {
                    }
                }
                if (httpReq != null)
                {
                    try
                    {
                        httpReq.Abort();
                    }
                    catch
                    {
                    }
                }
                if (httpReq != null)
                {
                    try
                    {
                        httpResp.Close();
                    }
                    catch { }
                }
                GC.Collect();
                #endregion
            }
            return blDownLoad;
        }

    }
}
