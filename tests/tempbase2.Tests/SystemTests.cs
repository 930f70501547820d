using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using tempbase2.Conf;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.Stubs;
using tempbase2.Tasks.AutoUpgrade;
using tempbase2.Utils;
using Xunit;

namespace tempbase2.Tests
{
    [Collection("Db")]
    public class SystemTests
    {
        /// <summary>
        /// Static initializers run in textual order, so port is set before StartServer reads it.
        /// Swapping these two lines would start the server while port is still 0.
        /// </summary>
        static readonly int port = FreePort();
        static readonly ServerStandIn server = StartServer();

        public SystemTests()
        {
            TestLogger.Init();
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        static ServerStandIn StartServer()
        {
            // The update check's fixed URL reaches the stand-in through the proxy setting.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            // Mono reads http_proxy once, when the first request of the process is made (another test may have made it).
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            var s = new ServerStandIn(port, "2.1.0");
            s.Users["demo"] = "demo123";
            s.Start();
            return s;
        }

        static int CheckNewVersion()
        {
            // -2 would only remain if the event never fired, and in that case the wait assertion
            // fails first.
            int result = -2;
            var done = new ManualResetEventSlim();
            var task = new CCheckNewVersionTask();
            task.ECheckNewVersionResult += (code, info) => { result = code; done.Set(); };
            task.Run();
            // The result event may arrive on another thread. The test fails if the event has not
            // come within 20 seconds.
            Assert.True(done.Wait(20000));
            return result;
        }

        [Fact]
        public void UpdateCheckReportsNewerVersionAndNoneWhenEqual()
        {
            server.ReleaseVersion = "2.1.0";
            Assert.Equal(1, CheckNewVersion());
            server.ReleaseVersion = "2.0.0";
            Assert.Equal(0, CheckNewVersion());
        }

        [Fact]
        public void CloudUploadCarriesTheRecordsAndWrongPasswordIsRefused()
        {
            var p = new Parameters { SerialNum = "SN-CLOUD-1" };
            TestData.AddRecords(p, new[] { 21.5f });
            var conf = new UploadConf { IPAdd = "127.0.0.1", Port = port.ToString(), UserName = "demo", Password = "demo123" };

            Assert.True(HttpHelper.AutoUploadFile(new List<Parameters> { p }, conf, 7, "download-7"));
            var device = JObject.Parse(server.Uploads.Last())["Devices"][0];
            Assert.Equal("SN-CLOUD-1", (string)device["SerialNum"]);
            Assert.Equal(21.5, (double)device["Records"][0]["Value1"]);

            int stored = server.Uploads.Count;
            conf.Password = "wrong";
            Assert.False(HttpHelper.AutoUploadFile(new List<Parameters> { p }, conf, 7, "download-7"));
            Assert.Equal(stored, server.Uploads.Count);
        }

        [Fact]
        public void SavedGeneralSettingsAreReadBack()
        {
            // Starts from a fresh database so the read-back cannot come from settings saved by
            // another test.
            TestLogger.FreshDb("system");

            Assert.True(Db.SaveGeneralConf(new General { UILanguage = "en", DateFormat = "dd/MM/yyyy", TimeFormat = "HH:mm" }));

            var conf = Db.ReadGeneralConf();
            Assert.Equal("en", conf.UILanguage);
            Assert.Equal("dd/MM/yyyy", conf.DateFormat);
            Assert.Equal("HH:mm", conf.TimeFormat);
        }

        [Fact]
        public void LanguageCatalogTranslatesTheTexts()
        {
            try
            {
                T.Load("en");
                Assert.Equal("Query", T._("查询"));
            }
            finally
            {
                // Restores the default language even when the assertion fails, so later tests see
                // the default texts.
                T.Load(T.DefaultLang);
            }
        }
    }
}
