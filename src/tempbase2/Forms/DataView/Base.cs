/*
 * A Windows Forms view, embedded in a host control, that shows one or more instrument data sets as
 * a curve chart, one record table per set, a side-by-side statistics grid, signatures and import
 * logs. The constructor stores the list and runs init to find the overall time span, and Base_Load
 * then builds the grid, the record tables and the curve. Filtering, clearing a filter and editing
 * thresholds each rebuild the curve, tables and grid from a derived list (cloneParameters or
 * thresholdParameters), while allParameters stays the unchanged base. Results go back to the host
 * through the three events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Controls;
using tempbase2.Forms.FDA.ElectronicSignature;
using tempbase2.Forms.Misc;
using tempbase2.Models;
using tempbase2.Utils;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.DataView
{
    public partial class Base : global::System.Windows.Forms.Form
    {
        #region 事件
        /// <summary>
        /// Raised by filter with the filtered copies and by btnClearFilter_Click with the original
        /// list; both call Invoke directly with no null check, so a handler must be attached before
        /// either runs.
        /// </summary>
        public event Action<List<Parameters>> EFilterResult;

        /// <summary>
        /// Raised by ThresholdChange with a one-element list holding the recalculated data set; it
        /// is skipped when nothing is subscribed.
        /// </summary>
        public event Action<List<Parameters>> EThresholdChangeResult;

        /// <summary>
        /// Raised by btnSignInfo_Click after the signature page has been selected, so the host can
        /// react to the page switch.
        /// </summary>
        public event Action EShowSignInfo;

        #endregion

        /// <summary>
        /// Database id of the viewed data, used to check whether signing is allowed, to disable
        /// signing and to load stored signatures.
        /// </summary>
        private int currParametersID;

        /// <summary>
        /// The list handed in by the host; it is never filtered in place, so clearing a filter can
        /// always return to it, and element 0 drives every single-device feature (signing, logs,
        /// threshold, grid row layout).
        /// </summary>
        private List<Parameters> allParameters = new List<Parameters> { };

        /// <summary>
        /// Filtered copies made by filter, one per element of allParameters and in the same order;
        /// emptied when a new filter starts and when the filter is cleared.
        /// </summary>
        private List<Parameters> cloneParameters = new List<Parameters> { };

        /// <summary>
        /// Holds at most one data set, the last one whose thresholds were edited;
        /// btnThreshold_Click prefers it so repeated edits build on each other, and filtering or
        /// clearing resets it so the next edit starts again from allParameters[0].
        /// </summary>
        private List<Parameters> thresholdParameters = new List<Parameters> { };

        /// <summary>
        /// Pixel width used both as the minimum width of the label column and as the fixed width of
        /// each data-set column in the statistics grid.
        /// </summary>
        private const int PARAMTER_COLUMN_WIDTH = 200;

        /// <summary>
        /// Starts at construction time and can only move earlier; init lowers it to the earliest
        /// first-record time, so when no record time can be read it stays at the moment the form
        /// was built.
        /// </summary>
        private DateTime startTime = DateTime.Now;

        /// <summary>
        /// Starts at Default.ZeroDateTime1 and can only move later as init finds later last-record
        /// times; together with startTime it is the default range offered by the filter dialog.
        /// </summary>
        private DateTime endTime = Default.ZeroDateTime1;

        /// <summary>
        /// Shared database access used by the signing and signature-list code.
        /// </summary>
        private Db db = Db.GetDb();

        /// <summary>
        /// 打开数据查看界面
        /// </summary>
        /// <param name="parameters">要查看的所有仪器的数据列表</param>
        /// <param name="isShowPageText">是否显示页签</param>
        public Base(List<Parameters> parameters, int currParametersID, bool isShowPageText = false)
        {
            // The designer must build every control first, because the tab settings, event hookups
            // and init below all touch those controls.
            InitializeComponent();
            // Turning off TopLevel lets the host add this form as a child control instead of
            // showing it as its own window.
            TopLevel = false;

            // With a 0 by 1 item size, flat buttons and fixed sizing the tab headers are
            // practically invisible, so pages are then switched only through ShowPages.
            if (!isShowPageText)
            {
                tabcDataView.ItemSize = new Size(0, 1);
                tabcDataView.Appearance = TabAppearance.FlatButtons;
                tabcDataView.SizeMode = TabSizeMode.Fixed;
            }

            // allParameters must be set before init runs, since init reads it to decide on the log
            // tab and to compute the time span.
            allParameters = parameters;
            this.currParametersID = currParametersID;

            // These Enter handlers load signatures and logs only when their page is opened, so
            // that data is read fresh each time instead of once at load.
            this.tpageSignData.Enter += new System.EventHandler(this.tpageSignData_Enter);
            this.tabpLog.Enter += new System.EventHandler(this.tabpLog_Enter);

            init();
        }

        private void init()
        {
            // Record and statistics pages take the default control colour rather than the white
            // set in the designer.
            tabpParameterList.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            tabpRecordsList.BackColor = System.Windows.Forms.Control.DefaultBackColor;

            //删除导入日志页签
            if (allParameters.Count == 1 && allParameters[0].EltType)
            {
                tabcDataView.TabPages["tabpLog"].Parent = tabcDataView;
                // The doubled semicolon is only an empty statement and has no effect.
                tabcDataView.TabPages["tabpLog"].Text = Translator._("已导入日志"); ;
            }
            else
            {
                tabcDataView.TabPages["tabpLog"].Parent = null;
            }

            // Each data set widens the overall span; for two sets covering 08:00–10:00 and
            // 09:00–12:00 (both earlier than the construction time) the result is startTime 08:00
            // and endTime 12:00.
            foreach (Parameters p in allParameters)
            {
                // A set with no rows fails at Rows[0], and a Time value that cannot be converted
                // fails too; either way the exception is swallowed and that set simply does not
                // affect the span.
                try
                {
                    // The first row is taken as the start and the last row as the end, so the span
                    // is only right when RecordDT rows are in time order.
                    DateTime pStart = Convert.ToDateTime(p.RecordDT.Rows[0]["Time"]);
                    if (pStart < startTime)
                    {
                        startTime = pStart;
                    }
                    DateTime pEnd = Convert.ToDateTime(p.RecordDT.Rows[p.RecordDT.Rows.Count - 1]["Time"]);
                    if (pEnd > endTime)
                    {
                        endTime = pEnd;
                    }
                }
                catch (Exception)
                { }
            }

        }

        /// <summary>
        /// Runs once when the form loads and builds all visible content; initParametersGrid must
        /// come before addParametersToCompare because it records the RowIndex positions that the
        /// latter writes into.
        /// </summary>
        private void Base_Load(object sender, EventArgs e)
        {
            // The image list holds no images; its 1 by 24 size is there only to give rows in the
            // signature list a height of 24 pixels.
            ImageList imgL = new ImageList();                        // 创建一个ImageList组件 
            imgL.ImageSize = new Size(1, 24);                  // 设置Image的尺寸 
            lvSignInfo.SmallImageList = imgL;

            // Signing controls appear only for a single data set with the FDA module enabled; the
            // buttons start hidden in the designer, and in every other case the signature page is
            // removed from the tab control.
            if (allParameters.Count == 1 && Public.EnableFDAModule)
            {
                btnSignData.Show();
                btnSignInfo.Show();
            }
            else
            {
                tabcDataView.TabPages.Remove(tpageSignData);
            }

            // Texts and fonts are set before the grid is filled, and the wait cursor stays until
            // the end of this method.
            loadLang();
            this.Cursor = Cursors.WaitCursor;

            initParametersGrid();

            // One grid column and one record table are added per data set, both in list order;
            // refreshRecordDTList later pairs tables with data sets purely by that position.
            foreach (Parameters p in allParameters)
            {
                addParametersToCompare(p);
                addRecords(p);
            }

            // When the record panel needs a horizontal scrollbar, each table is shortened by the
            // scrollbar height so the tables fit above it; the cast assumes every child of the
            // panel was added by addRecords.
            if (flpnlRecords.HorizontalScroll.Visible)
            {
                foreach (DataGridViewWithCaption dgv in flpnlRecords.Controls)
                {
                    dgv.Height -= SystemInformation.HorizontalScrollBarHeight;
                }
            }

            //增加一列用于平铺
            dgvParameters.Columns.Add("", "");
            // The extra empty column, set to Fill, stretches over the remaining width so the grid
            // has no blank area to the right of the last data set.
            dgvParameters.Columns[dgvParameters.Columns.Count - 1].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.Fill;

            // The curve is drawn only when there is at least one data set.
            if (allParameters.Count > 0)
            {
                displayCurve(allParameters);
            }

            // The threshold button is shown only for one data set whose AlarmModeTempValue is
            // nonzero; setting its width to 0 as well closes the gap it would leave in the button
            // row.
            if (allParameters.Count == 1)
            {
                if (allParameters[0].AlarmModeTempValue == 0)
                {
                    btnThreshold.Visible = false;
                    btnThreshold.Width = 0;
                }
            }
            else
            {
                btnThreshold.Visible = false;
                btnThreshold.Width = 0;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index 0 selects the chart, 1 the record tables, 2 the statistics grid and 3 the
        /// signature page; any other value leaves the current page selected.
        /// </summary>
        public void ShowPages(int controlIndex)
        {
            if (controlIndex == 0)
            {
                this.tabcDataView.SelectedTab = this.tabpChart;
            }
            else if (controlIndex == 1)
            {
                this.tabcDataView.SelectedTab = this.tabpRecordsList;
            }
            else if (controlIndex == 2)
            {
                this.tabcDataView.SelectedTab = this.tabpParameterList;
            }
            else if (controlIndex == 3)
            {
                this.tabcDataView.SelectedTab = this.tpageSignData;
            }
        }

        public void MarkPanelLostFocus()
        {
            // Passes the lost-focus notice straight to the curve control, which owns the mark
            // panel.
            this.chartCruve.MarkPanelLostFocus();
        }

        /// <summary>
        /// Saves the first data set through a fresh Db instance; a positive returned id counts as
        /// success and anything else as failure, and the wait cursor covers the whole save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Db db = Db.GetDb();
            int newParmetersID = db.SaveData(allParameters[0]);

            if (newParmetersID > 0)
            {
                Message.ShowInfo(Translator._("存储数据成功"));
            }
            else
            {
                Message.ShowError(Translator._("存储数据失败"));
            }
            this.Cursor = Cursors.Default;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only CSV files are offered for import.
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Filter = "CSV Files (*.csv)|*.csv";

                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    Misc.ImportProgress progress = new Misc.ImportProgress();
                    // The import routine reports progress through the static Import.EProgress
                    // callback, so it is pointed at this progress window before the import starts.
                    Import.EProgress = new Action<int, int>(progress.Progress);
                    progress.Show();

                    // The import is read against allParameters[0]; the progress window is closed
                    // once the call returns.
                    Parameters parameters = Import.GetParametersByCSV(allParameters[0], openFileDlg.FileName);

                    progress.Close();

                    if (parameters != null)
                    {
                        // On success the curve is redrawn from allParameters, not from the
                        // returned object; a null result means the import failed.
                        displayCurve(allParameters);
                        Message.ShowInfo(Translator._("导入成功"));
                    }
                    else
                    {
                        Message.ShowError(Translator._("导入失败"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the import is shown to the user as its message
                // text.
                Message.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// Rebuilds the statistics grid skeleton from nothing: all rows and columns are cleared,
        /// one label column is added, then one row per item with its index stored in the static
        /// RowIndex so addParametersToCompare can address rows by name; the order of the Add calls
        /// is the display order.
        /// </summary>
        private void initParametersGrid()
        {
            try
            {
                dgvParameters.ColumnHeadersDefaultCellStyle.Alignment =
                    System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dgvParameters.DefaultCellStyle.Alignment =
                    System.Windows.Forms.DataGridViewContentAlignment.TopLeft;

                dgvParameters.Rows.Clear();
                dgvParameters.Columns.Clear();
                dgvParameters.Columns.Add("", "");
                // The label column keeps at least PARAMTER_COLUMN_WIDTH pixels, is right-aligned
                // and gets 5 pixels of right padding so labels sit close to their values.
                dgvParameters.Columns[0].MinimumWidth = PARAMTER_COLUMN_WIDTH;
                dgvParameters.Columns[0].DefaultCellStyle.Alignment =
                        System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                System.Windows.Forms.Padding padding = dgvParameters.Columns[0].DefaultCellStyle.Padding;
                padding.Right = 5;
                dgvParameters.Columns[0].DefaultCellStyle.Padding = padding;

                int rowIndex = dgvParameters.Rows.Add();
                RowIndex.DeviceModel = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("设备型号");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.SerialNumber = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("序列号");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.ProbeMode = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("传感器类型");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.StartMode = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("启动模式");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.LogInterval = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("记录间隔");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.StartDelay = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("启动延时");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.MultipleStartStops = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("多重启动");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.TimeZone = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("时区");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.StopMode = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("停止模式");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.StorageMode = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("存储方式");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.AlarmTone = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("声音报警");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.IntervalShortened = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("超限间隔缩短");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.KeyTone = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("提示音");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.InternalId = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("行程编码");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.Description = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("行程描述");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.Max = rowIndex;
                // Statistic labels carry the sensor name in brackets; Sensor1Name labels the first
                // sensor's rows and Sensor2Name the second's.
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("最大值") + "(" + Public.Sensor1Name + ")";

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.Min = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("最小值") + "(" + Public.Sensor1Name + ")";

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.Average = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("平均值") + "(" + Public.Sensor1Name + ")";

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.MaxHumi = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("最大值") + "(" + Public.Sensor2Name + ")";

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.MinHumi = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("最小值") + "(" + Public.Sensor2Name + ")";

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.AverageHumi = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("平均值") + "(" + Public.Sensor2Name + ")";

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.Mkt = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("平均动力学温度 (MKT)");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.StartTime = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("首条记录时间");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.StopTime = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("末条记录时间");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.DataSum = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("已记录次数");

                rowIndex = dgvParameters.Rows.Add();
                RowIndex.ElapsedTime = rowIndex;
                dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("持续时间");

                // This row is added before the branch; whichever branch runs, its first label is
                // written into this row.
                rowIndex = dgvParameters.Rows.Add();

                Parameters p = allParameters[0];
                // The row layout is chosen from the first data set only, so every column in a
                // multi-set grid uses that same layout; ModelValue 22 or 23 gives six T rows, six
                // H rows and one trailing empty row.
                if (p.ModelValue == 22 || p.ModelValue == 23)
                {
                    RowIndex.T1 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("T1:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.T2 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("T2:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.T3 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("T3:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.T4 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("T4:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.T5 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("T5:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.T6 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("T6:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H1 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("H1:") + "(" + Public.Sensor2Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H2 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("H2:") + "(" + Public.Sensor2Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H3 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("H3:") + "(" + Public.Sensor2Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H4 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("H4:") + "(" + Public.Sensor2Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H5 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("H5:") + "(" + Public.Sensor2Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H6 = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("H6:") + "(" + Public.Sensor2Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                }
                else
                {
                    // Every other model gets three upper and two lower limit rows for the first
                    // sensor, listed highest first, then one upper and one lower row for the
                    // second sensor.
                    RowIndex.H3Over = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("高于3:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H2Over = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("高于2:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.H1Over = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("高于1:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.L1Low = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("低于1:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.L2Low = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("低于2:") + "(" + Public.Sensor1Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.HumiOver = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("高于1:") + "(" + Public.Sensor2Name + ")";

                    rowIndex = dgvParameters.Rows.Add();
                    RowIndex.HumiLow = rowIndex;
                    dgvParameters.Rows[rowIndex].Cells[0].Value = Translator._("低于1:") + "(" + Public.Sensor2Name + ")";
                }

                // Freezing row 0 keeps the device model row in view while the grid scrolls
                // vertically.
                dgvParameters.Rows[0].Frozen = true;

                // Selection colours equal the normal colours, so a clicked cell shows no highlight
                // in this read-only grid.
                dgvParameters.DefaultCellStyle.SelectionBackColor = dgvParameters.DefaultCellStyle.BackColor;
                dgvParameters.DefaultCellStyle.SelectionForeColor = dgvParameters.DefaultCellStyle.ForeColor;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends one column for a data set and fills each cell through the row indices set by
        /// initParametersGrid; any exception is swallowed, leaving the rest of that column blank.
        /// </summary>
        private void addParametersToCompare(Models.Parameters p)
        {
            try
            {
                // The header text is the data name, but column headers are hidden in the designer,
                // so the device model and serial rows identify the column instead.
                int columnIndex = dgvParameters.Columns.Add("", p.DataName);
                dgvParameters.Columns[columnIndex].Width = PARAMTER_COLUMN_WIDTH;
                dgvParameters.Columns[columnIndex].DefaultCellStyle.Alignment =
                    System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

                dgvParameters.Rows[RowIndex.DeviceModel].Cells[columnIndex].Value = p.ModelDesc;
                dgvParameters.Rows[RowIndex.SerialNumber].Cells[columnIndex].Value = p.SerialNum;
                dgvParameters.Rows[RowIndex.ProbeMode].Cells[columnIndex].Value = p.SensorTypeTempDesc;
                dgvParameters.Rows[RowIndex.LogInterval].Cells[columnIndex].Value = p.IntervalDesc;
                dgvParameters.Rows[RowIndex.StartDelay].Cells[columnIndex].Value = p.DelayTimeDSC;
                // Protocol mode 0 shows start mode, stop mode, time zone and multiple start values
                // and marks storage mode and key tone not applicable; any other mode reverses this
                // and shows storage mode and key tone only when their availability flags are set.
                if (p.DeviceProtocolMode == 0)
                {
                    dgvParameters.Rows[RowIndex.StartMode].Cells[columnIndex].Value = p.StartModelDesc;
                    dgvParameters.Rows[RowIndex.StopMode].Cells[columnIndex].Value = p.StopModeSetDesc;
                    dgvParameters.Rows[RowIndex.StorageMode].Cells[columnIndex].Value = Default.NotApplicable;
                    dgvParameters.Rows[RowIndex.TimeZone].Cells[columnIndex].Value = p.TimeZoneDesc;
                    dgvParameters.Rows[RowIndex.MultipleStartStops].Cells[columnIndex].Value = p.RepeatedlyStartDesc;
                    dgvParameters.Rows[RowIndex.KeyTone].Cells[columnIndex].Value = Default.NotApplicable;
                }
                else
                {
                    dgvParameters.Rows[RowIndex.StartMode].Cells[columnIndex].Value = Default.NotApplicable;
                    dgvParameters.Rows[RowIndex.StopMode].Cells[columnIndex].Value = Default.NotApplicable;
                    dgvParameters.Rows[RowIndex.TimeZone].Cells[columnIndex].Value = Default.NotApplicable;
                    dgvParameters.Rows[RowIndex.MultipleStartStops].Cells[columnIndex].Value = Default.NotApplicable;

                    if (p.StroageModelAvailable)
                        dgvParameters.Rows[RowIndex.StorageMode].Cells[columnIndex].Value = p.StroageModelDesc;
                    else
                        dgvParameters.Rows[RowIndex.StorageMode].Cells[columnIndex].Value = Default.NotApplicable;
                    if (p.KeyToneAllowAvailable)
                        dgvParameters.Rows[RowIndex.KeyTone].Cells[columnIndex].Value = p.KeyToneAllowDesc;
                    else
                        dgvParameters.Rows[RowIndex.KeyTone].Cells[columnIndex].Value = Default.NotApplicable;
                }
                if (p.AlarmToneAllowAvailable)
                    dgvParameters.Rows[RowIndex.AlarmTone].Cells[columnIndex].Value = p.AlarmToneAllowDesc;
                else
                    dgvParameters.Rows[RowIndex.AlarmTone].Cells[columnIndex].Value = Default.NotApplicable;

                if (p.IntervalShortenedAvailable)
                    dgvParameters.Rows[RowIndex.IntervalShortened].Cells[columnIndex].Value
                        = p.IntervalShortenedDesc;
                else
                    dgvParameters.Rows[RowIndex.IntervalShortened].Cells[columnIndex].Value = Default.NotApplicable;
                dgvParameters.Rows[RowIndex.InternalId].Cells[columnIndex].Value = p.TravelNum;
                dgvParameters.Rows[RowIndex.Description].Cells[columnIndex].Value = p.TravelDesc;
                // The description row is 50 pixels high and wraps its text so longer trip
                // descriptions stay readable in a 200-pixel column.
                dgvParameters.Rows[RowIndex.Description].Height = 50;
                dgvParameters.Rows[RowIndex.Description].Cells[columnIndex].Style.WrapMode
                    = DataGridViewTriState.True;
                dgvParameters.Rows[RowIndex.Max].Cells[columnIndex].Value
                    = p.MaxTemDSC + " " + Public.Sensor1Unit;
                dgvParameters.Rows[RowIndex.Min].Cells[columnIndex].Value
                    = p.MinTemDSC + " " + Public.Sensor1Unit;
                dgvParameters.Rows[RowIndex.Average].Cells[columnIndex].Value
                    = p.AverageTemDSC + " " + Public.Sensor1Unit;
                // For EL_USB_3 the second-sensor statistics are not applicable when the sensor
                // type text equals the translated word for built-in; since this compares display
                // text, it depends on both sides using the same translation.
                if (p.ModelValue == (int)Model.EL_USB_3)
                {
                    if (p.SensorTypeTempDesc == Translator._("内置"))
                    {
                        dgvParameters.Rows[RowIndex.MaxHumi].Cells[columnIndex].Value
                            = Default.NotApplicable;
                        dgvParameters.Rows[RowIndex.MinHumi].Cells[columnIndex].Value
                            = Default.NotApplicable;
                        dgvParameters.Rows[RowIndex.AverageHumi].Cells[columnIndex].Value
                            = Default.NotApplicable;
                    }
                    else
                    {
                        dgvParameters.Rows[RowIndex.MaxHumi].Cells[columnIndex].Value
                            = p.MaxHumiDSC + " " + Public.Sensor2Unit;
                        dgvParameters.Rows[RowIndex.MinHumi].Cells[columnIndex].Value
                            = p.MinHumiDSC + " " + Public.Sensor2Unit;
                        dgvParameters.Rows[RowIndex.AverageHumi].Cells[columnIndex].Value
                            = p.AverageHumiDSC + " " + Public.Sensor2Unit;
                    }
                }
                else
                {
                    // Other models show second-sensor statistics only when Sensor2AlarmAviable is
                    // set.
                    if (p.Sensor2AlarmAviable)
                    {
                        dgvParameters.Rows[RowIndex.MaxHumi].Cells[columnIndex].Value
                            = p.MaxHumiDSC + " " + Public.Sensor2Unit;
                        dgvParameters.Rows[RowIndex.MinHumi].Cells[columnIndex].Value
                            = p.MinHumiDSC + " " + Public.Sensor2Unit;
                        dgvParameters.Rows[RowIndex.AverageHumi].Cells[columnIndex].Value
                            = p.AverageHumiDSC + " " + Public.Sensor2Unit;
                    }
                    else
                    {
                        dgvParameters.Rows[RowIndex.MaxHumi].Cells[columnIndex].Value = Default.NotApplicable;
                        dgvParameters.Rows[RowIndex.MinHumi].Cells[columnIndex].Value = Default.NotApplicable;
                        dgvParameters.Rows[RowIndex.AverageHumi].Cells[columnIndex].Value = Default.NotApplicable;
                    }
                }

                // MKT is shown in the first sensor's unit.
                dgvParameters.Rows[RowIndex.Mkt].Cells[columnIndex].Value
                    = p.MKTDSC + " " + Public.Sensor1Unit;
                dgvParameters.Rows[RowIndex.StartTime].Cells[columnIndex].Value = p.FirstRecordTimeDSC;
                dgvParameters.Rows[RowIndex.StopTime].Cells[columnIndex].Value = p.LastRecordTIimeDSC;
                dgvParameters.Rows[RowIndex.DataSum].Cells[columnIndex].Value
                    = p.RecordsNumberActual.ToString();
                dgvParameters.Rows[RowIndex.ElapsedTime].Cells[columnIndex].Value = p.ElapsedTimeDesc;

                if (p is COMParameters)
                {
                    p = p as COMParameters;
                }
                else if (p is USBParameters)
                {
                    p = p as USBParameters;
                }
                // Models EL_USB_TC and EL_USB_TC_LCD fill the T1–T6 and H1–H6 rows from the first
                // six entries of their dynamic limit arrays.
                if (p.ModelValue == (int)Model.EL_USB_TC || p.ModelValue == (int)Model.EL_USB_TC_LCD)
                {
                    dgvParameters.Rows[RowIndex.T1].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescT[0] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.T2].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescT[1] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.T3].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescT[2] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.T4].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescT[3] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.T5].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescT[4] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.T6].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescT[5] + " " + Public.Sensor1Unit;

                    dgvParameters.Rows[RowIndex.H1].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescH[0] + " " + Public.Sensor2Unit;
                    dgvParameters.Rows[RowIndex.H2].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescH[1] + " " + Public.Sensor2Unit;
                    dgvParameters.Rows[RowIndex.H3].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescH[2] + " " + Public.Sensor2Unit;
                    dgvParameters.Rows[RowIndex.H4].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescH[3] + " " + Public.Sensor2Unit;
                    dgvParameters.Rows[RowIndex.H5].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescH[4] + " " + Public.Sensor2Unit;
                    dgvParameters.Rows[RowIndex.H6].Cells[columnIndex].Value
                        = p.DynamicAlarmLimitValueDescH[5] + " " + Public.Sensor2Unit;
                }
                else
                {
                    // Upper limits are written from index 2 down to 0 to match the row order
                    // H3Over, H2Over, H1Over, while lower limits go index 0 then 1.
                    dgvParameters.Rows[RowIndex.H3Over].Cells[columnIndex].Value
                        = p.UpperLimitTempDSC[2] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.H2Over].Cells[columnIndex].Value
                        = p.UpperLimitTempDSC[1] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.H1Over].Cells[columnIndex].Value
                        = p.UpperLimitTempDSC[0] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.L1Low].Cells[columnIndex].Value
                        = p.LowerLimitTempDSC[0] + " " + Public.Sensor1Unit;
                    dgvParameters.Rows[RowIndex.L2Low].Cells[columnIndex].Value
                        = p.LowerLimitTempDSC[1] + " " + Public.Sensor1Unit;
                    // The second-sensor limit rows follow the same applicability rules as the
                    // second-sensor statistics above.
                    if (p.ModelValue == (int)Model.EL_USB_3)
                    {
                        if (p.SensorTypeTempDesc == Translator._("内置"))
                        {
                            dgvParameters.Rows[RowIndex.HumiOver].Cells[columnIndex].Value
                                = Default.NotApplicable;
                            dgvParameters.Rows[RowIndex.HumiLow].Cells[columnIndex].Value
                                = Default.NotApplicable;

                        }
                        else
                        {
                            dgvParameters.Rows[RowIndex.HumiOver].Cells[columnIndex].Value
                                = p.UpperLimitHumiDSC[0] + " " + Public.Sensor2Unit;
                            dgvParameters.Rows[RowIndex.HumiLow].Cells[columnIndex].Value
                                = p.LowerLimitHumiDSC[0] + " " + Public.Sensor2Unit;
                        }
                    }
                    else
                    {
                        if (p.Sensor2AlarmAviable)
                        {
                            dgvParameters.Rows[RowIndex.HumiOver].Cells[columnIndex].Value
                                = p.UpperLimitHumiDSC[0] + " " + Public.Sensor2Unit;
                            dgvParameters.Rows[RowIndex.HumiLow].Cells[columnIndex].Value
                                = p.LowerLimitHumiDSC[0] + " " + Public.Sensor2Unit;
                        }
                        else
                        {
                            dgvParameters.Rows[RowIndex.HumiOver].Cells[columnIndex].Value = Default.NotApplicable;
                            dgvParameters.Rows[RowIndex.HumiLow].Cells[columnIndex].Value = Default.NotApplicable;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void addRecords(Models.Parameters p)
        {
            // Each data set gets its own captioned table, made 20 pixels shorter than the record
            // panel.
            DataGridViewWithCaption DGVWC =
                    new DataGridViewWithCaption(p);
            DGVWC.Height = flpnlRecords.Height - 20;

            flpnlRecords.Controls.Add(DGVWC);
        }

        private void Base_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The filter dialog is given the overall span computed by init as its starting range,
            // and its EFilter event calls filter with the chosen range.
            Filter fiterForm = new Forms.Misc.Filter(startTime, endTime);

            fiterForm.EFilter += new Action<DateTime, DateTime>(filter);

            fiterForm.ShowDialog();
        }

        /// <summary>
        /// The parameters shadow the startTime and endTime fields, so the overall span used as the
        /// dialog default is never changed by filtering.
        /// </summary>
        private void filter(DateTime startTime, DateTime endTime)
        {
            this.Cursor = Cursors.WaitCursor;
            string tempStartTime = startTime.ToString("yyyy-MM-dd HH:mm:ss");
            string tempEndTime = endTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Builds a DataTable filter expression that keeps both ends; a range of 08:00:00 to
            // 10:00:00 on one day becomes Time >= '... 08:00:00' AND Time <= '... 10:00:00' with
            // the date in yyyy-MM-dd form.
            string filterStr = string.Format("Time >= '{0}' AND Time <= '{1}'", tempStartTime, tempEndTime);

            // The threshold list is cleared as well, so a later threshold edit starts from the
            // unfiltered first data set.
            cloneParameters.Clear();
            thresholdParameters.Clear();
            foreach (Parameters parameters in allParameters)
            {
                // Each data set is cloned with the filter expression and its statistics
                // recalculated, so the grid shows values for the chosen period only.
                Parameters p = parameters.Clone(filterStr) as Parameters;
                p.CalculateParameters(); //根据新的时间段得到的记录再计算一次统计值
                cloneParameters.Add(p);
            }

            // The curve, the record tables, their data and the grid are all refreshed from the
            // filtered copies before the host is told, so the host sees a view that is already
            // consistent.
            displayCurve(cloneParameters);

            foreach (DataGridViewWithCaption dg in flpnlRecords.Controls)
            {
                dg.SetFilter(filterStr);
            }

            refreshRecordDTList(cloneParameters);
            refreshParametersList(cloneParameters);

            EFilterResult.Invoke(cloneParameters);

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Rebuilds the grid skeleton and then adds one column per data set in list order.
        /// </summary>
        private void refreshParametersList(List<Parameters> parameters)
        {
            initParametersGrid();
            foreach (Parameters p in parameters)
            {
                addParametersToCompare(p);
            }
        }

        /// <summary>
        /// Pairs each record table with the data set at the same position; when the counts differ
        /// nothing is changed, and a panel child of another type makes the cast fail and is
        /// silently ignored.
        /// </summary>
        private void refreshRecordDTList(List<Parameters> parameters)
        {
            try
            {
                List<DataGridViewWithCaption> list = flpnlRecords.Controls.Cast<DataGridViewWithCaption>().ToList();

                if (list.Count == parameters.Count)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        DataGridViewWithCaption dataGridView = list[i];
                        dataGridView.UpdateParameter(parameters[i]);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns every view to the original data: both derived lists are emptied, the curve is
        /// redrawn from allParameters, each table drops its row filter and the grid is rebuilt.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            cloneParameters.Clear();
            thresholdParameters.Clear();

            displayCurve(allParameters);

            foreach (DataGridViewWithCaption DGVWC in flpnlRecords.Controls)
            {
                DGVWC.ClearFilter();
            }

            refreshParametersList(allParameters);

            // The host's current list goes back to the original data too.
            EFilterResult.Invoke(allParameters);

            this.Cursor = Cursors.Default;

        }

        private void chartCruve_Load(object sender, EventArgs e)
        {
        }

        private void tabcDataView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws the given data sets on the curve control, all of them visible; the show type and
        /// display state are set before GetGraph so the drawing uses them.
        /// </summary>
        private void displayCurve(List<Parameters> displayList)
        {
            List<bool> displayStatues = new List<bool>();

            for (int i = 0; i < displayList.Count; i++)
            {
                displayStatues.Add(true);
            }

            // A single EL_USB_3 set picks show type 1 for the translated built-in sensor text, 0
            // for the translated external text, and otherwise its SensorNumberValue; any other
            // single model uses SensorNumberValue, and two or more sets always use 1.
            if (displayList.Count == 1)
            {
                if (displayList[0].ModelValue == (int)Models.Model.EL_USB_3)
                {
                    if (displayList[0].SensorTypeTempDesc == Translator._("内置"))
                    {
                        chartCruve.SetShowType(1);
                    }
                    else if (displayList[0].SensorTypeTempDesc == Translator._("外置"))
                    {
                        chartCruve.SetShowType(0);
                    }
                    else
                    {
                        chartCruve.SetShowType(displayList[0].SensorNumberValue);
                    }
                }
                else
                {
                    chartCruve.SetShowType(displayList[0].SensorNumberValue);
                }

            }
            else
            {
                chartCruve.SetShowType(1);
            }

            chartCruve.CurveDisplayState = displayStatues;
            chartCruve.GetGraph(displayList);
            // SaveBtmp is called with false after every redraw.
            chartCruve.SaveBtmp(false);
        }

        /// <summary>
        /// Paints cells whose text equals Default.NotApplicable in gray; cells without a value are
        /// skipped before ToString is called.
        /// </summary>
        private void dgvParameters_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            if (e.Value.ToString() == Default.NotApplicable)
            {
                e.CellStyle.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Applies translated texts to the tabs, tooltips, list columns and buttons, replacing the
        /// designer texts, and sets the form and tab control to Default.EnFont.
        /// </summary>
        private void loadLang()
        {
            //设置页标题
            tabcDataView.TabPages["tabpParameterList"].Text = Translator._("统计信息");
            // Tabs are found by name, so renaming a page in the designer would make these lookups
            // return null.
            tabcDataView.TabPages["tabpRecordsList"].Text = Translator._("数据表");
            tabcDataView.TabPages["tabpChart"].Text = Translator._("曲线图");

            toolTips.SetToolTip(btnFilter, Translator._("数据筛选"));
            toolTips.SetToolTip(btnClearFilter, Translator._("取消筛选"));

            this.Font = Default.EnFont;
            tabcDataView.Font = Default.EnFont;
            tabcDataView.Font = Default.EnFont;
            tabcDataView.Font = Default.EnFont;
            tabcDataView.Font = Default.EnFont;
            tabcDataView.Font = Default.EnFont;

            tpageSignData.Text = Translator._("签名信息");
            lvSignInfo.Columns[0].Text = Translator._("序号");
            lvSignInfo.Columns[1].Text = Translator._("用户名");
            lvSignInfo.Columns[2].Text = Translator._("真实姓名");
            lvSignInfo.Columns[3].Text = Translator._("签注");
            lvSignInfo.Columns[4].Text = Translator._("签名时间");

            lvLogs.Columns[0].Text = Translator._("时间");
            lvLogs.Columns[1].Text = Translator._("用户");
            lvLogs.Columns[2].Text = Translator._("操作");
            lvLogs.Columns[3].Text = Translator._("详情");

            btnSignData.Text = Translator._("数字签名");
            btnFilter.Text = Translator._("数据筛选");
            btnClearFilter.Text = Translator._("取消筛选");
            btnThreshold.Text = Translator._("修改阈值");
            btnSignInfo.Text = Translator._("签名信息");
        }

        /// <summary>
        /// Signing passes three checks in order: the user's SIGN_DATA permission, the device being
        /// stopped, and the database still allowing signing for this id; the first failing check
        /// shows its message and stops.
        /// </summary>
        private void btnSignData_Click(object sender, EventArgs e)
        {
            string msg;
            if (!Public.LoginUser.HasPermission(Permissions.SIGN_DATA.ToString()))
            {
                msg = string.Format(Translator._("您没有 {0} 权限"), Translator._("SIGN_DATA"));
                Message.ShowWarning(msg);
                return;
            }

            Parameters parameters = allParameters[0];

            if (!parameters.DeviceStatusStopped)
            {
                Message.ShowError(Translator._("设备未停止记录，无法数字签名"));
                return;
            }
            else if (!db.CanParametersSign(currParametersID))
            {
                Message.ShowError(Translator._("该数据的签名被禁用，无法数字签名"));
                return;
            }


            // Cancel in the authentication dialog does nothing, Abort disables signing for this id
            // in the database, and any other result continues to signing as the authenticated
            // user.
            Auth frmAuth = new Auth();
            DialogResult authResult = frmAuth.ShowDialog();

            if (authResult == DialogResult.Cancel)
            {
                return;
            }
            else if (authResult == DialogResult.Abort)
            {
                bool success = db.DisableParametersSign(currParametersID);
                if (!success)
                {
                    Message.ShowError(Translator._("禁用签名出错"));
                }
                return;
            }

            User authUsr = frmAuth.AuthUser;

            SignData frmSignData = new SignData(authUsr, currParametersID, parameters);
            // A confirmed signature refreshes the signature list; success and failure are both
            // written to the log under SIGN_DATA.
            if (frmSignData.ShowDialog() == DialogResult.OK)
            {
                msg = string.Format(Translator._("用户 {0} 签名了数据"), authUsr.Username);
                refreshSignInfo();
            }
            else
            {
                msg = string.Format(Translator._("用户 {0} 签名数据失败"), authUsr.Username);
            }
            logger.Info(Actions.SIGN_DATA, msg);

        }

        private void tpageSignData_Enter(object sender, EventArgs e)
        {
            // Reloads signatures each time the signature page gains focus, so newly added ones
            // appear without reopening the form.
            refreshSignInfo();
        }

        /// <summary>
        /// EltType data carries its own signatures, others are read from the database by
        /// currParametersID; an empty data list throws at index 0 and the exception is swallowed,
        /// leaving the list cleared.
        /// </summary>
        private void refreshSignInfo()
        {
            try
            {
                lvSignInfo.Items.Clear();
                List<SignInfo> signs = new List<SignInfo> { };
                if (allParameters != null)
                {
                    if (allParameters[0].EltType)
                    {
                        signs = allParameters[0].Signs;
                    }
                    else
                    {
                        signs = db.GetAllSignInfos(currParametersID);
                    }
                }


                foreach (SignInfo signInfo in signs)
                {
                    ListViewItem item = new ListViewItem();
                    // Columns are filled in the order index, username, full name, meaning and
                    // time, matching the column order set in the designer.
                    item.Text = signInfo.Index.ToString();
                    item.SubItems.Add(signInfo.Username);
                    item.SubItems.Add(signInfo.Fullname);
                    item.SubItems.Add(signInfo.Meaning);
                    item.SubItems.Add(signInfo.Time.ToString(Default.DateTimeFormat));
                    lvSignInfo.Items.Add(item);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Only EltType data carries import logs; for any other data the list is just cleared, and
        /// each action text is translated before display.
        /// </summary>
        private void refreshLogs()
        {
            try
            {
                lvLogs.Items.Clear();
                List<UserLog> logs = new List<UserLog> { };
                if (allParameters != null)
                {
                    if (allParameters[0].EltType)
                    {
                        logs = allParameters[0].Logs;
                    }
                }

                foreach (UserLog log in logs)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = log.CreatedAt.ToString(Default.DateTimeFormat);
                    item.SubItems.Add(log.Username);
                    item.SubItems.Add(Translator._(log.Action));
                    item.SubItems.Add(log.Details);
                    lvLogs.Items.Add(item);
                }
            }
            catch (Exception)
            { }
        }

        private void tabpLog_Enter(object sender, EventArgs e)
        {
            refreshLogs();
        }

        /// <summary>
        /// Edits the most recently threshold-edited data set if there is one, otherwise the first
        /// original set; the button is only shown for a single data set.
        /// </summary>
        private void btnThreshold_Click(object sender, EventArgs e)
        {
            Parameters p = thresholdParameters.Count == 0 ?
                allParameters.FirstOrDefault() : thresholdParameters.FirstOrDefault();
            if (p != null)
            {
                ModifyThreshold modifyForm = new ModifyThreshold(p);
                modifyForm.ThresholdChanged += ThresholdChange;
                modifyForm.ShowDialog();
            }
        }

        /// <summary>
        /// Recalculates statistics for the edited set and makes it the only entry in
        /// thresholdParameters before redrawing; refreshRecordDTList only applies it when exactly
        /// one record table exists.
        /// </summary>
        private void ThresholdChange(Parameters p)
        {
            p.CalculateParameters();
            thresholdParameters.Clear();
            thresholdParameters.Add(p);
            //注意下面方法的顺序，以及要在类外部将更改应用到“自建符文本”
            displayCurve(thresholdParameters);
            refreshParametersList(thresholdParameters);
            refreshRecordDTList(thresholdParameters);
            // Refreshing the tab control repaints the currently visible page with the new values.
            tabcDataView.Refresh();

            // The host is told only when it has subscribed, and receives the same one-element list
            // used for the redraw.
            if (EThresholdChangeResult != null)
            {
                EThresholdChangeResult.Invoke(thresholdParameters);
            }
        }

        private void btnSignInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches to the signature page and moves focus back to the button before the
                // host is notified; any exception is swallowed.
                ShowPages(3);
                btnSignInfo.Select();
                if (EShowSignInfo != null)
                {
                    EShowSignInfo.Invoke();
                }
            }
            catch (Exception)
            { }
        }
    }
}
