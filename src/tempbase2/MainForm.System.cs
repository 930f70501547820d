/*
 * Adds the system settings and release notes buttons and checks for a newer version at startup.
 * Upload and email settings are loaded into Public first. When the check returns code 1, the user
 * is asked to confirm. The setup file is then downloaded into a Temp folder under the startup
 * path, with progress shown in a toolstrip label. On Windows the setup file is launched and the
 * window closes; elsewhere only its path is shown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using tempbase2.Conf;
using tempbase2.Consts;
using tempbase2.Forms.Misc;
using tempbase2.Release;
using tempbase2.Tasks.AutoUpgrade;

namespace tempbase2
{
    /// <summary>
    /// 系统设置、发布说明和检查更新
    /// </summary>
    public partial class MainForm
    {
        private ToolStripLabel lblDownload;
        private string setupFileSavePath;

        partial void InitSystem()
        {
            // These settings are read before the buttons exist, so SysSettings gets the stored
            // email configuration.
            Public.uploadConf = Db.ReadUploadConf();
            Public.generalEmail = Db.GetDb().ReadConfig<Email>("GeneralEmail");

            AddNavButton(T._("系统设置"), (s, e) =>
            {
                var settings = new SysSettings(Public.generalEmail);
                settings.CloseApp += Close;
                settings.ShowDialog();
                // After a restart asked for in the dialog (Application.Restart has started the new
                // process) Mono's main message loop keeps running without its forms: end it here.
                if (Default.ExitAppNoConfirm)
                {
                    Environment.Exit(0);
                }
            });
            AddNavButton(T._("发布说明"), (s, e) => new FrmNoteList().ShowDialog());

            CDownloadSetupFileTask.EDownloadReportProgress += (received, total, _) =>
                BeginInvoke(new Action(() => lblDownload.Text = T._("下载新版本") + ": " + (total > 0 ? received * 100L / total + "%" : received / 1024 + " KB")));
            CDownloadSetupFileTask.EDownloadReportCompleted += (error, state, cancelled) =>
                BeginInvoke(new Action(() => setupFileDownloaded(error, cancelled)));

            var check = new CCheckNewVersionTask();
            check.ECheckNewVersionResult += (code, info) =>
            {
                // Only result code 1 offers an update; all other codes are ignored.
                if (code == 1)
                {
                    BeginInvoke(new Action(() => offerNewVersion(info)));
                }
            };
            check.Run();
        }

        /// <summary>
        /// 有新版本时询问是否下载安装文件
        /// </summary>
        private void offerNewVersion(ServerUpdate info)
        {
            string msg = string.Format(T._("发现新版本 {0} {1}，是否下载？"), info.AppName, info.ReleaseVersion) + "\n\n" + info.ChangeLog;
            if (Utils.Message.ShowConfirm(msg) != DialogResult.OK)
            {
                return;
            }
            // The file name comes from the last segment of the release URL's path, so a path
            // ending in /setup.exe is saved as Temp/setup.exe under the startup folder.
            // CreateDirectory does nothing if the folder already exists.
            setupFileSavePath = Path.Combine(Application.StartupPath, "Temp", Path.GetFileName(new Uri(info.ReleaseUrl).LocalPath));
            Directory.CreateDirectory(Path.GetDirectoryName(setupFileSavePath));
            lblDownload = new ToolStripLabel(T._("下载新版本"));
            tsMain.Items.Add(lblDownload);
            new CDownloadSetupFileTask(info.ReleaseUrl, setupFileSavePath).Run();
        }

        /// <summary>
        /// 下载完成后运行安装文件并退出（安装文件只能在 Windows 上运行）
        /// </summary>
        private void setupFileDownloaded(Exception error, bool cancelled)
        {
            // The progress label is removed on every outcome, including cancel and error.
            tsMain.Items.Remove(lblDownload);
            if (cancelled)
            {
                return;
            }
            if (error != null)
            {
                logger.Error(Actions.SYSTEM_EVENT, error.ToString());
                Utils.Message.ShowError(T._("下载新版本失败"));
                return;
            }
            // On platforms other than Win32NT the file is kept and its path is shown, and the app
            // keeps running.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Utils.Message.ShowInfo(T._("新版本已下载") + ": " + setupFileSavePath);
                return;
            }
            Process.Start(setupFileSavePath);
            // This flag is set before Close, which is the same flag the settings button checks
            // after its dialog.
            Default.ExitAppNoConfirm = true;
            Close();
        }
    }
}
