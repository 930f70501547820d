/*
 * These xUnit tests drive the data view and the threshold editor. Open builds a hosted view over
 * logger parameters, and Table finds that view's grid. Each test invokes handlers by name through
 * TestForms and reads the output from events. The tests check that filtering rebuilds rows and
 * min/max from the original data each time, and that threshold edits recount alarms and alarm
 * time. They also check that the editor validates levels and writes dynamic limits back to their
 * own slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using tempbase2.Models;
using Xunit;

namespace tempbase2.Tests
{
    /// <summary>
    /// 数据视图：筛选与修改阈值
    /// </summary>
    public partial class ViewTests
    {
        private static Forms.DataView.Base Open(List<Parameters> list)
        {
            var view = new Forms.DataView.Base(list, 1);
            // The view is hosted before it is returned, so callers can search its controls and
            // call its handlers.
            TestForms.Host(view);
            return view;
        }

        private static DataGridView Table(Control view)
        {
            // This relies on the records panel's first child's first child holding exactly one
            // DataGridView; Single throws if it holds none or several.
            return view.Controls.Find("flpnlRecords", true)[0].Controls[0].Controls.OfType<DataGridView>().Single();
        }

        private static int TableRows(Control view)
        {
            return Table(view).Rows.Count;
        }

        [Fact]
        public void FilterKeepsRangeAndRecomputesStatistics()
        {
            List<Parameters> result = null;
            var view = Open(new List<Parameters> { Logger(20f, 22f, 30f, 31f, 24f) });
            view.EFilterResult += l => result = l;

            // The assertions expect the 8:01 to 8:03 window to keep the readings 22, 30 and 31 of
            // the five: three rows, minimum 22, maximum 31.
            TestForms.Call(view, "filter", new DateTime(2026, 1, 1, 8, 1, 0), new DateTime(2026, 1, 1, 8, 3, 0));
            Assert.Equal(3, result[0].RecordDT.Rows.Count);
            Assert.Equal(22f, result[0].MinTemValue);
            Assert.Equal(31f, result[0].MaxTemValue);
            Assert.Equal(3, TableRows(view));
            TestForms.Find<TabControl>(view, "tabcDataView").SelectedIndex = 1;
            // This pumps pending messages so the newly selected tab's grid is laid out before
            // column widths are compared.
            Application.DoEvents();
            Assert.True(Table(view).Columns["Time"].Width > Table(view).Columns["Id"].Width);

            // 更宽的筛选从原数据开始，不在上一次的结果上叠加
            TestForms.Call(view, "filter", new DateTime(2026, 1, 1, 8, 0, 0), new DateTime(2026, 1, 1, 8, 4, 0));
            Assert.Equal(5, result[0].RecordDT.Rows.Count);
            Assert.Equal(20f, result[0].MinTemValue);
            Assert.Equal(5, TableRows(view));
            // 筛选后重新绑定的表仍按各列的宽度显示
            Assert.True(Table(view).Columns["Time"].Width > Table(view).Columns["Id"].Width);
        }

        [Fact]
        public void ThresholdChangeRecomputesAlarms()
        {
            List<Parameters> result = null;
            var p = Logger(20f, 22f, 30f, 31f, 24f);
            Assert.Equal(120, p.TotalTimeUpTempValue[0]);
            var view = Open(new List<Parameters> { p });
            view.EThresholdChangeResult += l => result = l;

            // The edited thresholds go on a clone that is passed to ThresholdChange, not on p
            // itself.
            var changed = (Parameters)p.Clone();
            changed.UpperLimitTempValue[0] = 30.5f;
            TestForms.Call(view, "ThresholdChange", changed);

            // With the upper limit raised to 30.5, only the reading 31 exceeds it, so there is one
            // alarm event and the total drops from 120 to 60.
            Assert.Equal(1, result[0].AlarmEventUpTemp[0]);
            Assert.Equal(60, result[0].TotalTimeUpTempValue[0]);

            // 多级报警的下限按 [L2, L1] 排列：H1 与 L1 比较，不是与 L2
            changed.AlarmModeTempValue = 2;
            changed.UpperLimitTempValue = new[] { 27f, 30f, 35f };
            changed.LowerLimitTempValue = new[] { 18f, 10f, p.UnsedLowerSensor1 };
            var form = new Forms.Misc.ModifyThreshold(changed);
            form.Show();
            TestForms.Find<TextBox>(form, "tbSTempL1Value").Text = "29";
            // With H1 at 27 and L1 typed as 29, clicking Modify must produce the message requiring
            // H1 to be 0.5 above L1; Answer returns the message texts shown.
            var texts = TestForms.Answer(() => TestForms.Call(form, "btnModify_Click", null, EventArgs.Empty));
            Assert.Contains("报警值H1必须比L1高0.5度", texts);
        }

        [Fact]
        public void DynamicThresholdIsWrittenToItsOwnLevel()
        {
            // T1 不启用：改 T2 后各值仍写回各自的级别
            var p = Logger(20f, 22f, 30f, 31f, 24f);
            p.ModelValue = 22;
            // Only T2 and T3 are enabled, so slot 1 holds T2's limit of 30 and slot 2 holds T3's
            // limit of 10.
            p.DynamicAlarmCheckT = new[] { false, true, true, false, false, false };
            p.DynamicAlarmDirectionT = new[] { 0, 0, 1, 0, 0, 0 };
            p.DynamicAlarmLimitValueT = new[] { 0f, 30f, 10f, 0f, 0f, 0f };
            Parameters result = null;
            var form = new Forms.Misc.ModifyThreshold(p);
            form.ThresholdChanged += r => result = r;
            form.Show();

            TestForms.Find<TextBox>(form, "tbT2Value").Text = "32";
            // No messages means validation passed and ThresholdChanged delivered the result.
            Assert.Empty(TestForms.Answer(() => TestForms.Call(form, "btnModify_Click", null, EventArgs.Empty)));

            // Only slot 1 changes, from 30 to 32, and T3 keeps 10.
            Assert.Equal(new[] { 0f, 32f, 10f, 0f, 0f, 0f }, result.DynamicAlarmLimitValueT);
        }
    }
}
