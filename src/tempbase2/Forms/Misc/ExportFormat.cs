/*
 * A WinForms dialog that exports device Parameters records to PDF, Excel, TXT or a binary .ime
 * file, and imports .ime or CSV files through events raised to its owner. Export handlers build a
 * default file name, ask for a target with SaveFileDialog, usually render a curve bitmap, and then
 * hand listPar to the shared ExportReport instance: PDF and Excel go through its background
 * worker, TXT through a synchronous ExportTxt call. On load the form computes whether alarm limits
 * in listPar differ from listParOriginal and passes that result to ExportReport. Imports never
 * parse .ime files here: the chosen path is raised through EImportElt, while a CSV is parsed into
 * a Parameters that replaces listPar before EImportCsv fires and the form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Linq;

using BinaryFormatter = System.Runtime.Serialization.Formatters.Binary.BinaryFormatter;
using tempbase2.Models;
using tempbase2.Utils;
using Message = tempbase2.Utils.Message;
using Segment = tempbase2.Consts.Segment;
using tempbase2.Consts;
using tempbase2.Controls;

namespace tempbase2.Forms.Misc
{
    public partial class ExportFormat : Form
    {
        /// <summary>
        /// Created once in the constructor for currParametersID. Parentcontrol, ExportType and
        /// ExporFileName are set again before each RunWorkerAsync call.
        /// </summary>
        private ExportReport usbExport;
        /// <summary>
        /// The constructor replaces this initial list with the caller's list. The CSV import's
        /// Clear and Add therefore change the caller's list object too.
        /// </summary>
        private List<Parameters> listPar = new List<Parameters>();         // 导出设备

        /// <summary>
        /// A public baseline compared against listPar by IsThresholdChanged. Only element 0 is
        /// read, and the CSV import clears it.
        /// </summary>
        public List<Parameters> listParOriginal = new List<Parameters>();  // 过后需要对比的源数据

        /// <summary>
        /// The default file name shown in the save dialogs. Load sets it, and each export handler
        /// rebuilds it as SerialNum plus "_" plus a yyyyMMddHHmmss timestamp.
        /// </summary>
        private string exportName;
        private Db db = Db.GetDb();

        /// <summary>
        /// Passed to ExportReport and used by the .ime export to fetch the signatures and user logs
        /// for this record.
        /// </summary>
        private int currParametersID;

        public ExportFormat(List<Parameters> deviceParameters, int currParametersID)
        {
            InitializeComponent();

            this.listPar = deviceParameters;

            this.currParametersID = currParametersID;

            // Built here so that Load can set IsThresholdChanged and listParOriginal on it before
            // any export button is clicked.
            usbExport = new ExportReport(this.currParametersID);
        }

        /// <summary>
        /// 用户点击取消按钮后，触发该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 报警值是否变化了
        private bool IsThresholdChanged()
        {
            // Only the first element of each list is compared. Values are collected into flat
            // lists and then tested by membership, not by position. Any exception returns false,
            // for example when a baseline array is shorter than the current one.
            try
            {
                // With an empty list on either side there is nothing to compare, so the limits
                // count as unchanged.
                if (this.listParOriginal.Count == 0 || this.listPar.Count == 0) 
                {
                    return false;
                }

                var newParms = this.listPar[0];
                var oldParms = this.listParOriginal[0];

                var listOldT = new List<float>();
                var listNewT = new List<float>();
                var listOldH = new List<float>();
                var listNewH = new List<float>();

                // In dynamic-alarm mode the DynamicAlarmLimitValue arrays are compared. Otherwise
                // the upper and lower limit arrays are appended one after the other into the same
                // list.
                if (newParms.IsSupportDynamicAlarm()) 
                {
                    // When AlarmModeTempValue is 0, no arrays are compared at all, humidity
                    // included, and the result is "unchanged".
                    if (newParms.AlarmModeTempValue == 0) 
                    {
                        return false;
                    }

                    // The loop bound comes from the current array, and the baseline array is read
                    // at the same index i.
                    for (int i = 0; i < newParms.DynamicAlarmLimitValueT.Length; i++) {
                        listOldT.Add(newParms.DynamicAlarmLimitValueT[i]);
                        listNewT.Add(oldParms.DynamicAlarmLimitValueT[i]);
                    }

                    // Humidity limits are collected only when the current record has
                    // Sensor2AlarmAviable set. Otherwise both humidity lists stay empty.
                    if (newParms.Sensor2AlarmAviable) {
                        for (int i = 0; i < newParms.DynamicAlarmLimitValueH.Length; i++) {
                            listOldH.Add(newParms.DynamicAlarmLimitValueH[i]);
                            listNewH.Add(oldParms.DynamicAlarmLimitValueH[i]);
                        }
                    }
                }
                else 
                {
                    if (newParms.AlarmModeTempValue == 0) 
                    {
                        return false;
                    }

                    for (int i = 0; i < newParms.UpperLimitTempValue.Length; i++) 
                    {
                        listOldT.Add(newParms.UpperLimitTempValue[i]);
                        listNewT.Add(oldParms.UpperLimitTempValue[i]);
                    }
                    for (int i = 0; i < newParms.LowerLimitTempValue.Length; i++) 
                    {
                        listOldT.Add(newParms.LowerLimitTempValue[i]);
                        listNewT.Add(oldParms.LowerLimitTempValue[i]);
                    }

                    if (newParms.Sensor2AlarmAviable) 
                    {
                        for (int i = 0; i < newParms.UpperLimitHumiValue.Length; i++) 
                        {
                            listOldH.Add(newParms.UpperLimitHumiValue[i]);
                            listNewH.Add(oldParms.UpperLimitHumiValue[i]);
                        }
                        for (int i = 0; i < newParms.LowerLimitHumiValue.Length; i++) 
                        {
                            listOldH.Add(newParms.LowerLimitHumiValue[i]);
                            listNewH.Add(oldParms.LowerLimitHumiValue[i]);
                        }
                    }
                }

                // Each value from the current record must appear somewhere in the baseline list.
                // For example, current {30, 10} against baseline {10, 30} counts as unchanged,
                // while current {30, 12} against {30, 10} returns true.
                var tempBool = listOldT.All(listNewT.Contains);
                if (!tempBool) {
                    return true;
                }

                // Empty humidity lists make All return true, so humidity alone then never reports
                // a change.
                var humiBool = listOldH.All(listNewH.Contains);
                if (!humiBool) {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Raised with the path of the chosen .ime file. Loading that file is left to the
        /// subscriber.
        /// </summary>
        public delegate void ImportEltHandler(String fileName);
        public event ImportEltHandler EImportElt;
        /// <summary>
        /// Raised with listPar after it has been replaced by the single record parsed from CSV.
        /// </summary>
        public delegate void ImportCsvHandler(List<Parameters> listPrms);
        public event ImportCsvHandler EImportCsv;

        #region 生成图片

        /// <summary>
        /// 导出的时候，根据曲线类型生成对应的图片
        /// </summary>
        /// <param name="listPar"></param>
        private void drawCurveAndSave(List<Parameters> listPar, bool isExportPdf = false,
                    int bmpWidth = 997, int bmpHeight = 394)
        {
            // ========================================== 绘制主流程 曲线 ==========================================
            try
            {
                // XAxisStyle is static, so an axis style set elsewhere also applies to the curves
                // drawn for export.
                Curve curve = new Curve(isExportPdf, bmpWidth, bmpHeight, XAxisStyle);

                // ModelValue 53256 picks the default show type by comparing SensorTypeTempDesc
                // with translated text. Every other model uses SensorNumberValue.
                if (listPar[0].ModelValue == 53256)
                {
                    if (listPar[0].SensorTypeTempDesc == Translator._("内置"))
                    {
                        // The show type is assigned only while it is still -1. Because
                        // CurveShowType is static, the first value chosen (1 for the internal
                        // sensor text, 0 for the external one) stays for later exports and forms
                        // until something resets it.
                        if (CurveShowType == -1)
                            CurveShowType = 1;
                    }
                    else if (listPar[0].SensorTypeTempDesc == Translator._("外置"))
                    {
                        if (CurveShowType == -1)
                            CurveShowType = 0;
                    }
                    else
                    {
                        if (CurveShowType == -1)
                            CurveShowType = (int)listPar[0].SensorNumberValue;
                    }
                }
                else
                {
                    if (CurveShowType == -1)
                        CurveShowType = (int)listPar[0].SensorNumberValue;
                }

                curve.SetShowType(CurveShowType);

                // Only one display flag is given, set to true.
                curve.CurveDisplayState = new List<bool> { true };
                // The graph must be built before SaveBtmp writes the bitmap. The max/min marks are
                // then drawn onto the saved image. Any exception in these steps is swallowed, and
                // the caller carries on with the export.
                curve.GetGraph(listPar);                            // 绘制曲线
                curve.SaveBtmp(isExportPdf);                        // 保存曲线到图片

                // 在 bmp 上绘制最高、最低温度标识
                curve.drawMarkToJPG("");

            }
            catch (Exception) { }
        }

        #endregion

        private void picExportPDF_Click(object sender, EventArgs e)
        {
            int exportType = (sender as PictureBox).Name.Equals("picExportPDF") ?
                ExportReport.ExportTypePDFSummary : ExportReport.ExportTypePDFDetail;
            exportType = ExportReport.ExportTypePDFFull;

            // PDFAFlag is a static on ExportReport, copied from the checkbox on each click.
            ExportReport.PDFAFlag = this.chkPDFA.Checked;

            // A PDF covers one device. With more than one in listPar, only an error is shown.
            if (listPar.Count > 1)
            {
                Message.ShowError(Translator._("只允许一台设备数据导出 PDF"));
            }
            else
            {
                if (listPar.Count == 1)
                {
                    exportName = listPar[0].SerialNum + "_" +
                        DateTime.Now.ToString("yyyyMMddHHmmss");

                    // A device with no recorded rows stops here, before any dialog opens.
                    if (listPar[0].RecordDT.Rows.Count == 0)
                    {
                        Message.ShowInfo(Translator._("没有数据"));
                        return;
                    }

                    this.Cursor = Cursors.WaitCursor;

                    String strDeviceName = DateTime.Now.ToString(Default.DateTimeFormat);

                    SaveFileDialog dialog_file = new SaveFileDialog();

                    if (exportName != string.Empty)
                        dialog_file.FileName = exportName;

                    dialog_file.DefaultExt = "pdf";
                    dialog_file.Filter = "PDF Files (*.pdf)|*.pdf"; ;
                    dialog_file.FilterIndex = 1;
                    dialog_file.RestoreDirectory = true;

                    if (dialog_file.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        Application.DoEvents();

                        bool bRetStatus = false;

                        // The curve is rendered at 960x440 on the UI thread before the worker
                        // starts.
                        drawCurveAndSave(listPar, true, 960, 440);    // 文件的绘制：温度和湿度

                        usbExport.Parentcontrol = this;

                        // The PDF export uses ExportType 1; the Excel export uses 2.
                        usbExport.ExportType = 1;
                        usbExport.ExporFileName = dialog_file.FileName;

                        // RunWorkerAsync returns at once. The write and any completion message
                        // happen inside ExportReport, with this form as Parentcontrol.
                        usbExport.bWorker.RunWorkerAsync(listPar);
                    }
                    // The cursor goes back to default as soon as the worker has started, not when
                    // the export ends.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    Message.ShowInfo(Translator._("没有数据"));
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void ExportFormat_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears cached time-zone data so that later time conversions see the current
                // system settings.
                TimeZoneInfo.ClearCachedData();

                this.Icon = Segment.Icon;
                // Setting the width to zero hides the cancel button without removing it. Its Click
                // handler is still wired.
                btnCancel.Width = 0;
            }
            catch (Exception) { }

            this.loadLang();

            // With one device, the default name is the serial number, or serial_TravelNum with
            // TravelNum trimmed. With several devices it is empty, so the dialogs fall back to
            // their own default name.
            if (listPar.Count == 1)
            {
                if (listPar[0].TravelNum == null)
                {
                    exportName = listPar[0].SerialNum;
                }
                else
                {
                    exportName = listPar[0].SerialNum + "_" + listPar[0].TravelNum.Trim();
                }
            }
            else
            {
                exportName = string.Empty;
            }

            // ShowLimitLine is static and reset to true on every load. After that, only
            // chkLmitLine_CheckedChanged changes it.
            ExportReport.ShowLimitLine = true;

            // The threshold comparison runs once, at load. listParOriginal must be filled before
            // the form is shown for this to report a change. ExportReport receives the same list
            // object, not a copy.
            usbExport.IsThresholdChanged = this.IsThresholdChanged();
            usbExport.listParOriginal = this.listParOriginal;
        }

        private void picExportExcel_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // A single device is checked for records and gets a curve image. Several devices skip
            // both steps and go straight to the worker.
            if (listPar.Count == 1)
            {
                exportName = listPar[0].SerialNum + "_" +
                    DateTime.Now.ToString("yyyyMMddHHmmss");

                if (listPar[0].RecordDT.Rows.Count == 0)
                {
                    this.Cursor = Cursors.Default;
                    Message.ShowInfo(Translator._("没有数据"));
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                String strDeviceName = ConvertUtil.FormatDatetimeForFendelioReport(DateTime.Now);

                SaveFileDialog dialog_file = new SaveFileDialog();

                if (exportName != string.Empty)
                    dialog_file.FileName = exportName;

                dialog_file.DefaultExt = "xls";
                dialog_file.Filter = "Excel Files (*.xls)|*.xls";
                dialog_file.FilterIndex = 1;
                dialog_file.RestoreDirectory = true;

                if (dialog_file.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    Application.DoEvents();

                    // The Excel curve uses a larger 1165x454 bitmap than the PDF one.
                    drawCurveAndSave(listPar, true, 1165, 454);    // 文件的绘制：温度和湿度

                    usbExport.Parentcontrol = this;

                    usbExport.ExportType = 2;
                    usbExport.ExporFileName = dialog_file.FileName;

                    usbExport.bWorker.RunWorkerAsync(listPar);
                }

            }
            else if (listPar.Count > 1)
            {
                exportName = listPar[0].SerialNum + "_" +
                    DateTime.Now.ToString("yyyyMMddHHmmss");

                String strDeviceName = DateTime.Now.ToString(Default.DateTimeFormat);

                SaveFileDialog dialog_file = new SaveFileDialog();

                if (exportName != string.Empty)
                    dialog_file.FileName = exportName;

                dialog_file.DefaultExt = "xls";
                dialog_file.Filter = "Excel Files (*.xls)|*.xls";
                dialog_file.FilterIndex = 1;
                dialog_file.RestoreDirectory = true;

                if (dialog_file.ShowDialog() == DialogResult.OK)
                {
                    Application.DoEvents();

                    usbExport.Parentcontrol = this;

                    usbExport.ExportType = 2;
                    usbExport.ExporFileName = dialog_file.FileName;

                    usbExport.bWorker.RunWorkerAsync(listPar);
                }

                this.Cursor = Cursors.Default;
            }
            else
            {
                Message.ShowInfo(Translator._("没有数据"));
            }

            this.Cursor = Cursors.Default;
        }

        private void picExportElt_Click(object sender, EventArgs e)
        {
            // An .ime file holds exactly one Parameters object, so both empty and multi-device
            // lists are rejected.
            if (listPar.Count > 1)
                Message.ShowError(Translator._("只允许一台设备数据导出"));
            else if (listPar.Count == 0) 
            {
                Message.ShowInfo(Translator._("没有数据"));
            }
            else
            {
                try
                {
                    exportName = listPar[0].SerialNum + "_" +
                        DateTime.Now.ToString("yyyyMMddHHmmss");

                    SaveFileDialog dialog_file = new SaveFileDialog();

                    if (exportName != string.Empty)
                        dialog_file.FileName = exportName;

                    // No DefaultExt is set here, so the extension comes only from the dialog
                    // filter.
                    dialog_file.Filter = "File(*.ime)|*.ime";

                    //是唯一，才可以导出
                    if (listPar.Count == 1)
                    {
                        if (dialog_file.ShowDialog() == DialogResult.OK) 
                        {
                            // With the FDA module on, EltType marks an export in progress. While
                            // it is already true a new export is refused. Otherwise signatures and
                            // recent user logs for currParametersID are attached so they are
                            // written into the file.
                            if (Public.EnableFDAModule) 
                            {
                                if (!listPar[0].EltType) 
                                {
                                    listPar[0].EltType = true;  // 导出完需要设置为false

                                    List<SignInfo> signs = db.GetAllSignInfos(this.currParametersID);    // 签名
                                    List<UserLog> logs = Public.LoginUser.RecentLogs(this.currParametersID);    // 日志

                                    listPar[0].Signs = null;
                                    listPar[0].Signs = signs;
                                    listPar[0].Logs = null;
                                    listPar[0].Logs = logs;
                                }
                                else 
                                {
                                    Message.ShowInfo(Translator._("禁止重复导出 IME 文件"));
                                    return;
                                }
                            }

                            // BinaryFormatter writes the whole Parameters object graph, including
                            // Signs and Logs. Every type reached must be marked serializable, or
                            // Serialize throws and the catch below runs.
                            IFormatter formatter = new BinaryFormatter();
                            Stream stream = new FileStream(dialog_file.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                            formatter.Serialize(stream, (listPar[0] as object));
                            stream.Close();
                            // EltType is cleared both after a successful write and in the catch,
                            // so a later export is allowed either way.
                            listPar[0].EltType = false;
                            Message.ShowInfo(Translator._("导出 IME 文件成功"));
                            logger.Info(Actions.IMPORT_DATA, Translator._("导出 IME 文件成功"));
                        }

                    }
                }
                catch (Exception error)
                {
                    // listPar[0] is safe to index here because this branch is reached only with
                    // exactly one device.
                    listPar[0].EltType = false;
                    Message.ShowError(Translator._("导出 IME 文件失败"));
                    logger.Info(Actions.IMPORT_DATA, Translator._("导出 IME 文件失败") + error.ToString());
                }
            }
        }

        /// <summary>
        /// Applies translated captions and the Default.EnFont font. Load calls it after setting the
        /// icon.
        /// </summary>
        private void loadLang()
        {
            this.lbExport.Text = Translator._("导出");
            this.lbImport.Text = Translator._("导入");
            this.btnCancel.Text = Translator._("取消");
            this.Text = Translator._("导出") + " / " + Translator._("导入");

            chkLmitLine.Text = Translator._("显示报警上下限");

            this.Font = Default.EnFont;
            this.btnCancel.Font = Default.EnFont;
            this.chkPDFA.Font = Default.EnFont;
            this.chkLmitLine.Font = Default.EnFont;
        }



        /// <summary>
        /// 导出TXT按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // TXT export supports one device only. Several devices get the same "no data" message
            // as an empty list.
            if (listPar.Count == 1)
            {
                exportName = listPar[0].SerialNum + "_" +
                    DateTime.Now.ToString("yyyyMMddHHmmss");

                this.Cursor = Cursors.WaitCursor;

                // With no records it returns without opening the dialog or showing a message.
                if (listPar[0].RecordDT.Rows.Count == 0) return;

                String strDeviceName = DateTime.Now.ToString(Default.DateTimeFormat);

                SaveFileDialog dialog_file = new SaveFileDialog();

                if (exportName != string.Empty)
                    dialog_file.FileName = exportName;

                dialog_file.DefaultExt = "txt";
                dialog_file.Filter = "Txt Files (*.txt)|*.txt";
                dialog_file.FilterIndex = 1;
                dialog_file.RestoreDirectory = true;

                if (dialog_file.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Unlike the PDF and Excel paths, the image comes from
                    // Public.drawCurveAndSave. A false result aborts the export with an error
                    // message.
                    if (!Public.drawCurveAndSave(listPar))
                    {
                        Message.ShowError(Translator._("导出 txt 文件失败"));
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    Application.DoEvents();

                    bool bRetStatus = false;

                    // A synchronous export on the UI thread. Its bool result chooses the success
                    // or failure message and log entry.
                    bRetStatus = usbExport.ExportTxt(listPar, dialog_file.FileName);

                    if (bRetStatus)
                    {
                        Message.ShowInfo(Translator._("导出 txt 文件成功"));
                        logger.Info(Actions.IMPORT_DATA, Translator._("导出 txt 文件成功"));
                    }
                    else
                    {
                        Message.ShowInfo(Translator._("导出 txt 文件失败"));
                        logger.Info(Actions.IMPORT_DATA, Translator._("导出 txt 文件失败"));
                    }
                }
                this.Cursor = Cursors.Default;
            }
            else
            {
                Message.ShowInfo(Translator._("没有数据"));
            }

            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// 曲线显示类型
        /// </summary>
        public static int CurveShowType { get; set; } = -1;

        /// <summary>
        /// Static and read when each Curve is built. It defaults to 0.
        /// </summary>
        public static int XAxisStyle { get; set; } = 0;

        private void chkLmitLine_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the static flag directly, so it also affects exports started from other
            // ExportFormat instances.
            ExportReport.ShowLimitLine = chkLmitLine.Checked;
        }

        /// <summary>
        /// 导入elt文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImportElt_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog_file = new OpenFileDialog();
                dialog_file.Filter = "File(*.ime)|*.ime";

                if(dialog_file.ShowDialog() == DialogResult.OK)
                {
                    // The form closes only when a subscriber exists. With none, the selected file
                    // is ignored and the dialog stays open. Exceptions, including those thrown by
                    // the subscriber, are swallowed.
                    if (this.EImportElt != null)
                    {
                        this.EImportElt(dialog_file.FileName);
                        this.Close();
                    }
                }
            }
            catch
            {
            }
        }



        private void picImportCsv_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog_file = new OpenFileDialog();

                dialog_file.Filter = "CSV Files (*.csv)|*.csv";

                if(dialog_file.ShowDialog() == DialogResult.OK)
                {
                    // The first current record serves as the template for the parse. An empty
                    // listPar throws here, and the catch shows the error message.
                    var par = Import.GetParametersByCSV(this.listPar[0], dialog_file.FileName);

                    // The baseline is cleared because the imported record replaces the data it was
                    // captured for. listPar then holds only the parsed record.
                    this.listParOriginal.Clear();
                    this.listPar.Clear();
                    this.listPar.Add(par);

                    this.EImportCsv?.Invoke(this.listPar);

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }
    }
}
