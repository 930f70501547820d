/*
 * Checks in the background whether a newer release is offered. It downloads Server.xml into the
 * Temp folder under the startup path and reads the name, version, link and change log for the
 * current language, falling back to the default language. It then compares that version with
 * LocalVersion from UpgradeFile/Local.xml. ECheckNewVersionResult reports 1 when the server
 * version is higher, 0 when it is equal or lower, and -1 with a null ServerUpdate on any failure.
 * It fires on the worker thread and must have a handler before Run.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using tempbase2;

namespace tempbase2.Tasks.AutoUpgrade
{
    class CCheckNewVersionTask
    {
        //服务器保存最新程序版本文件Server.xml的URL
        static string serverVersionFileURL = "http://updates.example/downloads/tempbase2/Server.xml";

        //保存Server.xml的临时文件夹
        static string tempDir = Path.Combine(Application.StartupPath, "Temp");

        //保存Server.xml的文件路径
        static string serverVersionFileSavePath = Path.Combine(tempDir, "Server.xml");

        //核对是否有更新版本程序的结果
        public event Action<int, ServerUpdate> ECheckNewVersionResult;

        public void Run()
        {
            Thread thread = new Thread(doWork);
            thread.IsBackground = true;
            thread.Start();
        }

        private void doWork()
        {
            using (WebClient webClient = new WebClient())
            {
                try
                {
                    if (!Directory.Exists(serverVersionFileSavePath))
                    {
                        // CreateDirectory does nothing when the Temp folder already exists.
                        Directory.CreateDirectory(Path.GetDirectoryName(serverVersionFileSavePath));
                    }

                    //从服务器下载Server.xml文件
                    webClient.DownloadFile(new Uri(serverVersionFileURL), serverVersionFileSavePath);

                    //读取服务端待下载的最新版软件版本信息
                    XmlDocument doc = new XmlDocument();

                    doc.Load(serverVersionFileSavePath);
                    // If neither language node exists, nd stays null and reading its text throws,
                    // which ends in the -1 result.
                    XmlNode nd = doc.SelectSingleNode("ServerUpdate/ChangeLog/" + T.CurrLang);
                    if (nd == null)
                    {
                        nd = doc.SelectSingleNode("ServerUpdate/ChangeLog/" + T.DefaultLang);
                    }
                    ServerUpdate latestVersion = new ServerUpdate
                    {
                        AppName = doc.SelectSingleNode("ServerUpdate/AppName").InnerText.ToString(),
                        ReleaseVersion = doc.SelectSingleNode("ServerUpdate/ReleaseVersion").InnerText.ToString(),
                        ReleaseUrl = doc.SelectSingleNode("ServerUpdate/ReleaseUrl").InnerText.ToString(),
                        ChangeLog = nd.InnerText.ToString(),
                    };
                    
                    //匹配服务端待下载的最新程序版本文件和本地的待升级文件

                    doc.Load(Path.Combine(Application.StartupPath, "UpgradeFile", "Local.xml"));

                    // Load replaced the server document's content, so every value needed from
                    // Server.xml was read above.
                    string localAppVersionText = doc.SelectSingleNode("LocalUpdate/LocalVersion").InnerText.ToString();

                    // Version.Parse needs two to four numeric parts and comparison goes part by
                    // part, e.g. 2.1.0 against 2.0.5 is positive, and 2.1.0 against 2.1 is also
                    // positive because an absent part counts as lower.
                    Version newVersion = Version.Parse(latestVersion.ReleaseVersion);
                    Version localVersion = Version.Parse(localAppVersionText);
                    int result = newVersion.CompareTo(localVersion);
                    //如果比较结果大于0就可以更新软件
                    if (result > 0)
                    {
                        ECheckNewVersionResult(1, latestVersion);
                    }
                    else
                    {
                        ECheckNewVersionResult(0, latestVersion);
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug(Actions.SYSTEM_EVENT, ex.ToString());
                    ECheckNewVersionResult(-1, null);
                }
            }
        }
    }
}
