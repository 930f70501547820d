/*
 * Downloads a setup file asynchronously with one WebClient and reports progress and completion
 * through two static events, so listeners receive the events from every instance. Run starts a
 * short-lived background thread that hooks the callbacks, sets the process-wide TLS protocols and
 * starts the asynchronous download; the WebClient then raises the callbacks on its own. The
 * callbacks set Public.IsUpdating to true while bytes arrive and to false on completion, and
 * CancelDownload also clears it.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading;
using tempbase2.Consts;

namespace tempbase2.Tasks.AutoUpgrade
{
    class CDownloadSetupFileTask
    {
        public static event Action<int, int, string> EDownloadReportProgress;
        public static event Action<Exception, object, bool> EDownloadReportCompleted;

        WebClient wc = new WebClient();
        string setupFileURL;
        string setupFileSavePath;

        /// <summary>
        /// Reports whether the WebClient still has a transfer in progress.
        /// </summary>
        public bool IsBusy { get { return wc.IsBusy; } }
        public CDownloadSetupFileTask(string uri, string savePath)
        {
            setupFileURL = uri;
            setupFileSavePath = savePath;
        }

        public void Run()
        {
            Thread td = new Thread(doWork);
            td.IsBackground = true;
            td.Start();
        }

        public void CancelDownload()
        {
            try
            {
                // CancelAsync makes the WebClient end the transfer as cancelled.
                wc.CancelAsync();
                wc.Dispose();
                Consts.Public.IsUpdating = false;
            }
            catch (Exception e)
            {
                logger.Debug(Actions.SYSTEM_EVENT, e.ToString());
            }
        }

        private void doWork()
        {
            try
            {
                wc.DownloadProgressChanged += DownloadProgressCallback;
                wc.DownloadFileCompleted += DownloadFileCompletedCallback;
                // This setting applies to every later connection in the process and allows TLS
                // 1.0, 1.1 and 1.2.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                wc.DownloadFileAsync(new Uri(setupFileURL), setupFileSavePath);
            }
            catch (Exception e)
            {
                logger.Debug(Actions.SYSTEM_EVENT, e.ToString());
            }
        }

        private static void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            Public.IsUpdating = true;
            // The byte counts are cast from long to int, so they are exact only up to
            // 2,147,483,647 bytes. TotalBytesToReceive is -1 when the server sends no length.
            EDownloadReportProgress?.Invoke((int)e.BytesReceived, (int)e.TotalBytesToReceive, "123456");
        }
        private static void DownloadFileCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            Public.IsUpdating = false;
            // Passes on the error (null on success), the user state and whether the transfer was
            // cancelled.
            EDownloadReportCompleted?.Invoke(e.Error, e.UserState, e.Cancelled);
        }
    }
}
