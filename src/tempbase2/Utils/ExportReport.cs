/*
 * Exports a list of parameter records to a PDF or Excel file on a BackgroundWorker and reports the
 * outcome to the user. A caller sets ExportType, ExporFileName and Parentcontrol, then starts
 * bWorker with the list as its argument. DoExporWork picks the exporter and stores the result in
 * ExportSuccess. Progress reports lazily create a DownloadProgress dialog whose cancel event stops
 * the worker. On completion the dialog is disposed, a message is shown and logged, and a failed
 * export's file is deleted.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using tempbase2.Forms.Misc;
using tempbase2.Models;
using tempbase2.Utils;
// ReSharper disable CollectionNeverQueried.Local


// ReSharper disable once LocalizableElement
#pragma warning disable 1591

namespace tempbase2.Utils
{
    [Serializable]
    [SuppressMessage( "ReSharper", "UnusedVariable" )]
    [SuppressMessage( "ReSharper", "InconsistentNaming" )]
    [SuppressMessage( "ReSharper", "UnusedMember.Local" )]
    [SuppressMessage( "ReSharper", "UnusedAutoPropertyAccessor.Local" )]
    internal partial class ExportReport
    {
        /// <summary>
        /// Created and wired in the constructor; its DoWork argument must be a
        /// List&lt;Parameters&gt;.
        /// </summary>
        public BackgroundWorker bWorker;                        
       
        /// <summary>
        /// Created on the first progress report, or again after disposal, so it stays null when no
        /// progress was reported.
        /// </summary>
        public tempbase2.Forms.Misc.DownloadProgress frmDownloadProgress;
                                
        private int parameterID;

        /// <summary>
        /// Owner window for the modal progress dialog.
        /// </summary>
        public Control Parentcontrol = null;
        public List<Parameters> listParOriginal = new List<Parameters>();
        public string ExporFileName { get; set; }
        /// <summary>
        /// Matches only version 6.1; for example 6.2 fails the minor check, so neither this nor
        /// IsWin10 holds.
        /// </summary>
        public static bool IsWin7 => ( Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1 );
        public static bool IsWin10 => ( Environment.OSVersion.Version.Major == 10 );
       
        private Db db = Db.GetDb();

        public bool ExportSuccess { get; set; }

        /// <summary>
        /// 1 selects PDF export; any other value, including the default 0, selects Excel.
        /// </summary>
        public int ExportType { get; set; }        

        public bool IsThresholdChanged { get; set; }
        #region init

        /// <summary>
        /// Only stores the id and wires the worker's three events; nothing runs until
        /// RunWorkerAsync is called.
        /// </summary>
        public ExportReport( int parameterID )
        {
            this.parameterID = parameterID;
            bWorker = new BackgroundWorker();
            bWorker.WorkerReportsProgress = true;
            bWorker.WorkerSupportsCancellation = true;
            bWorker.DoWork += DoExporWork; ;
            bWorker.ProgressChanged += ExportProgressChanged; ;
            bWorker.RunWorkerCompleted += ExportWorkerCompleted;
        }

      

        /// <summary>
        /// Marks the export as failed before requesting cancellation, so the completion handler
        /// shows the failure message and deletes the file.
        /// </summary>
        private void FrmDownloadProgress_EExportCancel()
        {
            try
            {              
                ExportSuccess = false;
                bWorker.CancelAsync();
            }
            catch ( Exception )
            {
                // ignored
            }
        }

        private void ExportWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            try
            {              
                // Disposing the dialog also ends a ShowDialog still open from the progress
                // handler; it is null when no progress was reported.
                frmDownloadProgress?.Dispose();
                // ExportType is read again here, so changing it while the worker runs would switch
                // which messages are shown.
                if( ExportType == 1 )
                {                    
                    if( ExportSuccess )
                    {
                        MessageBox.Show( T._( "导出 PDF 文件成功" ), T._("提示"),
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                        logger.Info( Actions.IMPORT_DATA, T._( "导出 PDF 文件成功" ) );
                    }
                    else
                    {
                        MessageBox.Show( T._("导出 PDF 文件失败" ), T._( "错误" ),
                                MessageBoxButtons.OK, MessageBoxIcon.Error );
                        logger.Info( Actions.IMPORT_DATA, T._( "导出 PDF 文件失败" ) );
                        // Removes the partial output of a failed or cancelled PDF export.
                        File.Delete( ExporFileName );
                    }
                }
                else
                {
                    if( ExportSuccess )
                    {
                        MessageBox.Show( T._( "导出 Excel 文件成功" ), T._( "提示" ),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                        logger.Info( Actions.IMPORT_DATA, T._( "导出 Excel 文件成功" ) );
                    }
                    else
                    {
                        MessageBox.Show( T._( "导出 Excel 文件失败" ), T._( "错误" ),
                                MessageBoxButtons.OK, MessageBoxIcon.Error );
                        logger.Info( Actions.IMPORT_DATA, T._( "导出 Excel 文件失败" ) );
                        File.Delete( ExporFileName );
                    }

                }
            }            
            catch ( Exception )
            {
                // ignored
            }
        }

        private void ExportProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            try
            {
                // A null UserState converts to 0, which never opens the dialog below.
                int maxTime = Convert.ToInt32( e.UserState );
                // A new dialog gets a fresh cancel subscription, so cancel stays connected after a
                // dispose.
                if (frmDownloadProgress == null || frmDownloadProgress.IsDisposed)
                {
                    frmDownloadProgress = new DownloadProgress( ExportType );
                    frmDownloadProgress.EExportCancel += FrmDownloadProgress_EExportCancel;
                }
                // Only a zero-percent report with a max time of at least 3000 opens the dialog;
                // ShowDialog blocks this handler until the dialog closes.
                if( ( e.ProgressPercentage == 0 ) && ( maxTime >= 3000 ) )
                {
                    frmDownloadProgress.ShowDialog( Parentcontrol );
                }
                // Runs on every report, including those too short to open the dialog, so the
                // dialog's state stays current.
                frmDownloadProgress.Progress( e.ProgressPercentage, maxTime, "" );
            }
            catch ( Exception )
            {
                // ignored
            }
        }


        private void DoExporWork( Object sender, DoWorkEventArgs e )
        {
            try
            {
                ExportSuccess = false;
                // An empty list makes the index below throw; the catch then leaves ExportSuccess
                // false.
                List<Parameters> ExportltEvents = (List<Parameters>)e.Argument;
                if( ExportType == 1 )
                {
                    // The first record's runtime type decides the PDF exporter for the whole list:
                    // COMParameters uses the COM variant, and anything else uses the USB variant
                    // with ExportTypePDFFull.
                    ExportSuccess = ExportltEvents[0] is COMParameters
                        ? ExportPdfSingleCom( ExportltEvents, ExporFileName, "C:\\WINDOWS\\FONTS\\SIMSUN.TTC,1", 5.5f,
                            ConvertUtil.FormatDatetimeForFendelioReport( DateTime.Now ), Application.StartupPath + "\\tmp.bmp" )
                        : ExportPdfaSingleUsb( ExportltEvents, ExporFileName, "C:\\WINDOWS\\FONTS\\SIMSUN.TTC,1", 5.5f,
                            ConvertUtil.FormatDatetimeForFendelioReport( DateTime.Now ), Application.StartupPath + "\\tmp.bmp", ExportTypePDFFull );
                }
                else
                {
                    ExportSuccess = ExportExcel( ExportltEvents, ExporFileName, ConvertUtil.FormatDatetimeForFendelioReport( DateTime.Now ), Application.StartupPath + "\\tmp.bmp" );
                }

                // Reported only after the export has finished, with the row total passed as both
                // the percentage and the user state.
                int MaxTime = MultipleRecordTotalRows( ExportltEvents );
                bWorker.ReportProgress( MaxTime, MaxTime );
            }
            catch ( Exception )
            {
                ExportSuccess = false;
            }
        }      

        /// <summary>
        /// Convenience overload that fixes the export type to ExportTypePDFFull.
        /// </summary>
        public bool ExportPdfSingleUsb( List<Parameters> ListPar, string pdfFile, string fontPath, float fontSize, string time, string picPath )
        {
            return ExportPdfaSingleUsb( ListPar, pdfFile, fontPath, fontSize, time, picPath, ExportTypePDFFull );
        }


        /// <summary>
        /// Passes every argument unchanged to ExportPdfaSingleUsb_MaxTime and returns its result.
        /// </summary>
        public bool ExportPdfaSingleUsb( List<Parameters> ListPar, string pdfFile, string fontPath, float fontSize, string time, string picPath, int exportType )
        {
            return ExportPdfaSingleUsb_MaxTime( ListPar, pdfFile, fontPath, fontSize, time, picPath, exportType );
        }

        #endregion init
    }
}
#pragma warning restore 1591
