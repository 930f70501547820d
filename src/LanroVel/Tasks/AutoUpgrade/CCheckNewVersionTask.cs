/*
 * Checks on a background thread whether a newer release exists. It downloads the server's update
 * XML into the Temp folder under the startup path, then reads the app name, release version,
 * release URL and the change log for the current language, falling back to the default language.
 * It compares the release version with the one in UpgradeFile/Local.xml and raises
 * ECheckNewVersionResult with 1 when the server is newer and 0 when it is equal or older. It
 * raises -1 with a null update when any step throws. A handler must be attached before Run,
 * because the event is invoked without a null check.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

using LanroVel;

namespace LanroVel.Tasks.AutoUpgrade
{
    class CCheckNewVersionTask
    {
        //检查新版本状态码：有新版本 1, 无新版本 0, 检查出错 -1
        public event Action<int, ServerUpdate> ECheckNewVersionResult;

        static string serverVersionFileURL = "http://updates.example/downloads/app/Server.xml";
        static string tempDir = Path.Combine(System.Windows.Forms.Application.StartupPath, "Temp");
        static string serverVersionFileSavePath = Path.Combine(tempDir, "Server.xml");

        public void Run()
        {
            Thread td = new Thread(doWork);
            td.IsBackground = true;
            td.Start();
        }

        private void doWork()
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    if (!System.IO.Directory.Exists(serverVersionFileSavePath))
                    {
                        // Creates the Temp folder taken from the save path; CreateDirectory does
                        // nothing if the folder already exists.
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(serverVersionFileSavePath));
                    }
                    client.DownloadFile(new Uri(serverVersionFileURL), serverVersionFileSavePath);
                    XmlDocument serverXmlDoc = new XmlDocument();
                    // With no resolver set, loading the downloaded document cannot pull in
                    // external DTDs or entities.
                    serverXmlDoc.XmlResolver = null;
                    serverXmlDoc.Load(serverVersionFileSavePath);

                    // Looks up the change log under an element named after the current language
                    // code, and tries the default language when that element is missing.
                    XmlNode changeLogNode = serverXmlDoc.SelectSingleNode("ServerUpdate/ChangeLog/" + T.CurrLang);
                    if (changeLogNode == null)
                    {
                        changeLogNode = serverXmlDoc.SelectSingleNode("ServerUpdate/ChangeLog/" + T.DefaultLang);
                    }

                    // A missing node makes SelectSingleNode return null and the InnerText access
                    // throw, which leads to the -1 result.
                    ServerUpdate serverUpdate = new ServerUpdate
                    {
                        AppName = serverXmlDoc.SelectSingleNode("ServerUpdate/AppName").InnerText.ToString(),
                        ReleaseVersion = serverXmlDoc.SelectSingleNode("ServerUpdate/ReleaseVersion").InnerText.ToString(),
                        ReleaseUrl = serverXmlDoc.SelectSingleNode("ServerUpdate/ReleaseUrl").InnerText.ToString(),
                        ChangeLog = changeLogNode.InnerText.ToString(),
                    };

                    XmlDocument localXmlDoc = new XmlDocument();
                    localXmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "UpgradeFile", "Local.xml"));
                    string localVersion = localXmlDoc.SelectSingleNode("LocalUpdate/LocalVersion").InnerText.ToString();

                    // Version compares numerically, component by component, so 1.2.10 is newer
                    // than 1.2.9 because 10 > 9, although a string comparison would rank it lower.
                    // Text that is not a dotted version throws and yields -1.
                    Version serverVersion = Version.Parse(serverUpdate.ReleaseVersion);
                    Version localVersion_ = Version.Parse(localVersion);

                    int compareToResult = serverVersion.CompareTo(localVersion_);

                    if (compareToResult > 0)
                    {
                        ECheckNewVersionResult.Invoke(1, serverUpdate);
                    }
                    else
                    {
                        ECheckNewVersionResult.Invoke(0, serverUpdate);
                    }
                }
                catch (Exception e)
                {
                    logger.Debug(Actions.SYSTEM_EVENT, e.ToString());
                    ECheckNewVersionResult.Invoke(-1, null);
                }
            }
        }
    }
}
