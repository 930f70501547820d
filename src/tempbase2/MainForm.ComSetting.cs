/*
 * Adds a COM settings button. When a COM device is connected, it gives that device's parameters
 * and model value to UCSetting through static properties and shows Forms.Setting.COM.Base. The
 * page's save event is wired straight to CCOM.SetParameters, and any exception while building the
 * page is shown as an error.
 */
using System;
using tempbase2.Consts;
using tempbase2.Monitor;
using tempbase2.WPF.UI.Setting.COM;

namespace tempbase2
{
    /// <summary>
    /// COM 记录仪的参数设置页（WPF 的 UCSetting 承载在 Forms.Setting.COM.Base 中），保存时经 CCOM 写入设备
    /// </summary>
    public partial class MainForm
    {
        partial void InitComSetting()
        {
            AddNavButton(T._("COM参数设置"), (s, e) =>
            {
                if (comParameters == null) { Utils.Message.ShowWarning(T._("未连接COM设备")); return; }
                try
                {
                    ShowComSetting();
                }
                catch (Exception ex)
                {
                    // 没有 WPF 的环境（如 Mono）在这里载入失败
                    Utils.Message.ShowError(ex.Message);
                }
            });
        }

        private void ShowComSetting()
        {
            // These static values are set before the page is constructed, so they hold this
            // device's values when the page is built.
            UCSetting.GetParameters = comParameters;
            UCSetting.ModelValue = comParameters.ModelValue;
            Forms.Setting.COM.Base page = new Forms.Setting.COM.Base();
            page.EShowSetParameters += CCOM.GetInstance().SetParameters;
            ShowPage(page);
        }
    }
}
