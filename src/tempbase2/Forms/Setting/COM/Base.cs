/*
 * A COM settings form that hosts the WPF UCSetting control in an ElementHost filling the window.
 * It passes the control's EShowSetParameters on as its own event. A static table, built once, maps
 * delay display text to whole hours.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.WPF.UI.Setting.COM;

namespace tempbase2.Forms.Setting.COM
{
    /// <summary>
    /// COM 记录仪参数设置页：承载 WPF 的 UCSetting。打开前须设置 UCSetting.GetParameters
    /// </summary>
    public partial class Base : Form
    {
        /// <summary>
        /// 延时启动的选项：显示文字（同 COMParameters.DelayTimeDSC）→ 小时数，0 到 12 小时
        /// </summary>
        public static Dictionary<string, int> delayTimeHours = new Dictionary<string, int>();

        public event Action<COMParameters, int> EShowSetParameters;

        static Base()
        {
            // This adds 13 entries, 0 to 12 hours. Each key is TimeToString of the hour in
            // seconds, for example 2 → 7200. Two hours producing the same text would make Add
            // throw during type initialization.
            for (int h = 0; h <= 12; h++)
            {
                delayTimeHours.Add(Public.TimeToString(h * 3600L, false), h);
            }
        }

        public Base()
        {
            InitializeComponent();
            this.Text = T._("COM参数设置");
            UCSetting setting = new UCSetting();
            // The null-conditional call lets the control raise its event even when nothing
            // subscribes to this form.
            setting.EShowSetParameters += (p, mode) => EShowSetParameters?.Invoke(p, mode);
            // ElementHost 不作字段：没有 WPF 的环境（Mono）仍可载入本类，只在打开时失败
            this.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = setting });
        }
    }
}
