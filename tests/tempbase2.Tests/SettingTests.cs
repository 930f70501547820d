using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tempbase2.Devices.Usb;
using tempbase2.Models;
using tempbase2.Monitor;
using Xunit;

namespace tempbase2.Tests
{
    public class SettingTests : IDisposable
    {
        private MainForm main;

        static SettingTests()
        {
            TestLogger.Init();
        }

        // 从设备读到的参数（CUSB 的下一次 EParametersLoaded）
        private static USBParameters loaded(Action request)
        {
            USBParameters result = null;
            var done = new ManualResetEventSlim();
            Action<USBParameters, string> handler = (p, dsn) => { result = p; done.Set(); };
            CUSB.EParametersLoaded += handler;
            try
            {
                request();
                Assert.True(done.Wait(30000), "no answer from the logger");
                return result;
            }
            finally
            {
                CUSB.EParametersLoaded -= handler;
            }
        }

        private static USBParameters first()
        {
            return loaded(() => { CUSB.deviceConnected = false; CUSB.Run(); });
        }

        // 主窗口（CUSB 的事件投递到它，先显示摘要页）打开的设置页
        private Form open(out USBParameters p)
        {
            if (main == null)
            {
                main = new MainForm();
                main.Show();
            }
            p = first();
            answer(Application.DoEvents);
            return main.ShowSetting(p);
        }

        // 如同程序关闭：主窗口不再收 CUSB 和 CCOM 的事件，释放
        public void Dispose()
        {
            object com = Monitor.CCOM.GetInstance();
            foreach (var source in new[] { new { Type = typeof(CUSB), Target = (object)null }, new { Type = typeof(Monitor.CCOM), Target = com } })
            {
                var flags = BindingFlags.NonPublic | (source.Target == null ? BindingFlags.Static : BindingFlags.Instance);
                foreach (FieldInfo f in source.Type.GetFields(flags).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                {
                    var handlers = (Delegate)f.GetValue(source.Target);
                    f.SetValue(source.Target, Delegate.Combine(handlers?.GetInvocationList().Where(h => h.Target != main).ToArray() ?? new Delegate[0]));
                }
            }
            answer(Application.DoEvents);
            main.Dispose();
        }

        private static T find<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).Single();
        }

        private const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;

        // 点击并回答其间弹出的提示框、文件框，返回提示框的文字
        private static List<string> click(Control page, string button, string file = null)
        {
            return answer(find<Button>(page, button).PerformClick, file);
        }

        private static List<string> answer(Action act, string file = null)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = f.GetType().Name;
                    if (type == "MessageBoxForm")
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", any).GetValue(f));
                        f.DialogResult = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                    }
                    else if (type == "DialogForm")
                    {
                        // Mono 的文件框：填文件名再按保存/打开
                        object dialog = f.GetType().GetField("owner", any).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
                    }
                }
            };
            timer.Start();
            act();
            timer.Stop();
            return texts;
        }

        [Fact]
        public void SavedIntervalAndAlarmLevelReachTheLogger()
        {
            Form page = open(out USBParameters before);
            DateTime start = SimulatedLogger.StartTime;
            int interval = SimulatedLogger.Interval == 300 ? 600 : 300;
            find<tempbase2.Controls.LabelIntervalHMS>(page, "intervalHMS1").Value = interval;
            find<CheckBox>(page, "chkTempAlarmH1").Checked = true;
            find<TextBox>(page, "txtTempAlarmValueH1").Text = "31.5";
            // 模拟记录仪未用的报警级存的是 0 而不是未用标记
            find<CheckBox>(page, "chkTempAlarmH2").Checked = false;
            find<CheckBox>(page, "chkTempAlarmH3").Checked = false;
            find<CheckBox>(page, "chkTempAlarmL2").Checked = false;
            // 延时启动 5 分钟：设备存分钟数，读回为其 6 倍
            find<tempbase2.Controls.LabelComboBox>(page, "lcbxStartMode").SelectedIndex = 1;
            find<tempbase2.Controls.StartDelay>(page, "startDelay1").Value = 5;

            USBParameters p = loaded(() => click(page, "btnSave"));
            answer(Application.DoEvents);

            Assert.Equal(interval, SimulatedLogger.Interval);
            Assert.Equal(interval, p.IntervalValue);
            Assert.Equal(31.5f, p.UpperLimitTempValue[0]);
            Assert.Equal(30, p.DelayTimeValue);
            Assert.InRange((SimulatedLogger.StartTime - SimulatedLogger.Now).TotalMinutes, 4, 5);

            // 模拟记录仪还原，其他测试按它原来的参数和记录
            loaded(() => CUSB.SetParameters(before, 0));
            answer(Application.DoEvents);
            SimulatedLogger.StartTime = start;
        }

        [Fact]
        public void AlarmLevelsOutOfOrderAreRefused()
        {
            Form page = open(out _);
            find<RadioButton>(page, "rdbMultipleAlarm").Checked = true;
            find<CheckBox>(page, "chkTempAlarmH1").Checked = true;
            find<TextBox>(page, "txtTempAlarmValueH1").Text = "30";
            find<CheckBox>(page, "chkTempAlarmH2").Checked = true;
            find<TextBox>(page, "txtTempAlarmValueH2").Text = "30.2";

            List<string> texts = click(page, "btnSave");

            Assert.Equal(new[] { "报警值H2必须比H1高0.5度" }, texts);
            Assert.True(page.Enabled);
        }

        [Fact]
        public void ExportedTemplateImportsTheSameSettings()
        {
            Form page = open(out _);
            string path = Path.Combine(Path.GetTempPath(), "tempbase2-" + Guid.NewGuid().ToString("N") + ".ecfg");
            find<TextBox>(page, "txtDeviceName").Text = "冷库一号";
            find<CheckBox>(page, "chkTempAlarmH1").Checked = true;
            find<TextBox>(page, "txtTempAlarmValueH1").Text = "28.5";
            click(page, "btnExport", path);

            Form other = open(out _);
            click(other, "button1", path);

            Assert.Equal("冷库一号", find<TextBox>(other, "txtDeviceName").Text);
            Assert.Equal("28.5", find<TextBox>(other, "txtTempAlarmValueH1").Text);
        }
    }
}
