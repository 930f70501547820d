/*
 * A modal dialog that picks a start and end time. Both pickers start at the passed values and use
 * the default date-time format. On OK the range is checked, EFilter receives both values, and
 * DialogResult OK closes the dialog. Cancel closes through the designer's CancelButton.
 */
using System;
using System.Windows.Forms;
using tempbase2.Consts;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Misc
{
    /// <summary>
    /// 数据筛选：选开始、结束时间，确定后交给 EFilter
    /// </summary>
    public partial class Filter : Form
    {
        public event Action<DateTime, DateTime> EFilter;

        public Filter(DateTime start, DateTime end)
        {
            InitializeComponent();
            Icon = Segment.Icon;
            Text = T._("数据筛选");
            lbStart.Text = T._("开始时间");
            lbEnd.Text = T._("结束时间");
            btnOK.Text = T._("确定");
            btnCancel.Text = T._("取消");
            dtpStart.CustomFormat = Default.DateTimeFormat;
            dtpEnd.CustomFormat = Default.DateTimeFormat;
            dtpStart.Value = start;
            dtpEnd.Value = end;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only a start strictly after the end is rejected, so equal times pass. On rejection
            // the dialog stays open.
            if (dtpStart.Value > dtpEnd.Value)
            {
                Message.ShowWarning(T._("开始时间不能晚于结束时间"));
                return;
            }
            EFilter?.Invoke(dtpStart.Value, dtpEnd.Value);
            // The event fires first, then setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
