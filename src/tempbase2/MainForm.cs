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
        public static DateTime DeviceTime = DateTime.Now;

        public MainForm()
        {
            InitializeComponent();
            Icon = Segment.Icon;
            Text = T._("温湿度记录仪数据管理软件");
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!Default.ExitAppNoConfirm && e.CloseReason == CloseReason.UserClosing
                && Utils.Message.ShowConfirm(T._("您确定要退出吗?")) != DialogResult.OK)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
