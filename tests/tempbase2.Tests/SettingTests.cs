/*
 * Drives the USB settings page of a real MainForm against SimulatedLogger. The tests save an
 * interval, an alarm level and a delayed start and read them back, refuse out-of-order alarm
 * levels, and export a template that a second page then imports. The static constructor calls
 * TestLogger.Init once for the class. open creates and shows MainForm on first use in a test,
 * reads the logger's parameters through UsbTests.loaded, pumps messages and opens the settings
 * page. Dispose removes MainForm's handlers from CUSB's static and CCOM's instance delegate fields
 * before disposing it, so later events are not sent to a disposed form.
 */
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

        // 主窗口（CUSB 的事件投递到它，先显示摘要页）打开的设置页
        private Form open(out USBParameters p)
        {
            if (main == null)
            {
                main = new MainForm();
                main.Show();
            }
            p = UsbTests.loaded(null);
            // Pumping messages lets the CUSB events queued to MainForm run before the settings
            // page opens.
            TestForms.Answer(Application.DoEvents);
            return main.ShowSetting(p);
        }

        // 如同程序关闭：主窗口不再收 CUSB 和 CCOM 的事件，释放
        public void Dispose()
        {
            object com = Monitor.CCOM.GetInstance();
            foreach (var source in new[] { new { Type = typeof(CUSB), Target = (object)null }, new { Type = typeof(Monitor.CCOM), Target = com } })
            {
                // CUSB's events live in static fields, so they are read with a null target. CCOM's
                // live on its single instance.
                var flags = BindingFlags.NonPublic | (source.Target == null ? BindingFlags.Static : BindingFlags.Instance);
                foreach (FieldInfo f in source.Type.GetFields(flags).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                {
                    var handlers = (Delegate)f.GetValue(source.Target);
                    // Each delegate field is rebuilt without handlers whose target is MainForm.
                    // Combining an empty array yields null, which clears the field.
                    f.SetValue(source.Target, Delegate.Combine(handlers?.GetInvocationList().Where(h => h.Target != main).ToArray() ?? new Delegate[0]));
                }
            }
            TestForms.Answer(Application.DoEvents);
            main.Dispose();
        }

        // 点击并回答其间弹出的提示框、文件框，返回提示框的文字
        private static List<string> click(Control page, string button, string file = null)
        {
            // file is passed on so that a file dialog opened during the click is answered with
            // that path.
            return TestForms.Answer(TestForms.Find<Button>(page, button).PerformClick, file);
        }

        [Fact]
        public void SavedIntervalAndAlarmLevelReachTheLogger()
        {
            Form page = open(out USBParameters before);
            DateTime start = SimulatedLogger.StartTime;
            // Whichever of 300 and 600 differs from the logger's current interval is chosen, so
            // the save always changes it.
            int interval = SimulatedLogger.Interval == 300 ? 600 : 300;
            TestForms.Find<tempbase2.Controls.LabelIntervalHMS>(page, "intervalHMS1").Value = interval;
            TestForms.Find<CheckBox>(page, "chkTempAlarmH1").Checked = true;
            TestForms.Find<TextBox>(page, "txtTempAlarmValueH1").Text = "31.5";
            // 模拟记录仪未用的报警级存的是 0 而不是未用标记
            TestForms.Find<CheckBox>(page, "chkTempAlarmH2").Checked = false;
            TestForms.Find<CheckBox>(page, "chkTempAlarmH3").Checked = false;
            TestForms.Find<CheckBox>(page, "chkTempAlarmL2").Checked = false;
            // 延时启动 5 分钟：设备存分钟数，读回为其 6 倍
            TestForms.Find<tempbase2.Controls.LabelComboBox>(page, "lcbxStartMode").SelectedIndex = 1;
            TestForms.Find<tempbase2.Controls.StartDelay>(page, "startDelay1").Value = 5;

            // loaded runs the save click and returns the parameters read back from the logger
            // afterwards.
            USBParameters p = UsbTests.loaded(() => click(page, "btnSave"));
            TestForms.Answer(Application.DoEvents);

            Assert.Equal(interval, SimulatedLogger.Interval);
            Assert.Equal(interval, p.IntervalValue);
            Assert.Equal(31.5f, p.UpperLimitTempValue[0]);
            // Five minutes of delay, stored as minutes and read back six times larger, gives 5 × 6
            // = 30.
            Assert.Equal(30, p.DelayTimeValue);
            // The start is expected between 4 and 5 minutes after the logger's own clock, because
            // a little time passes before it is checked.
            Assert.InRange((SimulatedLogger.StartTime - SimulatedLogger.Now).TotalMinutes, 4, 5);

            // 模拟记录仪还原，其他测试按它原来的参数和记录
            UsbTests.loaded(() => CUSB.SetParameters(before, 0));
            TestForms.Answer(Application.DoEvents);
            // StartTime is also reset directly, after SetParameters has run.
            SimulatedLogger.StartTime = start;
        }

        [Fact]
        public void AlarmLevelsOutOfOrderAreRefused()
        {
            Form page = open(out _);
            // Multiple-alarm mode is selected so that H2 is checked as well as H1.
            TestForms.Find<RadioButton>(page, "rdbMultipleAlarm").Checked = true;
            TestForms.Find<CheckBox>(page, "chkTempAlarmH1").Checked = true;
            TestForms.Find<TextBox>(page, "txtTempAlarmValueH1").Text = "30";
            TestForms.Find<CheckBox>(page, "chkTempAlarmH2").Checked = true;
            TestForms.Find<TextBox>(page, "txtTempAlarmValueH2").Text = "30.2";

            List<string> texts = click(page, "btnSave");

            // The only text expected is the message that H2 must be 0.5 degrees above H1, because
            // 30.2 is just 0.2 above 30.
            Assert.Equal(new[] { "报警值H2必须比H1高0.5度" }, texts);
            // A refused save leaves the page enabled for editing.
            Assert.True(page.Enabled);
        }

        [Fact]
        public void ExportedTemplateImportsTheSameSettings()
        {
            Form page = open(out _);
            // A GUID makes the temp file name unique for each run.
            string path = Path.Combine(Path.GetTempPath(), "tempbase2-" + Guid.NewGuid().ToString("N") + ".ecfg");
            TestForms.Find<TextBox>(page, "txtDeviceName").Text = "冷库一号";
            TestForms.Find<CheckBox>(page, "chkTempAlarmH1").Checked = true;
            TestForms.Find<TextBox>(page, "txtTempAlarmValueH1").Text = "28.5";
            click(page, "btnExport", path);

            Form other = open(out _);
            // button1 imports the template from the path answered in the file dialog.
            click(other, "button1", path);

            Assert.Equal("冷库一号", TestForms.Find<TextBox>(other, "txtDeviceName").Text);
            Assert.Equal("28.5", TestForms.Find<TextBox>(other, "txtTempAlarmValueH1").Text);
            File.WriteAllText(path, "not a template");
            // The file is overwritten with text that is not a template, and importing it must show
            // only the import-failed message.
            Assert.Equal(new[] { "导入模板失败" }, click(other, "button1", path));
        }
    }
}
