/*
 * Builds the signature, audit-log and recorded-data sections of a report export, as iTextSharp PDF
 * tables and NPOI Excel sheet rows. The signature and log sections are produced only when
 * Public.EnableFDAModule is set and the source list has entries; otherwise the PDF builders return
 * a table with no rows and the Excel writers leave the sheet untouched. getSignInfos and
 * getLogInfos take their lists from the Parameters object when EltType is true, and otherwise from
 * db or Public.LoginUser, keyed by the class's parameterID field. DataTablePDF lays the RecordDT
 * rows out in blocks of 600 records, shown as six side-by-side groups of 100 rows, and picks a
 * font for each record from its pause, mark, sentinel-value and alarm-limit state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using tempbase2.Consts;
using tempbase2.Models;
using System.Linq;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Returns a five-column PDF table of signatures fetched through getSignInfos. It has a
        /// full-width title row, a row of column headers, and one row per SignInfo. When the FDA
        /// module is off or there are no signatures, the table is returned with its widths set but
        /// no cells.
        /// </summary>
        private iTextSharp.text.pdf.PdfPTable signTablePdf(iTextSharp.text.pdf.BaseFont baseFont, Parameters par)
        {
            iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont, 10);
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(5);
            // Relative widths, so the index column gets 10 of 100 parts and the time column gets
            // 30.
            table.SetWidths(new int[] { 10, 20, 20, 20, 30 });
            if (Public.EnableFDAModule)
            {
                List<SignInfo> signInfos = getSignInfos(par);
                if (signInfos.Count > 0)
                {
                    // DefaultCell settings are copied into every cell added from a Paragraph.
                    // Colspan 5 makes the title span the whole row, alignment 1 centers it, and
                    // the grey background marks it as a section title.
                    table.DefaultCell.Colspan = 5;
                    table.DefaultCell.HorizontalAlignment = 1;
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(155, 155, 155);
                    table.AddCell(new iTextSharp.text.Paragraph(T._("签名信息"), font));
                    // The defaults must be reset before the headers. Otherwise each header would
                    // also span five columns, be centered and be grey.
                    table.DefaultCell.Colspan = 1;
                    table.DefaultCell.HorizontalAlignment = 0;
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    table.AddCell(new iTextSharp.text.Paragraph(T._("序号"), font));
                    table.AddCell(new iTextSharp.text.Paragraph(T._("用户名"), font));
                    table.AddCell(new iTextSharp.text.Paragraph(T._("真实姓名"), font));
                    table.AddCell(new iTextSharp.text.Paragraph(T._("签注"), font));
                    table.AddCell(new iTextSharp.text.Paragraph(T._("签名时间"), font));

                    // Each signature adds exactly five cells, which fills one row. Adding more or
                    // fewer cells would shift every later cell into the wrong column.
                    foreach (SignInfo signInfo in signInfos)
                    {
                        table.AddCell(new iTextSharp.text.Paragraph(signInfo.Index.ToString(), font));
                        table.AddCell(new iTextSharp.text.Paragraph(signInfo.Username, font));
                        table.AddCell(new iTextSharp.text.Paragraph(signInfo.Fullname, font));
                        table.AddCell(new iTextSharp.text.Paragraph(signInfo.Meaning, font));
                        // The month abbreviation in the "dd-MMM-yy" part comes from
                        // Default.SysCultureInfo, so the same timestamp can print differently
                        // under another culture.
                        table.AddCell(new iTextSharp.text.Paragraph(signInfo.Time.ToString("dd-MMM-yy HH:mm:ss",Default.SysCultureInfo), font));
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Writes the given signatures to an Excel sheet, with the header at row 0 and the k-th
        /// signature at row k+1. Unlike signTablePdf, it receives the list from the caller instead
        /// of fetching it.
        /// </summary>
        private void signTableExcel(NPOI.HSSF.UserModel.HSSFSheet sheet, NPOI.HSSF.UserModel.HSSFCellStyle style, List<SignInfo> signInfos)
        {
            // Any exception is caught and discarded, so the caller gets no error. Rows created
            // before the failure stay in the sheet.
            try
            {
                int i = 0;
                // This changes the caller's style object itself, so every other cell that shares
                // this style also becomes centered.
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                if (Public.EnableFDAModule)
                {
                    if (signInfos.Count>0)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(i);
                        row.HeightInPoints = 25;
                        row.CreateCell(0).SetCellValue(T._("序号"));
                        row.CreateCell(1).SetCellValue(T._("用户名"));
                        row.CreateCell(2).SetCellValue(T._("真实姓名"));
                        row.CreateCell(3).SetCellValue(T._("签注"));
                        row.CreateCell(4).SetCellValue(T._("签名时间"));
                        row.GetCell(0).CellStyle = style;
                        row.GetCell(1).CellStyle = style;
                        row.GetCell(2).CellStyle = style;
                        row.GetCell(3).CellStyle = style;
                        row.GetCell(4).CellStyle = style;
                        foreach (SignInfo signInfo in signInfos)
                        {
                            // The pre-increment puts the first signature on row 1, directly under
                            // the header row at 0.
                            NPOI.HSSF.UserModel.HSSFRow datarow = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(++i);
                            datarow.HeightInPoints = 25;
                            datarow.CreateCell(0).SetCellValue(signInfo.Index.ToString());
                            datarow.CreateCell(1).SetCellValue(signInfo.Username);
                            datarow.CreateCell(2).SetCellValue(signInfo.Fullname);
                            datarow.CreateCell(3).SetCellValue(signInfo.Meaning);
                            datarow.CreateCell(4).SetCellValue(signInfo.Time.ToString("dd-MMM-yy HH:mm:ss", Default.SysCultureInfo));
                            datarow.GetCell(0).CellStyle = style;
                            datarow.GetCell(1).CellStyle = style;
                            datarow.GetCell(2).CellStyle = style;
                            datarow.GetCell(3).CellStyle = style;
                            datarow.GetCell(4).CellStyle = style;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns a four-column PDF audit table built from getLogInfos. It uses the same gating
        /// and title and header layout as signTablePdf: time, username, action and details for each
        /// log entry.
        /// </summary>
        private iTextSharp.text.pdf.PdfPTable recentLogsTablePDF(iTextSharp.text.pdf.BaseFont baseFont, Parameters par)
        {
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(4);
            // The details column gets the largest share (45 of 100) because it holds free text.
            table.SetWidths(new int[] { 25, 15, 15, 45 });
            iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont, 10);
            if (Public.EnableFDAModule)
            {
                List<UserLog> logs = getLogInfos(par);
                if (logs.Count > 0)
                {
                    // Same DefaultCell sequence as the signature table: a spanning, centered, grey
                    // title, then the defaults are reset for the header and data cells.
                    table.DefaultCell.Colspan = 4;
                    table.DefaultCell.HorizontalAlignment = 1;
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(155, 155, 155);
                    table.AddCell(new iTextSharp.text.Paragraph(T._("审计"), font));
                    table.DefaultCell.Colspan = 1;
                    table.DefaultCell.HorizontalAlignment = 0;
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    table.AddCell(new iTextSharp.text.Paragraph(T._("时间"), font));
                    table.AddCell(new iTextSharp.text.Paragraph(T._("用户名"), font));
                    table.AddCell(new iTextSharp.text.Paragraph(T._("操作"), font));
                    table.AddCell(new iTextSharp.text.Paragraph(T._("详情"), font));

                    // Each log adds exactly four cells, one full row. The action text is passed
                    // through T._, while the username and details are written exactly as stored.
                    foreach (UserLog log in logs)
                    {
                        table.AddCell(new iTextSharp.text.Paragraph(log.CreatedAt.ToString("dd-MMM-yy HH:mm:ss", Default.SysCultureInfo), font));
                        table.AddCell(new iTextSharp.text.Paragraph(log.Username, font));
                        table.AddCell(new iTextSharp.text.Paragraph(T._(log.Action), font));
                        table.AddCell(new iTextSharp.text.Paragraph(log.Details, font));
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Writes the given logs to an Excel sheet, with the header at row 0 and the n-th log at
        /// row n+1. Any exception is swallowed, like in signTableExcel.
        /// </summary>
        private void recentLogsTableEXCEL(NPOI.HSSF.UserModel.HSSFSheet sheet, NPOI.HSSF.UserModel.HSSFCellStyle style, List<UserLog> logs)
        {
            try
            {
                int i = 0;
                // This sets the alignment on the shared style passed in, not on a copy.
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                if (Public.EnableFDAModule)
                {
                    if (logs.Count > 0)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(i);
                        row.HeightInPoints = 25;
                        row.CreateCell(0).SetCellValue(T._("时间"));
                        row.CreateCell(1).SetCellValue(T._("用户名"));
                        row.CreateCell(2).SetCellValue(T._("操作"));
                        row.CreateCell(3).SetCellValue(T._("详情"));
                        row.GetCell(0).CellStyle = style;
                        row.GetCell(1).CellStyle = style;
                        row.GetCell(2).CellStyle = style;
                        row.GetCell(3).CellStyle = style;
                        foreach (UserLog log in logs)
                        {
                            // The pre-increment puts the first log on row 1, under the header.
                            NPOI.HSSF.UserModel.HSSFRow datarow = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(++i);
                            datarow.HeightInPoints = 25;
                            datarow.CreateCell(0).SetCellValue(log.CreatedAt.ToString("dd-MMM-yy HH:mm:ss", Default.SysCultureInfo));
                            datarow.CreateCell(1).SetCellValue(log.Username);
                            datarow.CreateCell(2).SetCellValue(T._(log.Action));
                            datarow.CreateCell(3).SetCellValue(log.Details);
                            datarow.GetCell(0).CellStyle = style;
                            datarow.GetCell(1).CellStyle = style;
                            datarow.GetCell(2).CellStyle = style;
                            datarow.GetCell(3).CellStyle = style;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Chooses the signature source. When EltType is true, the list already held in
        /// datalogPar.Signs is used. Otherwise the signatures are loaded from db by the class's
        /// parameterID field rather than by anything in datalogPar.
        /// </summary>
        private List<SignInfo> getSignInfos(Parameters datalogPar)
        {
            List<SignInfo> signInfos = new List<SignInfo>();
            if (datalogPar.EltType)
            {
                signInfos = datalogPar.Signs;
            }
            else
            {
                signInfos = db.GetAllSignInfos(parameterID);
            }
            return signInfos;
        }

        /// <summary>
        /// Chooses the log source the same way as getSignInfos: datalogPar.Logs when EltType is
        /// true, otherwise Public.LoginUser.RecentLogs for parameterID.
        /// </summary>
        private List<UserLog> getLogInfos(Parameters datalogPar)
        {
            List<UserLog> logs = new List<UserLog>();
            if (datalogPar.EltType)
            {
                logs = datalogPar.Logs;
            }
            else
            {
                logs = Public.LoginUser.RecentLogs(parameterID);
            }
            return logs;
        }

        /// <summary>
        /// Builds the main reading table. Each page band holds six side-by-side groups, and each
        /// group has columnNumber columns: time, Value1, then Value2 and/or an illumination column,
        /// depending on the layout. Each record is styled with one of the passed fonts: pause, up,
        /// down or mark, and normal otherwise. The fontBatter parameter is not read here.
        /// </summary>
        private iTextSharp.text.pdf.PdfPTable DataTablePDF(iTextSharp.text.Font fontNormal, iTextSharp.text.Font fontPause, iTextSharp.text.Font fontUp, iTextSharp.text.Font fontDown, iTextSharp.text.Font fontMark, iTextSharp.text.Font fontBatter, Parameters loggerPar)
        {
            iTextSharp.text.Font normalfont;
            string text = string.Empty;
            iTextSharp.text.pdf.PdfPTable table;
            // The three-column layout with an 18-column table is the starting value. It is kept
            // only when dataTableColumnNumber returns a value that none of the branches below
            // handle.
            int columnNumber = 3;
            List<string> groupName = new List<string>() { T._("时间"), Public.Sensor1Unit , Public.Sensor2Unit };
            table = new iTextSharp.text.pdf.PdfPTable(columnNumber * 6);
            // Eighteen widths: six groups of time, value and value.
            table.SetWidths(new int[] { 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5 });
            bool illuminationAviable = false;
            // IlluminationAviable is read only when Public.ContainProperty reports the property on
            // loggerPar. If it does not, illumination stays false.
            if (Public.ContainProperty(loggerPar, "IlluminationAviable"))
            {
                if (loggerPar.IlluminationAviable)
                {
                    illuminationAviable = true;

                }
            }

            // columnNumber is the number of columns per group. The total table width is always
            // columnNumber × 6.
            columnNumber = dataTableColumnNumber(loggerPar);
            // Four columns: time, Value1, Value2 and a narrow illumination column with a blank
            // header. The widths are 6, 4, 4, 2 repeated six times, for 24 in total.
            if (columnNumber == 4)
            {
                table = new iTextSharp.text.pdf.PdfPTable(columnNumber * 6);
                table.SetWidths(new int[] { 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2});
                groupName = new List<string>(columnNumber);
                groupName.Add(T._("时间"));
                groupName.Add(Public.Sensor1Unit);
                groupName.Add(Public.Sensor2Unit);
                groupName.Add(string.Empty);
            }
            else if (columnNumber == 3 && !illuminationAviable)
            {
                // Three columns without illumination: time, Value1 and Value2, each under its unit
                // header.
                table = new iTextSharp.text.pdf.PdfPTable(columnNumber * 6);
                table.SetWidths(new int[] { 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4 });
                groupName = new List<string>(columnNumber);
                groupName.Add(T._("时间"));
                groupName.Add(Public.Sensor1Unit);
                groupName.Add(Public.Sensor2Unit);
            }
            else if (columnNumber == 3 && illuminationAviable)
            {
                // Three columns with illumination: the third column shows the illumination symbol
                // instead of Value2, so its header is left blank.
                table = new iTextSharp.text.pdf.PdfPTable(columnNumber * 6);
                table.SetWidths(new int[] { 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4, 6, 4, 4 });
                groupName = new List<string>(columnNumber);
                groupName.Add(T._("时间"));
                groupName.Add(Public.Sensor1Unit);
                groupName.Add(string.Empty);
            }
            else if (columnNumber == 2)
            {
                // Two columns: time and Value1 only, with twelve equal widths.
                table = new iTextSharp.text.pdf.PdfPTable(columnNumber * 6);
                table.SetWidths(new int[] { 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8 });
                groupName = new List<string>(columnNumber);
                groupName.Add(T._("时间"));
                groupName.Add(Public.Sensor1Unit);
            }

            table.DefaultCell.FixedHeight = 7.8f;
            table.DefaultCell.Padding = 0;
            // Emits one header row of columnNumber × 6 cells. The position inside a group is i %
            // columnNumber. For example, with columnNumber 4 and i = 6, 6 % 4 = 2, which is the
            // second column of the second group, so groupName[1] is used.
            for (int i = 1; i <= columnNumber * 6; i++)
            {
                // A remainder of 1 is the first column of a group. It gets left, top and bottom
                // borders so that each group is boxed on its left side.
                if (i % columnNumber == 1)
                {
                    iTextSharp.text.pdf.PdfPCell tempCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(groupName[0], fontNormal));
                    tempCell.Padding = 0.5f;
                    tempCell.HorizontalAlignment = 1;
                    tempCell.FixedHeight = 7.7f;
                    tempCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.LEFT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    table.AddCell(tempCell);
                }
                else if (i % columnNumber == 0)
                {
                    // A remainder of 0 is the last column of a group. With columnNumber 2, this
                    // happens for every even i, which gives groupName[1].
                    iTextSharp.text.pdf.PdfPCell tempCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(groupName[columnNumber - 1], fontNormal));
                    tempCell.Padding = 0.5f;
                    tempCell.HorizontalAlignment = 1;
                    tempCell.FixedHeight = 7.7f;
                    tempCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.RIGHT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    table.AddCell(tempCell);
                }
                else
                {
                    // Middle columns use remainder − 1 as the index. For example, with
                    // columnNumber 3 and i = 2, groupName[1] is used. These cells only get top and
                    // bottom borders.
                    iTextSharp.text.pdf.PdfPCell tempCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(groupName[i % columnNumber - 1], fontNormal));
                    tempCell.Padding = 0.5f;
                    tempCell.HorizontalAlignment = 1;
                    tempCell.FixedHeight = 7.7f;
                    tempCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    table.AddCell(tempCell);
                }
            }
            // Marks the first row as the header so iTextSharp repeats it at the top of each page
            // the table spans.
            table.HeaderRows = 1;
            // super is the number of rows per group. One block is therefore 6 × 100 = 600 records.
            int super = 100;
            int row = super - 1;
            // Inside a block, records fill the groups column by column. The record index is offset
            // + i + 100 × (j − 1). For example, offset 600, row i = 5 and group j = 3 give record
            // 805.
            for (int offset = 0; offset < loggerPar.RecordDT.Rows.Count; offset += 6 * super)
            {
                if (offset + super > loggerPar.RecordDT.Rows.Count)
                {
                    row = 99;
                }
                for (int i = 0; i <= row; i++)
                {
                    for (int j = 1; j <= 6; j++)
                    {
                        // Positions past the last record take the else branch. That branch writes
                        // blank cells, so a partial final block still forms a full 100-row grid.
                        if (offset + i + super * (j - 1) < loggerPar.RecordDT.Rows.Count)
                        {
                            // Font precedence, from highest to lowest: Value1 sentinel
                            // (ErrorValueSoftware or −1001), the Pause flag, the −1002 sentinel,
                            // then alarm checks. The Mark flag below overrides all of these.
                            if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] == Default.ErrorValueSoftware
                                || (float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] == -1001)
                            {
                                normalfont = fontPause;
                            }
                            else if ((bool)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Pause"])
                            {
                                normalfont = fontPause;
                            }
                            else if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] == -1002)
                            {
                                normalfont = fontPause;
                            }
                            else
                            {
                                // The alarm mode is compared with the string returned by T._, so
                                // both sides must come through the same T._ lookup for the "no
                                // alarm" case to match.
                                if (loggerPar.AlarmModeTempDesc == T._("无报警"))
                                {
                                    normalfont = fontNormal;
                                }
                                else
                                {
                                    // Only element 0 of the upper and lower limit arrays is
                                    // compared. A value exactly equal to a limit stays normal.
                                    if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] > loggerPar.UpperLimitTempValue[0])
                                    {
                                        normalfont = fontUp;
                                    }
                                    else if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] < loggerPar.LowerLimitTempValue[0])
                                    {
                                        normalfont = fontDown;
                                    }
                                    else
                                    {
                                        normalfont = fontNormal;
                                    }
                                    // Value2 is tested only when Value1 left the font at normal,
                                    // so a Value1 alarm decides the colour when both sensors are
                                    // out of range.
                                    if (loggerPar.Sensor2AlarmAviable)
                                    {
                                        try
                                        {
                                            if (normalfont == fontNormal)
                                            {
                                                if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value2"] > loggerPar.UpperLimitHumiValue[0])
                                                {
                                                    normalfont = fontUp;
                                                }
                                                else if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value2"] < loggerPar.LowerLimitHumiValue[0])
                                                {
                                                    normalfont = fontDown;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // If reading Value2 as a float fails, for example when
                                            // the field does not hold a float, the record falls
                                            // back to the normal font.
                                            normalfont = fontNormal;
                                        }
                                    }
                                }
                            }
                            // Marked records always use fontMark, whatever their pause or alarm
                            // state.
                            if ((bool)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Mark"])
                            {
                                normalfont = fontMark;
                            }
                            // Color is set on the font object passed in, not on a copy. Every
                            // later cell drawn with that same font object is therefore also red.
                            if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] == -1002)
                            {
                                text = "  " + T._("低电压");
                                normalfont.Color = iTextSharp.text.BaseColor.Red;
                            }
                            // The first record has no predecessor, so its own time is passed as
                            // the previous time. Every other record passes the time of the record
                            // just before it in RecordDT.
                            if (offset + i + super * (j - 1) == 0)
                            {
                                text = cellTimeFormate(loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Time"].ToString(), offset + i + super * (j - 1), loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Time"].ToString());
                            }
                            else
                            {
                                text = cellTimeFormate(loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Time"].ToString(), offset + i + super * (j - 1), loggerPar.RecordDT.Rows[offset + i + super * (j - 1) - 1]["Time"].ToString());
                            }
                            iTextSharp.text.pdf.PdfPCell timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(text, normalfont));
                            timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(text, normalfont));
                            timeCell.Padding = 0.5f;
                            // Alignment 2 right-aligns the time against the value column next to
                            // it.
                            timeCell.HorizontalAlignment = 2;
                            timeCell.FixedHeight = 7.7f;
                            // The time column is the left edge of its group. Row 0 adds the top
                            // border and row 99 adds the bottom border, which completes the frame
                            // around each 100-row group.
                            if (i == 0)
                            {
                                timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.LEFT_BORDER;
                            }
                            else if (i == 99)
                            {
                                timeCell.Border = iTextSharp.text.Rectangle.LEFT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;
                            }
                            else
                            {
                                timeCell.Border = iTextSharp.text.Rectangle.LEFT_BORDER;
                            }
                            table.AddCell(timeCell);
                            text = string.Empty;
                            // For the Value1 text, Pause is checked before the sentinel values.
                            // This is the reverse of the font order above, so a paused record
                            // always reads as paused.
                            if ((bool)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Pause"])
                            {
                                timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + T._("暂停"), normalfont));
                            }
                            else
                            {
                                if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] == -1001)
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + T._("USB"), normalfont));
                                }
                                else if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] == Default.ErrorValueSoftware)
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + T._("NC"), normalfont));
                                }
                                else if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"] == -1002)
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("    " + T._("低电压"), normalfont));
                                }
                                else
                                {
                                    // Real readings are formatted with Default.OneDecimalPoint.
                                    // The two-column layout adds more leading spaces because its
                                    // value column is wider.
                                    if(columnNumber == 2)
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("     " + Convert.ToSingle(loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"]).ToString(Default.OneDecimalPoint), normalfont));
                                    else if(columnNumber == 3)
                                        timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"]).ToString(Default.OneDecimalPoint), normalfont));
                                    else timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value1"]).ToString(Default.OneDecimalPoint), normalfont));
                                }
                            }
                            // With two columns, the Value1 cell is the right edge of the group and
                            // needs the right border. In wider layouts it is an inner column with
                            // only top and bottom borders, on the first and last rows.
                            if (columnNumber == 2)
                            {
                                if (i == 0)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.RIGHT_BORDER;//9;
                                }
                                else if (i == 99)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;//10;
                                }
                                else
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER;//8;
                                }
                            }
                            else
                            {
                                if (i == 0)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER;//1;
                                }
                                else if (i == 99)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;//2;
                                }
                                else
                                {
                                    timeCell.Border = 0;
                                }
                            }

                            timeCell.Padding = 0.5f;
                            timeCell.HorizontalAlignment = 0;
                            timeCell.FixedHeight = 7.7f;
                            table.AddCell(timeCell);
                            // Each record must add exactly columnNumber cells. The branches below
                            // add the third cell for three-column layouts, and the third and
                            // fourth cells for four columns.
                            if (columnNumber == 3 && !illuminationAviable)
                            {
                                // Value2 is shown only when SensorNumberValue is 0 or 3. For any
                                // other value the cell is blank but still added to keep the grid
                                // aligned.
                                if (loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3)
                                {
                                    try
                                    {
                                        if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value2"] == -1001)
                                        {
                                            timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + T._("USB"), normalfont));
                                        }
                                        else if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value2"] == Default.ErrorValueSoftware)
                                        {
                                            timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + T._("NC"), normalfont));
                                        }
                                        else if ((float)loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value2"] == -1002)
                                        {
                                            timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(T._("低电压"), normalfont));
                                        }
                                        else
                                        {
                                            timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(" " + Convert.ToSingle(loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value2"]).ToString(Default.OneDecimalPoint), normalfont));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // A failure while reading Value2 is shown as the NC label
                                        // rather than being passed on.
                                        timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + T._("NC"), normalfont));
                                    }
                                }
                                else
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + string.Empty, normalfont));
                                }
                                timeCell.Padding = 0.5f;
                                if (i == 0)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.RIGHT_BORDER;//9;
                                }
                                else if (i == 99)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;//10;
                                }
                                else
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER;//8;
                                }
                                table.AddCell(timeCell);
                            }

                            else if (columnNumber == 3 && illuminationAviable)
                            {
                                // Equals compares the stored object with the string "1", so a
                                // numeric 1 in the Illumination field would not show the symbol.
                                if (loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Illumination"].Equals("1"))
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(Consts.Default.illuminationSymbol, normalfont));
                                }
                                else
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(string.Empty, normalfont));
                                }
                                timeCell.Padding = 0.5f;
                                if (i == 0)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.RIGHT_BORDER;//9;
                                }
                                else if (i == 99)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;//10;
                                }
                                else
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER;//8;
                                }
                                table.AddCell(timeCell);
                            }
                            else if (columnNumber > 3)
                            {
                                // In the four-column layout Value2 is an inner column. Here both
                                // an unused sensor and a read failure give a blank cell, not NC.
                                try
                                {
                                    if (loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3)
                                    {
                                        timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Value2"]).ToString(Default.OneDecimalPoint), normalfont));
                                    }
                                    else
                                    {
                                        timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + string.Empty, normalfont));
                                    }
                                }
                                catch (Exception)
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph("   " + string.Empty, normalfont));
                                }
                                timeCell.Padding = 0.5f;
                                if (i == 0)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER;//1;
                                }
                                else if (i == 99)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;//2;
                                }
                                else
                                {
                                    timeCell.Border = 0;
                                }
                                table.AddCell(timeCell);
                            }
                            // The fourth column of the four-column layout is the illumination
                            // marker, drawn as the right edge of its group.
                            if(columnNumber == 4)
                            {
                                if (loggerPar.RecordDT.Rows[offset + i + super * (j - 1)]["Illumination"].Equals("1"))
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(Consts.Default.illuminationSymbol, normalfont));
                                }
                                else
                                {
                                    timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(string.Empty, normalfont));
                                }
                                timeCell.Padding = 0.5f;
                                if (i == 0)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.RIGHT_BORDER;//9;
                                }
                                else if (i == 99)
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;//10;
                                }
                                else
                                {
                                    timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER;//8;
                                }
                                table.AddCell(timeCell);
                            }
                        }
                        else
                        {
                            // Writes columnNumber blank cells for a missing record, with borders
                            // that continue the group frame. For example, with 650 records the
                            // second block puts records 600 to 649 in rows 0 to 49 of group 1. The
                            // rest of that group and all of groups 2 to 6 are blank.
                            for (int k = 0; k < columnNumber; k++)
                            {
                                iTextSharp.text.pdf.PdfPCell timeCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Paragraph(string.Empty, fontNormal));
                                timeCell.FixedHeight = 7.7f;
                                timeCell.Padding = 0.5f;

                                if (i == 0)
                                {
                                    if (k == 0)
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.LEFT_BORDER;//5;
                                    }
                                    else if (k == columnNumber - 1)
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER + iTextSharp.text.Rectangle.RIGHT_BORDER;//9;
                                    }
                                    else
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.TOP_BORDER;//1;
                                    }
                                }
                                else if (i == 99)
                                {
                                    if (k == 0)
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.LEFT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;//6;
                                    }
                                    else if (k == columnNumber - 1)
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER + iTextSharp.text.Rectangle.BOTTOM_BORDER;//10;
                                    }
                                    else
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;//2;
                                    }
                                }
                                else
                                {
                                    if (k == 0)
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.LEFT_BORDER;//4;
                                    }
                                    else if (k == columnNumber - 1)
                                    {
                                        timeCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER;//8;
                                    }
                                    else
                                    {
                                        timeCell.Border = 0;
                                    }
                                }
                                table.AddCell(timeCell);
                            }
                        }
                    }
                }
            }
            // The table always has one header row plus 100 rows for every started block of 600
            // records, even when the last block is nearly empty.
            return table;
        }
    }
}
