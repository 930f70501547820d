/*
 * Lists stored recordings in a grid, filtered by a time window and an optional alarm flag, and
 * lets the user mark rows to delete, view in detail, upload, or to back up and restore the
 * database file. refreshDataSource builds a WHERE clause with genFilter, loads it through
 * Db.GetAllStoreData and binds the result to dgvStore. The form reloads when it becomes visible
 * again, when a date picker's text changes or when the alarm box is toggled. Marked rows are kept
 * in selStoreIds, apart from the grid's own selection, and every action reads them from there.
 * Base_Load must bind the data before the column setup steps, because those steps look up the
 * bound columns by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using tempbase2.Utils;
using tempbase2.Consts;
using tempbase2.Models;
using System.Threading.Tasks;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Query
{
    public partial class Base : Form
    {
        /// <summary>
        /// Name of the unbound image column that Base_Load adds. It is also a key in headers, so it
        /// gets a header and stays visible, and CellFormatting fills its cells from each row's
        /// warning field.
        /// </summary>
        private static string warningColumn = "warningIcon";
        /// <summary>
        /// Maps bound column names to translated header text. initColumnHeaderText hides every
        /// column whose name is missing here, so a new column needs an entry to be shown. For
        /// example, id, parameters_id, warning and created_at have no entry and stay hidden, but
        /// their values can still be read through Cells. Because the field is static, the texts are
        /// translated once, when the class is first used.
        /// </summary>
        private static Dictionary<string, string> headers = new Dictionary<string, string>()
        {
            { warningColumn, Translator._("报警状态") },
            { "data_name", Translator._("数据名称") },
            { "read_count", Translator._("数据点数") },
            { "max_value1", string.Format("S1 ({0})", Translator._("Max")) },
            { "min_value1", string.Format("S1 ({0})", Translator._("Min")) },
            { "max_value2", string.Format("S2 ({0})", Translator._("Max")) },
            { "min_value2", string.Format("S2 ({0})", Translator._("Min")) },
            { "started_at", Translator._("启动时间") },
            { "signed", Translator._("签名") }
        };

        /// <summary>
        /// After the first load this is the same DataTable instance as dgvStore.DataSource, because
        /// refreshDataSource sets dt = bound. chkSelAllData builds its marks from the rows of this
        /// table.
        /// </summary>
        private DataTable dt;
        private Db db = Db.GetDb();
        /// <summary>
        /// The three icons are loaded in init. If a file cannot be read, the exception is swallowed
        /// and the icon stays null.
        /// </summary>
        private Image iconAlarmYes;
        private Image iconAlarmNo;
        private Image iconRowSelFlag;
        private DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle rowSelectedStyle = new DataGridViewCellStyle();
        /// <summary>
        /// Holds the window from the last query that passed the range check. An inverted window is
        /// rejected only when it differs from this pair.
        /// </summary>
        private DateTime lastStartDate;
        private DateTime lastEndDate;
        /// <summary>
        /// Rows the user has marked. The key is the store row id; the value pairs that row's
        /// parameters_id with its data_name. Delete, details and upload send only the parameters_id
        /// values onward. Callers check ContainsKey before Add, because Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        private Dictionary<int, KeyValuePair<int, string>> selStoreIds = new Dictionary<int, KeyValuePair<int, string>>();
        /// <summary>
        /// Stays true until Shown fires. Until then Base_VisibleChanged does not reload, so the
        /// load in Base_Load is not repeated while the form is first being displayed.
        /// </summary>
        private bool isFirstShow = true;

        /// <summary>
        /// Raised by btnShowDetail_Click with the Parameters loaded for the marked rows and the
        /// list of parameters ids used to load them.
        /// </summary>
        public event Action<List<Parameters>, List<int>> EQueryDataLoaded;

        public Base()
        {
            InitializeComponent();
            // With TopLevel false, the form can be hosted inside another control's Controls
            // collection instead of opening its own window.
            TopLevel = false;
            // Translations are applied before init, so init runs against the final texts and the
            // final visibility of the upload controls.
            loadLang();
            init();
        }

        /// <summary>
        /// Loads the row icons, sets the default window to the last month, connects the date
        /// pickers to the reload handler and selects the first filter mode. On Mono it also
        /// forwards row-header clicks.
        /// </summary>
        private void init()
        {
            try
            {
                // The icon paths are built from Application.StartupPath. A missing file leaves the
                // icons null; RowPostPaint then fails at DrawImage and logs the error instead of
                // drawing the mark.
                iconAlarmYes = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-warning-yes-x16.png");
                iconAlarmNo = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-warning-no-x16.png");
                iconRowSelFlag = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-row-selected-x32.png");
            }
            catch (Exception) { }
            //默认筛选最近一个月数据
            recentMonthRange(1);
            // Editing either picker runs the same handler as a visibility change. That handler
            // reloads only while the form is visible and after its first show.
            dtpStartDatetime.ETextChanged += Base_VisibleChanged;
            dtpEndDatetime.ETextChanged += Base_VisibleChanged;
            // Index 0 makes genFilter filter on created_at. The combo box is hidden, so nothing in
            // the user interface changes this choice.
            cbxFilterMode.SelectedIndex = 0;
            dgvStore.BackgroundColor = DefaultBackColor;
            // Mono's grid raises no RowHeaderMouseClick, so there a row-header click is passed on
            // from MouseClick (raised before MouseUp counts the marks).
            if (Type.GetType("Mono.Runtime") != null)
            {
                dgvStore.MouseClick += (s, e) =>
                {
                    DataGridView.HitTestInfo hit = dgvStore.HitTest(e.X, e.Y);
                    if (hit.Type == DataGridViewHitTestType.RowHeader)
                    {
                        // Column index -1 marks the click as a header click. hit.RowIndex is -1
                        // for the top-left cell, and the handler ignores that case.
                        dgvStore_RowHeaderMouseClick(s, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
                    }
                };
            }
        }

        /// <summary>
        /// Replaces the designer texts with translated ones. The upload button and its separator
        /// line, groupBox2, are shown or hidden together according to Public.EnableUploadCloud.
        /// </summary>
        private void loadLang()
        {
            btnDelete.Text = Translator._("删除");
            btnShowDetail.Text = Translator._("查看详情");
            chkAlarm.Text = Translator._("报警设备");
            chkSelAllData.Text = Translator._("全部选中");
            rbtnOneMonth.Text = Translator._("1个月");
            rbtnThreeMonth.Text = Translator._("3个月");
            rbtnSixMonth.Text = Translator._("6个月");
            lbStartTime.Text = Translator._("开始");
            lbStopTime.Text = Translator._("结束");
            lblRecentMonth.Text = Translator._("最近");
            lblSaveDateTime.Text = Translator._("数据保存时间") + ":";
            btnUpload.Text = Translator._("上传云平台");
            lbDevice.Text = Translator._("设备选项") + ":";
            btnBackup.Text = Translator._("数据库备份");
            btnRecover.Text = Translator._("数据库还原");
            if (Public.EnableUploadCloud)
            {
                btnUpload.Visible = true;
                groupBox2.Visible = true;
            }
            else
            {
                btnUpload.Visible = false;
                groupBox2.Visible = false;
            }
        }

        private void Base_Load(object sender, EventArgs e)
        {
            //设置数据
            refreshDataSource();

            //设置警告列
            DataGridViewImageColumn warningIconColumn = new DataGridViewImageColumn();
            warningIconColumn.Name = warningColumn;
            // This column is added after binding, so it has no data behind it. Its cell values
            // come only from dgvStore_CellFormatting.
            dgvStore.Columns.Add(warningIconColumn);

            // Each of these three steps catches and logs its own errors. If a named column is
            // missing, only the rest of that step is skipped; the other two still run.
            initColumnHeaderText();
            initColumnFormat();
            initColumnWidth();

            //注册日期时间控件事件
            dtpStartDatetime.Click += dtpStartDatetime_Click;
            // Both pickers share this handler. Clicking either one clears the month presets.
            dtpEndDatetime.Click += dtpStartDatetime_Click;
        }

        /// <summary>
        /// Sets the header text of every column listed in headers and hides all the others. The
        /// signed column is hidden as well unless the FDA module is enabled. It also styles the
        /// top-left cell, where totalSelectedRows writes the mark count in grey.
        /// </summary>
        private void initColumnHeaderText()
        {
            try
            {
                for (int i = 0; i < dgvStore.ColumnCount; i++)
                {
                    string fieldName = dgvStore.Columns[i].Name;
                    string headerText = getHeaderText(fieldName);
                    if (headerText == "")
                    {
                        dgvStore.Columns[i].Visible = false;
                        continue;
                    }
                    dgvStore.Columns[i].HeaderText = headerText;
                }
                // If there is no signed column, the lookup throws. The catch then skips the
                // top-left cell styling below.
                if (!Public.EnableFDAModule)
                {
                    dgvStore.Columns["signed"].Visible = false;
                }
                dgvStore.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvStore.TopLeftHeaderCell.Style.ForeColor = Color.Gray;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "initColumnHeaderText: " + ex.Message);
            }
        }

        /// <summary>
        /// An empty string means the column is not listed in headers, and the caller hides it.
        /// </summary>
        private string getHeaderText(string fieldName)
        {
            if (!headers.ContainsKey(fieldName))
            {
                return "";
            }
            return headers[fieldName];
        }

        /// <summary>
        /// Runs on load and again each time the form becomes visible. Min/max values get one
        /// decimal and the date columns get Default.DateTimeFormat, which is applied even to
        /// created_at although that column is hidden.
        /// </summary>
        private void initColumnFormat()
        {
            try
            {
                //小数点
                dgvStore.Columns["max_value1"].DefaultCellStyle.Format = "f1";
                dgvStore.Columns["min_value1"].DefaultCellStyle.Format = "f1";
                dgvStore.Columns["max_value2"].DefaultCellStyle.Format = "f1";
                dgvStore.Columns["min_value2"].DefaultCellStyle.Format = "f1";

                //居中
                dgvStore.Columns[warningColumn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvStore.Columns["signed"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                //格式化日期时间
                dgvStore.Columns["started_at"].DefaultCellStyle.Format = Default.DateTimeFormat;
                dgvStore.Columns["created_at"].DefaultCellStyle.Format = Default.DateTimeFormat;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "initColumnFormat: " + ex.Message);
            }
        }

        /// <summary>
        /// Fill mode shares the grid width out among the columns; these minimum widths stop the
        /// name, date and icon columns from shrinking below a readable size. Both signed and
        /// warningColumn are given DisplayIndex 0. The second assignment pushes signed to position
        /// 1, so the warning icon comes first and signed second.
        /// </summary>
        private void initColumnWidth()
        {
            try
            {
                int dataNameWidth = 210;
                int dateTimeWidth = 135;
                int iconWidth = 40;

                dgvStore.Columns["data_name"].MinimumWidth = dataNameWidth;
                dgvStore.Columns["started_at"].MinimumWidth = dateTimeWidth;
                dgvStore.Columns["created_at"].MinimumWidth = dateTimeWidth;
                dgvStore.Columns["signed"].MinimumWidth = iconWidth;

                dgvStore.Columns[warningColumn].MinimumWidth = iconWidth;
                dgvStore.Columns["signed"].DisplayIndex = 0;
                dgvStore.Columns[warningColumn].DisplayIndex = 0;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "initColumnWidth: " + ex.Message);
            }
        }

        /// <summary>
        /// Draws a 16x16 flag in the row header of each marked row, 20 px in from the header's
        /// right edge and 4 px below the row top. For example, with the row left at 0 and a header
        /// width of 41, the flag is drawn at x = 21. The mark is read from selStoreIds, not from
        /// the grid's selection, so it survives rebinding and clicks elsewhere in the grid.
        /// </summary>
        private void dgvData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                //设置行标记选中
                int id = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["id"].Value);
                if (selStoreIds.ContainsKey(id))
                {
                    int x = e.RowBounds.Left + dgvStore.RowHeadersWidth - 20;
                    int y = e.RowBounds.Top + 4;
                    e.Graphics.DrawImage(iconRowSelFlag, x, y, 16, 16);
                }
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvData_RowPostPaint: " + ex.Message);
            }
        }

        #region 筛选

        /// <summary>
        /// Clears all marks first. When the box is checked, every row of dt is then marked; when it
        /// is unchecked, the marks stay empty. Refresh repaints the rows so the flags change at
        /// once.
        /// </summary>
        private void chkSelAllData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                selStoreIds.Clear();
                if (chkSelAllData.Checked)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int id = Convert.ToInt32(row["id"]);
                        int parametersId = Convert.ToInt32(row["parameters_id"]);
                        string dataName = row["data_name"].ToString();
                        KeyValuePair<int, string> pair = new KeyValuePair<int, string>(parametersId, dataName);
                        // A repeated id in dt would make Add throw. The catch logs it and keeps
                        // the marks added so far.
                        selStoreIds.Add(id, pair);
                    }
                }
                totalSelectedRows();
                dgvStore.Refresh();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "chkSelAllData_CheckedChanged: " + ex.Message);
            }
        }

        /// <summary>
        /// Checks, in order, that something is marked, that the user holds DELETE_DATA and that the
        /// user confirms. It then passes the parameters_id values of the marked rows to db.Delete.
        /// On success the reload removes the marks whose rows are gone.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (selStoreIds.Count == 0)
                {
                    Message.ShowInfo(Translator._("请选择您要删除的数据"));
                    return;
                }
                if (!Public.LoginUser.HasPermission(Permissions.DELETE_DATA.ToString()))
                {
                    string message = string.Format(Translator._("您没有 {0} 权限"), Translator._("DELETE_DATA"));
                    Message.ShowWarning(message);
                    return;
                }
                DialogResult dr = Message.ShowConfirm(Translator._("您确定要删除选中的数据吗?"));
                // Only Cancel stops the delete. Any other result from ShowConfirm goes ahead.
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                List<int> ids = new List<int>();
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in selStoreIds)
                {
                    ids.Add(kvp.Value.Key);
                }

                this.Cursor = Cursors.WaitCursor;
                bool bRes = db.Delete(ids);
                if (bRes)
                {
                    refreshDataSource();
                    Message.ShowInfo(Translator._("删除成功"));
                    string logMsg = string.Format(Translator._("删除了 {0} 条数据"), ids.Count);
                    logger.Info(Actions.DELETE_RECORD, logMsg);
                }
                else
                {
                    Message.ShowError(Translator._("删除失败"));
                    string logMsg = string.Format(Translator._("删除 {0} 条数据失败"), ids.Count);
                    logger.Info(Actions.DELETE_RECORD, logMsg);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.DELETE_RECORD, "btnDelete_Click: " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Rejects an inverted window and records the window it accepts. It then queries the rows,
        /// drops the marks whose ids are no longer in the result, puts the rows into the grid and
        /// updates the count shown in the corner.
        /// </summary>
        private void refreshDataSource()
        {
            try
            {
                // The window is rejected when start is later than end and the pair differs from
                // the last accepted one. lastStartDate and lastEndDate are not updated on
                // rejection, so repeating the same inverted window shows the error again.
                if (dtpStartDatetime.Value > dtpEndDatetime.Value
                    && (lastStartDate != dtpStartDatetime.Value || lastEndDate != dtpEndDatetime.Value))
                {
                    Message.ShowError(Translator._("开始时间应早于结束时间"));
                    return;
                }
                lastStartDate = dtpStartDatetime.Value;
                lastEndDate = dtpEndDatetime.Value;

                string filterSql = genFilter();
                dt = db.GetAllStoreData(filterSql);
                // Used as a set of the ids in the new result. For example, marks {5, 9} with
                // result ids {5, 7} leave only mark 5, so no action can send an id that is no
                // longer listed.
                Dictionary<int, int> ids = new Dictionary<int, int>();
                foreach (DataRow row in dt.Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    ids.Add(id, id);
                }
                List<int> removeIds = new List<int>();
                foreach (var kvp in selStoreIds)
                {
                    //先获取需要删除的项
                    if (!ids.ContainsKey(kvp.Key))
                    {
                        removeIds.Add(kvp.Key);
                    }
                }
                //才能再遍历删除
                if (removeIds.Count > 0)
                {
                    foreach (int id in removeIds)
                    {
                        selStoreIds.Remove(id);
                    }
                }

                // Rebinding rebuilds the grid rows. The marks survive because they live in
                // selStoreIds and RowPostPaint redraws them from it.
                // Mono's grid makes new columns when its source is replaced, so later loads go
                // into the bound table and keep the columns Base_Load set up. The rows are copied
                // rather than merged: an empty result types its computed columns (signed) as Object.
                if (dgvStore.DataSource is DataTable bound)
                {
                    bound.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        bound.ImportRow(row);
                    }
                    // Keeps dt pointing at the table the grid displays, so later reads of dt see
                    // exactly the rows on screen.
                    dt = bound;
                }
                else
                {
                    // Taken on the first load from Base_Load, before any DataTable has been bound.
                    dgvStore.DataSource = dt;
                }

                // Runs after the stale marks are removed, so the count in the corner matches
                // selStoreIds.
                totalSelectedRows();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.DOWNLOAD_DATA, "refreshDataSource: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the WHERE clause from the picker values, written as "yyyy-MM-dd HH:mm:ss" text.
        /// For example, filter mode 0 gives "WHERE created_at BETWEEN '&lt;start&gt;' AND
        /// '&lt;end&gt;'", and mode 1 gives the same clause on started_at. BETWEEN includes both
        /// ends, which is why recentMonthRange ends the window at 23:59:59.
        /// </summary>
        private string genFilter()
        {
            string startDate = dtpStartDatetime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endDate = dtpEndDatetime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string timeColumnName = cbxFilterMode.SelectedIndex == 0 ? "created_at" : "started_at";
            string filter = string.Format("WHERE {0} BETWEEN '{1}' AND '{2}'", timeColumnName, startDate, endDate);
            if (chkAlarm.Checked)
            {
                // Ticking the alarm box narrows the result to rows whose warning field equals 1.
                filter += " AND warning = 1";
            }
            return filter;
        }

        /// <summary>
        /// Shared by the form's VisibleChanged, chkAlarm's CheckedChanged and both pickers'
        /// ETextChanged, so each of them ends in the same reload. Nothing happens while the form is
        /// hidden. The data is reloaded only after Base_Shown has cleared isFirstShow.
        /// </summary>
        private void Base_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    initColumnFormat();
                    dtpStartDatetime.Value = dtpStartDatetime.Value;
                    dtpEndDatetime.Value = dtpEndDatetime.Value;
                    if (!isFirstShow)
                    {
                        refreshDataSource();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "refreshDataSource: " + ex.Message);
            }
        }

        /// <summary>
        /// A double click replaces every existing mark with the clicked row alone and then runs the
        /// show-detail button. The detail view therefore always opens exactly the clicked row. A
        /// header click, with RowIndex -1, is ignored.
        /// </summary>
        private void dgvStore_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                int id = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["id"].Value);
                KeyValuePair<int, string> pair = new KeyValuePair<int, string>(
                    Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["parameters_id"].Value),
                    dgvStore.Rows[e.RowIndex].Cells["data_name"].Value.ToString());
                selStoreIds.Clear();
                selStoreIds.Add(id, pair);
                btnShowDetail.PerformClick();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_CellDoubleClick: " + ex.Message);
            }
        }

        /// <summary>
        /// The checks run in order: the grid has rows, one to ten rows are marked, the sensor types
        /// match and the temperature units do not mix. modifySensorUnit then sets the global sensor
        /// names and units, and the parameters are loaded by the marked parameters_id values and
        /// passed on through EQueryDataLoaded.
        /// </summary>
        private void btnShowDetail_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvStore.RowCount == 0)
                {
                    Message.ShowInfo(Translator._("没有数据"));
                    return;
                }
                if (selStoreIds.Count == 0)
                {
                    Message.ShowInfo(Translator._("请选择至少一条数据"));
                    return;
                }
                if (selStoreIds.Count > 10)
                {
                    Message.ShowInfo(Translator._("最多能查看10条历史数据"));
                    return;
                }
                if (!checkSensorType())
                {
                    Message.ShowInfo(Translator._("无法同时查询传感器类型不一致的数据"));
                    return;
                }
                if (!checkTempUnit())
                {
                    Message.ShowInfo(Translator._("无法同时查询温度单位(摄氏/华氏)不一致的数据"));
                    return;
                }
                modifySensorUnit();
                List<int> storeIds = new List<int>();
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in selStoreIds)
                {
                    storeIds.Add(kvp.Value.Key);
                }
                this.Cursor = Cursors.WaitCursor;
                List<Parameters> allParameters = db.GetParametersByIds(storeIds);
                this.Cursor = Cursors.Default;
                EQueryDataLoaded(allParameters, storeIds);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "btnShowDetail_Click: " + ex.Message);
            }
        }

        /// <summary>
        /// A single mark always passes. Otherwise the first marked row found in the grid sets both
        /// reference types, and every later matched row must match both. For example, marks typed
        /// (Tem, Humi) and (Tem, Humi) give true, while (Tem, Humi) and (Tem, Tem) give false. The
        /// result is true only if at least two marked rows were found in the grid, because only
        /// then are sensor1 and sensor2 set.
        /// </summary>
        private bool checkSensorType()
        {
            try
            {
                if (selStoreIds.Count == 1)
                {
                    return true;
                }
                bool sensor1 = false;
                bool sensor2 = false;
                string sensor1Type = string.Empty;
                string sensor2Type = string.Empty;
                bool isFirstRow = false;
                foreach (var pair in selStoreIds)
                {
                    foreach (DataGridViewRow row in dgvStore.Rows)
                    {
                        if (row.Cells["id"].Value.ToString().Equals(pair.Key.ToString()))
                        {
                            if (!isFirstRow)
                            {
                                isFirstRow = true;
                                sensor1Type = row.Cells["sensor1Type"].Value.ToString();
                                sensor2Type = row.Cells["sensor2Type"].Value.ToString();
                            }
                            else
                            {
                                // Value.Equals(string) is true only when the cell holds a string
                                // equal to the reference text. A value of another type counts as a
                                // mismatch.
                                if (row.Cells["sensor1Type"].Value.Equals(sensor1Type))
                                {
                                    sensor1 = true;
                                }
                                else
                                {
                                    return false;
                                }
                                if (row.Cells["sensor2Type"].Value.Equals(sensor2Type))
                                {
                                    sensor2 = true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                return (sensor1) && (sensor2);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "checkSensorType(): " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A single mark always passes. Otherwise it notes whether any marked row uses °C and
        /// whether any uses °F, and it fails only when both are seen. For example, °C and °C give
        /// true, and °C and °F give false. A row with any other unit text counts as neither.
        /// </summary>
        private bool checkTempUnit()
        {
            try
            {
                if (selStoreIds.Count == 1)
                {
                    return true;
                }
                bool tempUnitCN = false;
                bool tempUnitHA = false;
                foreach (var pair in selStoreIds)
                {
                    foreach (DataGridViewRow row in dgvStore.Rows)
                    {
                        if (row.Cells["id"].Value.ToString().Equals(pair.Key.ToString()))
                        {
                            if (row.Cells["temp_unit"].Value.Equals("°C"))
                            {
                                tempUnitCN = true;
                            }
                            if (row.Cells["temp_unit"].Value.Equals("°F"))
                            {
                                tempUnitHA = true;
                            }

                            // The id column is unique within the result, so the search for this
                            // mark stops at the first matching row.
                            break;
                        }
                    }


                }
                return !((tempUnitCN && tempUnitHA));

            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "checkTempUnit(): " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Takes the first marked row found in the grid, in the dictionary's enumeration order, and
        /// returns after it. It copies that row's unit and sensor names into the global Public
        /// fields. Both units start as temp_unit, and a humidity second sensor switches Sensor2Unit
        /// to %RH. A type other than Tem or Humi leaves the name from an earlier call in place.
        /// </summary>
        private void modifySensorUnit()
        {
            try
            {
                foreach (var pair in selStoreIds)
                {
                    foreach (DataGridViewRow row in dgvStore.Rows)
                    {
                        if (row.Cells["id"].Value.ToString().Equals(pair.Key.ToString()))
                        {
                            Public.Sensor1Unit = row.Cells["temp_unit"].Value.ToString();
                            Public.Sensor2Unit = row.Cells["temp_unit"].Value.ToString();

                            if (row.Cells["sensor1Type"].Value.Equals("Tem"))
                            {
                                Public.Sensor1Name = Translator._("温度");
                            }
                            else if (row.Cells["sensor1Type"].Value.Equals("Humi"))
                            {
                                Public.Sensor1Name = Translator._("湿度");
                            }

                            if (row.Cells["sensor2Type"].Value.Equals("Tem"))
                            {
                                Public.Sensor2Name = Translator._("温度");
                            }
                            else if (row.Cells["sensor2Type"].Value.Equals("Humi"))
                            {
                                Public.Sensor2Name = Translator._("湿度");
                                Public.Sensor2Unit = "%RH";
                            }

                            // When both sensors measure temperature, they are renamed 1 and 2 so
                            // the two series can be told apart.
                            if (Public.Sensor1Name == Translator._("温度") && Public.Sensor2Name == Translator._("温度"))
                            {
                                Public.Sensor1Name = Translator._("温度1");
                                Public.Sensor2Name = Translator._("温度2");
                            }                           

                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "modifySensorUnit: " + ex.Message);
            }
        }

        /// <summary>
        /// Fills the warning icon column from each row's warning field, using iconAlarmYes when it
        /// is "1". Min/max cells become text: the special values become Default.NotApplicable, and
        /// other values get one decimal and a unit, for example 25.34 with °C shows as "25.3 °C".
        /// Errors are logged, and the cell then keeps whatever value it had when the error
        /// occurred.
        /// </summary>
        private void dgvStore_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (dgvStore.Columns[e.ColumnIndex].Name == warningColumn)
                {
                    object boolValue = dgvStore.Rows[e.RowIndex].Cells["warning"].Value;
                    e.Value = (boolValue.ToString() == "1") ? iconAlarmYes : iconAlarmNo;
                }
                // Null cells keep the grid's default display. This step is also needed because the
                // checks below call e.Value.ToString().
                if (e.Value == null)
                {
                    return;
                }
                object strUnit = dgvStore.Rows[e.RowIndex].Cells["temp_unit"].Value;
                if (dgvStore.Columns[e.ColumnIndex].Name.Equals("max_value1") || dgvStore.Columns[e.ColumnIndex].Name.Equals("min_value1"))
                {
                    //数据库中最大值最小值不能为空，使用特殊值来标识
                    object txtValue = e.Value;
                    try
                    {
                        string dataName = dgvStore.Rows[e.RowIndex].Cells["data_name"].Value.ToString();
                        // The values are matched by their text, so a stored -800 is recognised
                        // because it prints as "-800". A value of 300 is mapped only when
                        // data_name starts with "S2".
                        if (e.Value.ToString() == "-800" || e.Value.ToString() == "800")
                        {
                            txtValue = Consts.Default.NotApplicable;
                        }
                        else if (e.Value.ToString() == "400")
                        {
                            txtValue = Consts.Default.NotApplicable;
                        }
                        else if (e.Value.ToString() == "300")
                        {
                            if (dataName.StartsWith("S2"))
                            {
                                txtValue = Consts.Default.NotApplicable;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        txtValue = e.Value;
                    }
                    // Whichever branch ran above, only the text comparison with NotApplicable
                    // decides whether the cell shows NotApplicable or the value formatted with its
                    // unit.
                    if (txtValue.ToString().Equals(Consts.Default.NotApplicable))
                    {
                        e.Value = Consts.Default.NotApplicable;
                    }
                    else
                    {
                        e.Value = string.Format("{0:F1} {1}", txtValue, strUnit);
                    }
                }
                if (dgvStore.Columns[e.ColumnIndex].Name.Equals("max_value2") || dgvStore.Columns[e.ColumnIndex].Name.Equals("min_value2"))
                {
                    // When sensor 2 is marked unavailable and its type is "Null", the cell is
                    // shown greyed as NotApplicable, even while the row is selected.
                    if (!Convert.ToBoolean(dgvStore.Rows[e.RowIndex].Cells["sensor2_available"].Value)
                        && Convert.ToString(dgvStore.Rows[e.RowIndex].Cells["sensor2Type"].Value) == "Null")
                    {
                        e.Value = Consts.Default.NotApplicable;
                        e.CellStyle.ForeColor = Color.Gray;
                        e.CellStyle.SelectionForeColor = Color.Gray;
                    }
                    else
                    {
                        object txtValue = e.Value;
                        try
                        {
                            string dataName = dgvStore.Rows[e.RowIndex].Cells["data_name"].Value.ToString();
                            if (e.Value.ToString() == "-800" || e.Value.ToString() == "800")
                            {
                                txtValue = Consts.Default.NotApplicable;
                            }
                            else if (e.Value.ToString() == "400")
                            {
                                txtValue = Consts.Default.NotApplicable;
                            }
                            else if (e.Value.ToString() == "300")
                            {
                                if (dataName.StartsWith("S2"))
                                {
                                    txtValue = Consts.Default.NotApplicable;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            txtValue = e.Value;
                        }
                        if (txtValue.ToString().Equals(Consts.Default.NotApplicable))
                        {
                            e.Value = Consts.Default.NotApplicable;
                        }
                        else
                        {

                            // A second temperature sensor shows the row's temp_unit. Any other
                            // type shows a percent sign, and a value printed as "101.5" becomes
                            // NotApplicable; for example, 45.26 shows as "45.3 %".
                            if (Convert.ToString(dgvStore.Rows[e.RowIndex].Cells["sensor2Type"].Value) == "Tem")
                            {
                                e.Value = string.Format("{0:F1} {1}", txtValue, strUnit);
                            }
                            else
                            {
                                if (e.Value.ToString().Equals("101.5"))
                                {
                                    e.Value = Consts.Default.NotApplicable;
                                }
                                else
                                {
                                    e.Value = string.Format("{0:F1} {1}", txtValue, "%");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_CellFormatting: " + ex.Message);
            }
        }

        /// <summary>
        /// Toggles the mark on the clicked row: a second click on the same header removes it. Only
        /// that row is repainted here. The corner count is updated by dgvStore_MouseUp, which
        /// follows the click.
        /// </summary>
        private void dgvStore_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                int id = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["id"].Value);
                int parametersId = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["parameters_id"].Value);
                object dataName = dgvStore.Rows[e.RowIndex].Cells["data_name"].Value;

                KeyValuePair<int, string> pair = new KeyValuePair<int, string>(parametersId, dataName.ToString());
                if (selStoreIds.ContainsKey(id))
                {
                    selStoreIds.Remove(id);
                }
                else
                {
                    selStoreIds.Add(id, pair);
                }
                dgvStore.InvalidateRow(e.RowIndex);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_RowHeaderMouseClick: " + ex.Message);
            }
        }

        /// <summary>
        /// Clears isFirstShow so that later visibility changes reload the data. It also deselects
        /// row 0, which the grid selects when it binds, so the form opens with no row highlighted.
        /// Any exception here is ignored.
        /// </summary>
        private void Base_Shown(object sender, EventArgs e)
        {
            try
            {
                isFirstShow = false;
                if (dgvStore.Rows.Count > 0)
                {
                    dgvStore.Rows[0].Selected = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// When more than one row is selected by dragging or with Ctrl/Shift, every selected row is
        /// marked. Marks are only added here, never removed. A single selected row is not marked,
        /// so plain clicks leave the marks unchanged. The corner count is refreshed on every
        /// mouse-up.
        /// </summary>
        private void dgvStore_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dgvStore.SelectedRows.Count > 1)
                {
                    foreach (DataGridViewRow row in dgvStore.SelectedRows)
                    {
                        int id = Convert.ToInt32(dgvStore.Rows[row.Index].Cells["id"].Value);
                        KeyValuePair<int, string> pair = new KeyValuePair<int, string>(
                            Convert.ToInt32(dgvStore.Rows[row.Index].Cells["parameters_id"].Value),
                            dgvStore.Rows[row.Index].Cells["data_name"].Value.ToString());
                        if (!selStoreIds.ContainsKey(id))
                        {
                            selStoreIds.Add(id, pair);
                        }
                        dgvStore.InvalidateRow(row.Index);
                    }
                }
                totalSelectedRows();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_MouseUp: " + ex.Message);
            }
        }
        /// <summary>
        /// Writes the mark count in brackets into the top-left header cell, for example "[3]" for
        /// three marks. The cell is left empty when nothing is marked.
        /// </summary>
        private void totalSelectedRows()
        {
            if (selStoreIds.Count > 0)
            {
                dgvStore.TopLeftHeaderCell.Value = string.Format("[{0}]", selStoreIds.Count);
            }
            else
            {
                dgvStore.TopLeftHeaderCell.Value = string.Empty;
            }
        }

        /// <summary>
        /// Shared by the three month radio buttons. Switching buttons raises CheckedChanged on the
        /// button being unchecked as well, and that event is ignored. The Tag text "1", "3" or "6"
        /// gives the number of months.
        /// </summary>
        private void rbtnOneMonth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rbtnMonth = sender as RadioButton;
                if (!rbtnMonth.Checked)
                {
                    return;
                }
                int monthRange = Convert.ToInt32(rbtnMonth.Tag);
                recentMonthRange(monthRange);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "rbtnOneMonth_CheckedChanged: " + ex.Message);
            }
        }

        /// <summary>
        /// The window starts at midnight today minus monthRange months and ends at today's
        /// 23:59:59. For example, monthRange 3 runs from the same day three months back at 00:00:00
        /// to today at 23:59:59. AddMonths moves to the last valid day when the day does not exist,
        /// so the 31st minus one month can land on the 30th or earlier.
        /// </summary>
        private void recentMonthRange(int monthRange)
        {
            DateTime currDateTime = DateTime.Now;
            DateTime startDateTime = currDateTime.Date.AddMonths(-monthRange);
            dtpStartDatetime.Value = startDateTime;

            DateTime endDateTime = currDateTime.Date.AddDays(1).AddSeconds(-1);
            dtpEndDatetime.Value = endDateTime;
        }

        /// <summary>
        /// Any click on a date picker unchecks all three presets, so no preset stays shown while
        /// the user edits the range by hand. The CheckedChanged events this raises carry Checked
        /// false and return early.
        /// </summary>
        private void dtpStartDatetime_Click(object sender, EventArgs e)
        {
            rbtnOneMonth.Checked = false;
            rbtnThreeMonth.Checked = false;
            rbtnSixMonth.Checked = false;
        }

        /// <summary>
        /// Requires exactly one marked row. It loads that row's parameters by its parameters_id and
        /// then uploads them on a background task with Public.uploadConf and the row's data name.
        /// The result is logged and shown in a message box from that task.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {

                if (dgvStore.RowCount == 0)
                {
                    Message.ShowInfo(Translator._("没有数据"));
                    return;
                }
                if (selStoreIds.Count == 0)
                {
                    Message.ShowInfo(Translator._("请选择一条数据"));
                    return;
                }
                if (selStoreIds.Count > 1)
                {
                    Message.ShowInfo(Translator._("每次只能上传一条数据"));
                    return;
                }
                List<KeyValuePair<int, string>> ids = new List<KeyValuePair<int, string>>();
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvp in selStoreIds)
                {
                    ids.Add(kvp.Value);
                }
                this.Cursor = Cursors.WaitCursor;
                // ids[0].Key is the parameters_id of the single marked row, not its store row id.
                List<int> storeIds = new List<int>() { ids[0].Key };
                List<Parameters> allParameters = db.GetParametersByIds(storeIds);
                this.Cursor = Cursors.Default;

                Task.Factory.StartNew(() =>
                {
                    bool isSuccess = HttpHelper.AutoUploadFile(allParameters, Public.uploadConf, ids[0].Key, ids[0].Value.ToString());
                    if (isSuccess)
                    {
                        string logMsg = string.Format(Translator._("{0} 上传平台成功"), allParameters[0].SerialNum);
                        logger.Info(Actions.DOWNLOAD_DATA, logMsg);
                        MessageBox.Show(Translator._("{0} 上传平台成功", allParameters[0].SerialNum));
                    }
                    else
                    {
                        string logMsg = string.Format(Translator._("{0} 上传平台失败"), allParameters[0].SerialNum);
                        logger.Info(Actions.DOWNLOAD_DATA, logMsg);
                        MessageBox.Show(Translator._("{0} 上传平台失败", allParameters[0].SerialNum));
                    }
                });

            }
            catch (Exception)
            {
                string logMsg = string.Format(Translator._("{0} 上传平台失败"), " ");
                logger.Info(Actions.DOWNLOAD_DATA, logMsg);
                MessageBox.Show(Translator._("{0} 上传平台失败", " "));
            }
        }

        /// <summary>
        /// Copies data.db3 from Segment.DBPath to a file the user picks, through the CopyDatabase
        /// dialog. The CopyFileCompleted handler is attached before ShowDialog, so it is already in
        /// place when the copy reports success or failure. The log entry on success includes the
        /// target path.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {

            string originFileName = Path.Combine(Segment.DBPath, "data.db3");
            using (SaveFileDialog save = new SaveFileDialog())
            {
                try
                {
                    save.Filter = "db3 files (*.db3)|*.db3";
                    save.RestoreDirectory = true;
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        tempbase2.Forms.Misc.CopyDatabase copyDatabaseForm = new tempbase2.Forms.Misc.CopyDatabase(originFileName, save.FileName, Translator._("正在备份数据库"));
                        copyDatabaseForm.CopyFileCompleted += (error) =>
                        {
                            string strMessage = "";
                            if (error)
                            {
                                strMessage = Translator._("数据库备份失败");
                                logger.Info(Actions.BACKUPDATABASE, strMessage);
                                Message.ShowError(strMessage);

                            }
                            else
                            {
                                strMessage = Translator._("数据库备份成功");
                                logger.Info(Actions.BACKUPDATABASE, string.Format("{0}({1})", strMessage, save.FileName));
                                Message.ShowInfo(strMessage);

                            }

                        };
                        copyDatabaseForm.ShowDialog();
                    }
                }
                catch (Exception)
                {
                    string strMessage = Translator._("数据库备份失败");
                    logger.Info(Actions.BACKUPDATABASE, strMessage);
                    Message.ShowError(strMessage);
                }
            }
        }

        /// <summary>
        /// Copies the database file the user picks over data.db3 in Segment.DBPath, through the
        /// CopyDatabase dialog. After a successful copy the grid is reloaded, so it shows the
        /// restored data and marks whose ids are gone are dropped. On failure the error is logged
        /// and shown, and the grid is not reloaded.
        /// </summary>
        private void btnRecover_Click(object sender, EventArgs e)
        {

            string originFileName = Path.Combine(Segment.DBPath, "data.db3");
            using (OpenFileDialog open = new OpenFileDialog())
            {
                try
                {
                    open.Filter = "db3 files (*.db3)|*.db3";
                    open.RestoreDirectory = true;
                    if (open.ShowDialog() == DialogResult.OK)
                    {
                        tempbase2.Forms.Misc.CopyDatabase copyDatabaseForm = new tempbase2.Forms.Misc.CopyDatabase(open.FileName, originFileName, Translator._("正在还原数据库"));
                        copyDatabaseForm.CopyFileCompleted += (error) =>
                        {
                            string strMessage = "";
                            if (error)
                            {
                                strMessage = Translator._("数据库还原失败");
                                logger.Info(Actions.RESTOREDATABASE, strMessage);
                                Message.ShowError(strMessage);

                            }
                            else
                            {
                                strMessage = Translator._("数据库还原成功");
                                logger.Info(Actions.RESTOREDATABASE, string.Format("{0}({1})", strMessage, open.FileName));
                                Message.ShowInfo(strMessage);
                                refreshDataSource();

                            }
                        };
                        copyDatabaseForm.ShowDialog();
                    }
                }
                catch (Exception)
                {
                    string strMessage = Translator._("数据库还原失败");
                    logger.Info(Actions.RESTOREDATABASE, strMessage);
                    Message.ShowError(strMessage);
                }
            }
        }
    }
}
