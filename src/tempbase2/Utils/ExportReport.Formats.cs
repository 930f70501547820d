/*
 * Helpers for building exported reports. Alarm descriptions are cut short, and time cells show a
 * full date only on the first row or when the day changes. The row-count methods work across
 * several parameter sets: the largest and total row counts feed MultipleRecordProgress to scale a
 * progress value. Single-item PDF export is passed straight on to ExportPdfSingleCom4Post.
 */
using System;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using tempbase2.Utils;
using tempbase2.Models;

namespace tempbase2.Utils
{
    #region ExportReport
    partial class ExportReport
    {
        #region alarmDescFormate
        /// <summary>
        /// Keeps at most the first three characters; shorter strings come back unchanged, so "AB"
        /// stays "AB" and "HIGHTEMP" becomes "HIG".
        /// </summary>
        private static string alarmDescFormate(string Str)
        {
            string SubString = string.Empty;
            if (Str.Length > 3)
            {
                SubString = Str.Substring(0, 3);
            }
            else
            {
                SubString = Str;
            }
            return SubString;
        }
        #endregion

        #region cellTimeFormate
        private string cellTimeFormate(string immediateTime, int number, string previousTime)
        {
            try
            {
                DateTime dt = Convert.ToDateTime(immediateTime);
                int previousDay = 0;
                int immediateDay = 0;
                string dateAndTime;
                // Row 0 has no previous row to compare with, so it always gets the full date
                // pattern.
                if (number == 0)
                {
                    dateAndTime = dt.ToString(Consts.Default.DateType);
                }
                else
                {
                    DateTime dtprevious = Convert.ToDateTime(previousTime);
                    previousDay = dtprevious.Day;
                    immediateDay = dt.Day;

                    // Only the day-of-month is compared: a row on the same day as the one before
                    // shows just the time, and a change of day shows the full date again.
                    if (immediateDay != previousDay)
                    {
                        dateAndTime = dt.ToString(Consts.Default.DateType);
                    }
                    else
                    {
                        dateAndTime = dt.ToString(Consts.Default.TimeType);
                    }
                }
                return dateAndTime;
            }
            catch (Exception)
            {
                return " ";
            }
        }
        #endregion

        #region cellTimeFormateForFENDELIO
        private string cellTimeFormateForFENDELIO(string immediateTime, int number, string previousTime)
        {
            try
            {
                // Every branch below uses the same "dd-MMM-yy HH:mm:ss" pattern, so each row gets
                // a full timestamp. previousTime is still parsed for rows after the first, so an
                // unparsable previous value also yields " ".
                DateTime dt = Convert.ToDateTime(immediateTime);
                int previousDay = 0;
                int immediateDay = 0;
                string dateAndTime;
                if (number == 0)
                {
                    dateAndTime = dt.ToString("dd-MMM-yy HH:mm:ss", Consts.Default.FormatProvider);
                }
                else
                {
                    DateTime dtprevious = Convert.ToDateTime(previousTime);
                    previousDay = dtprevious.Day;
                    immediateDay = dt.Day;

                    if (immediateDay != previousDay)
                    {
                        dateAndTime = dt.ToString("dd-MMM-yy HH:mm:ss", Consts.Default.FormatProvider);
                    }
                    else
                    {
                        dateAndTime = dt.ToString("dd-MMM-yy HH:mm:ss", Consts.Default.FormatProvider);
                    }
                }
                return dateAndTime;
            }
            catch (Exception)
            {
                return " ";
            }
        }
        #endregion

        /// <summary>
        /// 分段导出，计算最大的行数
        /// </summary>
        /// <param name="DL"></param>
        /// <returns></returns>
        #region MultipleRecordMaxRows
        public int MultipleRecordMaxRows(List<Models.Parameters> DL)
        {
            // The result is the largest RecordDT row count among the sets; an empty list gives 0.
            int maxRowCount = 0;
            if (DL.Count > 0)
            {
                for (int j = 0; j < DL.Count; j++)
                {
                    if (maxRowCount < DL[j].RecordDT.Rows.Count)
                    {
                        maxRowCount = DL[j].RecordDT.Rows.Count;
                    }
                }
            }
            return maxRowCount;
        }
        #endregion

        #region MultipleRecordTotalRows
        public int MultipleRecordTotalRows(List<Models.Parameters> DL)
        {
            // The result is the sum of RecordDT row counts over all sets, and 0 for an empty list.
            int totalRowCount = 0;
            if (DL.Count > 0)
            {
                for (int j = 0; j < DL.Count; j++)
                {
                    totalRowCount += DL[j].RecordDT.Rows.Count;
                }
            }
            return totalRowCount;
        }
        #endregion

        #region MultipleRecordProgress
        public int MultipleRecordProgress(int num, int maxRowCount, int totalRowCount)
        {
            // The division is integer division and happens before the multiply. For example, total
            // 250 and max 100 give 250/100 = 2, so num 10 gives 20. A maxRowCount of 0 throws
            // DivideByZeroException.
            int result = Convert.ToInt32(num * (totalRowCount / maxRowCount)); //算出当前进度
            return result;
        }
        #endregion

        /// <summary>
        /// 单项导出
        /// </summary>
        /// <param name="ListPar"></param>
        /// <param name="pdfFile"></param>
        /// <param name="fontPath"></param>
        /// <param name="fontSize"></param>
        /// <param name="time"></param>
        /// <param name="picPath"></param>
        #region ExportPdf
        public bool ExportPdfSingleCom(List<Models.Parameters> ListPar,
            string pdfFile,
            string fontPath,
            float fontSize,
            string time,
            string picPath)
        {
            // All six arguments are passed unchanged, and that method's result is returned as is.
            return ExportPdfSingleCom4Post(ListPar, pdfFile, fontPath, fontSize, time, picPath);
        }
        #endregion
    }
    #endregion
}
