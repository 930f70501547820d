/*
 * Opens the settings page for the connected USB logger, choosing the page class from its
 * parameters, and wires the page's save and firmware events to CUSB. The page last opened is kept
 * in settingPage. CUSB.ENotify reports the result of a write, and its handler re-enables that page
 * on the UI thread.
 */
using System;
using System.Windows.Forms;
using tempbase2.Forms.Setting.USB;
using tempbase2.Models;
using tempbase2.Monitor;

namespace tempbase2
{
    /// <summary>
    /// 参数设置页：按连接的记录仪打开设置页，保存时经 CUSB 写入设备并重新读取
    /// </summary>
    public partial class MainForm
    {
        private Form settingPage;

        partial void InitSetting()
        {
            AddNavButton(T._("参数设置"), (s, e) => ShowSetting(usbParameters));
            // 写参数（或固件升级）有了结果，设置页重新可用
            CUSB.ENotify += (error, msg) => BeginInvoke((Action)(() =>
            {
                // The page may have been closed since the write began, so a disposed page is left
                // alone.
                if (settingPage != null && !settingPage.IsDisposed)
                {
                    settingPage.Enabled = true;
                }
            }));
        }

        /// <summary>
        /// 打开记录仪的设置页：M1 系列为 Rc21，S1 系列为 Rc11p，其他型号为 Base
        /// </summary>
        public Form ShowSetting(USBParameters p)
        {
            if (p == null)
            {
                Utils.Message.ShowWarning(T._("未连接设备"));
                return null;
            }
            if (p.IsRC11plusAndRC21Fixed())
            {
                // The cast on Rc21 gives the conditional expression a common type. In this branch,
                // M1 devices get Rc21 and all others get Rc11p.
                BaseOld page = p.IsM1() ? (BaseOld)new Rc21(p) : new Rc11p(p);
                page.EShowSetParameters += CUSB.SetParameters;
                page.EUpdateFirmware += CUSB.UpdateFirmware;
                settingPage = page;
            }
            else
            {
                Base page = new Base();
                page.LoadParameters(p);
                page.EShowSetParameters += CUSB.SetParameters;
                settingPage = page;
            }
            ShowPage(settingPage);
            return settingPage;
        }
    }
}
