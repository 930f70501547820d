/*
 * Main window, into which every feature page is embedded. The constructor calls the feature
 * partial Init methods in a fixed order. Those parts add toolbar buttons with AddNavButton and
 * swap pages with ShowPage, which disposes whatever pnlContainer held before. DeviceTime derives
 * the connected device's clock from the PC clock plus a stored offset. Closing by the user asks
 * for confirmation unless the default setting turns it off.
 */
using System;
using System.Windows.Forms;
using tempbase2.Consts;

namespace tempbase2
{
    /// <summary>
    /// 主窗口：各页面嵌入 pnlContainer
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 当前连接设备的时钟
        /// </summary>
        public static DateTime DeviceTime
        {
            // Example: with an offset of -5 minutes, a PC time of 10:00:00 gives 09:55:00; with no
            // offset set, it is the PC time.
            get { return DateTime.Now + deviceClockOffset; }
        }

        // 设备时钟与电脑时钟之差
        private static TimeSpan deviceClockOffset;

        /// <summary>
        /// InitializeComponent must come first, because the Init methods use tsMain and
        /// pnlContainer. The Init order is also the order in which nav buttons are appended. A
        /// partial method with no implementing part compiles to nothing.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Icon = Segment.Icon;
            Text = T._("温湿度记录仪数据管理软件");
            InitData();
            InitView();
            InitUsb();
            InitCom();
            InitSystem();
            InitExport();
            InitSetting();
            InitFda();
            InitComSetting();
        }

        // 各部分在自己的 MainForm.*.cs 里加入导航和事件
        partial void InitData();
        partial void InitView();
        partial void InitUsb();
        partial void InitCom();
        partial void InitSystem();
        partial void InitExport();
        partial void InitSetting();
        partial void InitFda();
        partial void InitComSetting();

        /// <summary>
        /// 在导航栏加一个按钮
        /// </summary>
        private ToolStripButton AddNavButton(string text, EventHandler onClick)
        {
            // The button is returned so the caller can keep it, for example to change its state
            // later.
            var button = new ToolStripButton(text);
            button.Click += onClick;
            tsMain.Items.Add(button);
            return button;
        }

        /// <summary>
        /// 把页面嵌入 pnlContainer，替换原来的页面
        /// </summary>
        public void ShowPage(Form page)
        {
            // Every old page is disposed before the clear. Removal raises
            // pnlContainer.ControlRemoved, which the data view part relies on to drop its view.
            foreach (Control c in pnlContainer.Controls)
            {
                c.Dispose();
            }
            pnlContainer.Controls.Clear();
            // A Form can only be added to another control once it is no longer top level; WinForms
            // rejects adding a top-level control.
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            // A maximized or minimized state would otherwise override the fill docking.
            page.WindowState = FormWindowState.Normal;
            page.Dock = DockStyle.Fill;
            // A page that sizes itself to its content (S1's AutoSize) would not follow the dock.
            page.AutoSize = false;
            pnlContainer.Controls.Add(page);
            // An embedded form stays hidden until it is shown.
            page.Show();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The confirmation is asked only for a user close with the default setting off; other
            // close reasons close without asking.
            if (!Default.ExitAppNoConfirm && e.CloseReason == CloseReason.UserClosing
                && Utils.Message.ShowConfirm(T._("您确定要退出吗?")) != DialogResult.OK)
            {
                e.Cancel = true;
            }
            // The base call runs in every case, so FormClosing handlers still run and can see
            // Cancel.
            base.OnFormClosing(e);
        }
    }
}
