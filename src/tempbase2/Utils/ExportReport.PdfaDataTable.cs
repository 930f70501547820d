/*
 * Builds the data grid of a PDF report from a logger's recorded rows, placing six groups of
 * columns side by side so that each printed row shows six records 100 apart. A single method picks
 * the column layout from the logger's parameters and writes one header row. It then walks the
 * records in blocks of 600 and emits 100 table rows per block. Each record's colour comes from its
 * sentinel values, its pause and mark flags, and the temperature and second-sensor alarm limits.
 * It runs on a background worker, reporting progress and returning null when cancellation is
 * requested. When the PDF/A flag is set, the fonts are built on an embedded Arial file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using NLog;
using tempbase2.Consts;
using tempbase2.Models;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Returns the finished table, or null if the background worker is cancelled partway, so
        /// callers must check for null before adding it to a document. Only baseTimeFont and the
        /// caller's fontNormal reach the output. The other font parameters, and fontNormal itself
        /// after the header label, are replaced by 4.5-point Arial fonts. loggerPar supplies the
        /// records in RecordDT together with the alarm settings.
        /// </summary>
        private PdfPTable DataTablePDFA(BaseFont baseTimeFont, Font fontNormal, Font fontPause, Font fontUp, Font fontDown, Font fontMark, Font fontBatter, Parameters loggerPar)
        {
            // Keeps the caller's normal font before fontNormal is reassigned below; it is used
            // only for the time label in the header row.
            Font fontTimeNormal = fontNormal;
            // 4.5 points is the size of every data and value font built here; the value-column
            // header labels also get it, because they use fontNormal after it is reassigned.
            float fontSizeTemp = 4.5f;
            Font fontTime = new Font(baseTimeFont, fontSizeTemp);

            // Default colour set, taken by name from FontFactory: black marks normal readings,
            // gray paused or invalid ones, green marked ones, blue readings below a limit and red
            // readings above one.
            Font fontPDFANormal = FontFactory.GetFont("Arial", fontSizeTemp, Font.NORMAL, BaseColor.Black);
            Font fontPDFAPause = FontFactory.GetFont("Arial", fontSizeTemp, Font.NORMAL, BaseColor.Gray);
            Font fontPDFAMark = FontFactory.GetFont("Arial", fontSizeTemp, Font.NORMAL, BaseColor.Green);
            Font fontPDFADown = FontFactory.GetFont("Arial", fontSizeTemp, Font.NORMAL, BaseColor.Blue);
            Font fontPDFAUp = FontFactory.GetFont("Arial", fontSizeTemp, Font.NORMAL, BaseColor.Red);

            // PDF/A output needs embedded fonts, so with PDFAFlag set the same five colours are
            // rebuilt on Arial loaded from the Windows Fonts folder, with Identity-H encoding and
            // embedding switched on.
            if (PDFAFlag)
            {
                string fontFolder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                FontFactory.Register(Path.Combine(fontFolder, "Arial.ttf"));
                BaseFont pdfaBaseFont = BaseFont.CreateFont(Path.Combine(fontFolder, "Arial.ttf"), BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
                fontPDFANormal = new Font(pdfaBaseFont, fontSizeTemp, Font.NORMAL, BaseColor.Black);
                fontPDFAPause = new Font(pdfaBaseFont, fontSizeTemp, Font.NORMAL, BaseColor.Gray);
                fontPDFAMark = new Font(pdfaBaseFont, fontSizeTemp, Font.NORMAL, BaseColor.Green);
                fontPDFADown = new Font(pdfaBaseFont, fontSizeTemp, Font.NORMAL, BaseColor.Blue);
                fontPDFAUp = new Font(pdfaBaseFont, fontSizeTemp, Font.NORMAL, BaseColor.Red);
            }
            // From here on the parameter names point at the Arial fonts, so every later use of
            // fontNormal, fontPause and the others draws in the size and colours set above.
            fontNormal = fontPDFANormal;
            fontPause = fontPDFAPause;
            fontUp = fontPDFAUp;
            fontDown = fontPDFADown;
            fontMark = fontPDFAMark;
            fontBatter = fontPDFAUp;

            Font fontPDFATime;
            string time;
            PdfPTable dt;
            // Default layout of three columns per group, 6 × 3 = 18 table columns; the branches
            // below replace the table, widths and header labels when the logger calls for two,
            // three or four columns.
            int columNum = 3;
            // Header labels in column order within one group: time first, then the sensor unit
            // strings from Public.
            List<string> strList = new List<string>() { T._("时间"), Public.Sensor1Unit, Public.Sensor2Unit };
            dt = new PdfPTable(columNum * 6);
            dt.SetWidths(new int[] { 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5 });

            int batter = 0;
            bool illu = false;
            // IlluminationAviable is read only when Public.ContainProperty reports that the
            // parameters object has it, so illu stays false otherwise.
            if (Public.ContainProperty(loggerPar, "IlluminationAviable"))
            {
                if (loggerPar.IlluminationAviable)
                {
                    illu = true;
                }
            }
            // dataTableColumnNumber decides how many columns each of the six groups has; illu only
            // separates the two three-column variants, where the third column shows the
            // illumination symbol instead of the second sensor.
            columNum = dataTableColumnNumber(loggerPar);
            if (columNum == 4)
            {
                dt = new PdfPTable(columNum * 6);
                // Widths are relative: each group is 11 + 3.5 + 3 + 1.5 = 19 units, so of the 114
                // units across the table the time column gets 11, the first value 3.5, the second
                // value 3 and the illumination column 1.5.
                dt.SetWidths(new float[] { 11, 3.5f, 3, 1.5f, 11, 3.5f, 3, 1.5f, 11, 3.5f, 3, 1.5f, 11, 3.5f, 3, 1.5f, 11, 3.5f, 3, 1.5f, 11, 3.5f, 3, 1.5f });

                // The fourth header label is empty because that column only holds the illumination
                // symbol.
                strList = new List<string>(columNum)
                {
                    T._("时间"), Public.Sensor1Unit, Public.Sensor2Unit, string.Empty
                };
            }
            else if (columNum == 3 && !illu)
            {
                // Each group is 10 + 4 + 4 = 18 units, 108 across the table, so the time text gets
                // more than half of each group.
                dt = new PdfPTable(columNum * 6);
                dt.SetWidths(new int[] { 10, 4, 4, 10, 4, 4, 10, 4, 4, 10, 4, 4, 10, 4, 4, 10, 4, 4 });

                strList = new List<string>(columNum)
                {
                    T._("时间"), Public.Sensor1Unit, Public.Sensor2Unit
                };
            }
            else if (columNum == 3 && illu)
            {
                dt = new PdfPTable(columNum * 6);
                dt.SetWidths(new int[] { 10, 4, 4, 10, 4, 4, 10, 4, 4, 10, 4, 4, 10, 4, 4, 10, 4, 4 });

                // In this variant the third header label is empty, matching the illumination
                // symbol that fills that column instead of a second sensor reading.
                strList = new List<string>(columNum)
                {
                    T._("时间"), Public.Sensor1Unit, string.Empty
                };
            }
            else if (columNum == 2)
            {
                dt = new PdfPTable(columNum * 6);
                // Two columns per group, 8 + 4 = 12 units each, holding time and the first sensor
                // only.
                dt.SetWidths(new int[] { 8, 4, 8, 4, 8, 4, 8, 4, 8, 4, 8, 4 });
                strList = new List<string>(columNum)
                {
                    T._("时间"), Public.Sensor1Unit
                };
            }

            // Every cell added below also sets its own fixed height and padding.
            dt.DefaultCell.FixedHeight = 7f;
            dt.DefaultCell.Padding = 0;
            float borderWidth = 1;
            float cellPadding = 0;
            // Header row: one cell per table column, 6 × columNum in all, with i % columNum
            // telling where in its group the cell sits so left and right borders box each group.
            // For three columns, i = 1, 4, 7… get the time label with a left border, i = 3, 6, 9…
            // the last label with a right border, and the rest the middle label.
            for (int i = 1; i <= columNum * 6; i++)
            {
                // With two columns per group, i % 2 is only ever 1 or 0, so the middle branch
                // never runs and each group gets time on the left and the first sensor unit on the
                // right.
                if (i % columNum == 1)
                {
                    PdfPCell pdfpCell = new PdfPCell(new Paragraph(strList[0], fontTimeNormal));
                    pdfpCell.Padding = cellPadding;
                    pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    pdfpCell.FixedHeight = 7.7f;
                    pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.BOTTOM_BORDER + PdfPCell.LEFT_BORDER;
                    pdfpCell.BorderWidth = borderWidth;
                    dt.AddCell(pdfpCell);
                }
                else if (i % columNum == 0)
                {
                    PdfPCell pdfpCell = new PdfPCell(new Paragraph(strList[columNum - 1], fontNormal));
                    pdfpCell.Padding = cellPadding;
                    pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    pdfpCell.FixedHeight = 7.7f;
                    pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.BOTTOM_BORDER + PdfPCell.RIGHT_BORDER;
                    pdfpCell.BorderWidth = borderWidth;
                    dt.AddCell(pdfpCell);
                }
                else
                {
                    // For a middle column, i % columNum - 1 is its index into strList; with four
                    // columns, i = 2 gives strList[1] and i = 3 gives strList[2].
                    PdfPCell pdfpCell = new PdfPCell(new Paragraph(strList[i % columNum - 1], fontNormal));
                    pdfpCell.Padding = cellPadding;
                    pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    pdfpCell.FixedHeight = 7.7f;
                    pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.BOTTOM_BORDER;
                    pdfpCell.BorderWidth = borderWidth;
                    dt.AddCell(pdfpCell);
                }
            }
            // Marks the first row as a header, which iTextSharp repeats at the top of each page
            // when the table breaks across pages.
            dt.HeaderRows = 1;

            // Each block fills 100 table rows, and each of the six groups takes 100 consecutive
            // records, so one block covers 600 records.
            int rowNum = 100;

            // border is the last row index j reaches; it is 99 both here and in the short-block
            // case below, so every block emits 100 rows and slots past the last record become
            // empty cells.
            int border = rowNum - 1;
            float cellFixedHeight = 7;
            float padding = 0;

            // i is the index of the first record in the current block, stepping 0, 600, 1200 and
            // so on. With 1,250 records the loop runs for i = 0, 600 and 1200, and the last block
            // holds 50 real records in group one and empty slots everywhere else.
            for (int i = 0; i < loggerPar.RecordDT.Rows.Count; i += 6 * rowNum)
            {
                // A cancel request discards the partly built table and returns null rather than a
                // truncated report.
                if (bWorker.CancellationPending)
                {
                    return null;
                }
                // The record offset goes in the ProgressPercentage slot and the total row count in
                // UserState, so the receiving handler gets the pair rather than a ready
                // percentage.
                bWorker.ReportProgress(i, loggerPar.RecordDT.Rows.Count);
                if ((i + rowNum > loggerPar.RecordDT.Rows.Count))
                {
                    border = 99;
                }
                // Each table row j shows, across the six groups, records i + j, i + j + 100, … up
                // to i + j + 500, because the row loop is outside the group loop and cells fill
                // the table left to right.
                for (int j = 0; j <= border; j++)
                {
                    for (int index = 1; index <= 6; index++)
                    {
                        // A record exists for this slot only if its index is below the row count;
                        // otherwise the else branch adds empty cells so the row still gets
                        // columNum cells in this group.
                        if ((i + j + rowNum * (index - 1)) < loggerPar.RecordDT.Rows.Count)
                        {
                            // The colour chosen here, held in fontPDFATime, drives the time and
                            // value cells of this record. Records whose Value1 equals
                            // ErrorValueSoftware or -1001, paused records and records whose Value1
                            // is -1002 are all drawn gray, and no alarm check is made for them.
                            if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] == Default.ErrorValueSoftware | (float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] == -1001f)
                            {
                                fontPDFATime = fontPDFAPause;
                            }
                            else if ((bool)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Pause"])
                            {
                                fontPDFATime = fontPDFAPause;
                            }
                            else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] == -1002f)
                            {
                                fontPDFATime = fontPDFAPause;
                            }
                            else
                            {
                                // When the alarm mode matches the translated no-alarm description,
                                // every valid record is black unless marked; both sensors' limits
                                // are ignored.
                                if (loggerPar.AlarmModeTempDesc == T._("无报警"))
                                {
                                    fontPDFATime = fontNormal;
                                }
                                else
                                {
                                    // Comparisons are strict, so a reading equal to a limit stays
                                    // black: with an upper limit of 8.0, a Value1 of 8.0 is black
                                    // and 8.1 red. A dynamic bound is compared only when its Has
                                    // check is true.
                                    if (loggerPar.IsSupportDynamicAlarm())
                                    {
                                        if (loggerPar.HasDynamicAlarmTempUpper() && (float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] > loggerPar.GetDynamicAlarmTempUpper())
                                        {
                                            fontPDFATime = fontPDFAUp;
                                        }
                                        else if (loggerPar.HasDynamicAlarmTempLower() && (float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] < loggerPar.GetDynamicAlarmTempLower())
                                        {
                                            fontPDFATime = fontPDFADown;
                                        }
                                        else
                                        {
                                            fontPDFATime = fontNormal;
                                        }
                                    }
                                    else
                                    {
                                        // Without dynamic alarm support, only the first entry of
                                        // each fixed temperature limit array is used.
                                        if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] > loggerPar.UpperLimitTempValue[0])
                                        {
                                            fontPDFATime = fontPDFAUp;
                                        }
                                        else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] < loggerPar.LowerLimitTempValue[0])
                                        {
                                            fontPDFATime = fontPDFADown;
                                        }
                                        else
                                        {
                                            fontPDFATime = fontNormal;
                                        }
                                    }

                                    // The second sensor is checked only when the first left the
                                    // record black, so a temperature alarm colour always takes
                                    // precedence over a Value2 alarm.
                                    if (loggerPar.Sensor2AlarmAviable)
                                    {
                                        try
                                        {
                                            if (fontPDFATime == fontNormal)
                                            {
                                                if (loggerPar.IsSupportDynamicAlarm())
                                                {
                                                    if (loggerPar.HasDynamicAlarmHumiUpper() && (float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] > loggerPar.GetDynamicAlarmHumiUpper())
                                                    {
                                                        fontPDFATime = fontPDFAUp;
                                                    }
                                                    else if (loggerPar.HasDynamicAlarmHumiLower() && (float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] < loggerPar.GetDynamicAlarmHumiLower())
                                                    {
                                                        fontPDFATime = fontPDFADown;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] > loggerPar.UpperLimitHumiValue[0])
                                                    {
                                                        fontPDFATime = fontPDFAUp;
                                                    }
                                                    else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] < loggerPar.LowerLimitHumiValue[0])
                                                    {
                                                        fontPDFATime = fontPDFADown;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Any exception while reading or comparing Value2,
                                            // such as the unboxing cast failing when the field
                                            // does not hold a float, leaves the record black
                                            // instead of stopping the export.
                                            fontPDFATime = fontNormal;
                                        }
                                    }
                                }
                            }

                            // A marked record turns green whenever StopTimeAvailable is set,
                            // overriding the pause, invalid and alarm colours chosen above.
                            if ((bool)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Mark"] && loggerPar.StopTimeAvailable)
                            {
                                fontPDFATime = fontPDFAMark;
                            }

                            if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] == -1002f)
                            {
                                time = T._("低电压");
                                // The chosen font (gray, or green when marked) is copied before
                                // its colour becomes red, so the shared font used by other cells
                                // keeps its colour; only this record's time and value cells are
                                // red.
                                fontPDFATime = new Font(fontPDFATime);
                                fontPDFATime.Color = BaseColor.Red;
                            }

                            // cellTimeFormateForFENDELIO receives the record's time, its index and
                            // the previous record's time; record 0 has no predecessor, so its own
                            // time is passed as the previous one.
                            if (i + j + rowNum * (index - 1) == 0)
                            {
                                time = cellTimeFormateForFENDELIO(loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Time"].ToString(), i + j + rowNum * (index - 1), loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Time"].ToString());
                            }
                            else
                            {
                                time = cellTimeFormateForFENDELIO(loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Time"].ToString(),
                               i + j + rowNum * (index - 1), loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1) - 1]["Time"].ToString());
                            }

                            // fontTime is copied for each time cell before its colour is set, so
                            // earlier cells keep their own colour.
                            fontTime = new Font(fontTime);
                            fontTime.Color = fontPDFATime.Color;
                            // The time cell always has a left border, closing the group on that
                            // side; row 0 of a block adds a top border and row 99 a bottom border,
                            // so each block draws as one box per group.
                            PdfPCell pdfpCell = new PdfPCell(new Paragraph(time, fontTime));
                            pdfpCell.Padding = padding;
                            pdfpCell.FixedHeight = cellFixedHeight;
                            if (j == 0)
                            {
                                pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.LEFT_BORDER;
                            }
                            else if (j == 99)
                            {
                                pdfpCell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.LEFT_BORDER;
                            }
                            else
                            {
                                pdfpCell.Border = PdfPCell.LEFT_BORDER;
                            }
                            pdfpCell.BorderWidth = borderWidth;
                            pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                            dt.AddCell(pdfpCell);
                            time = string.Empty;

                            // Value cell text: the pause label comes first, then the labels for
                            // -1001, ErrorValueSoftware and -1002, and any other Value1 is
                            // formatted with Default.OneDecimalPoint. A paused record with a
                            // sentinel Value1 therefore still shows the pause label.
                            if ((bool)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Pause"])
                            {
                                pdfpCell = new PdfPCell(new Paragraph(T._("暂停"), fontPDFATime));
                            }
                            else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] == -1001f)
                            {
                                pdfpCell = new PdfPCell(new Paragraph(T._("USB"), fontPDFATime));
                            }
                            else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] == Default.ErrorValueSoftware)
                            {
                                pdfpCell = new PdfPCell(new Paragraph(T._("NC"), fontPDFATime));
                            }
                            else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"] == -1002f)
                            {
                                pdfpCell = new PdfPCell(new Paragraph(T._("低电压"), fontPDFATime));
                            }
                            else
                            {
                                if (columNum == 2)
                                    pdfpCell = new PdfPCell(new Paragraph(Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"]).ToString(Default.OneDecimalPoint), fontPDFATime));
                                else if (columNum == 3)
                                    pdfpCell = new PdfPCell(new Paragraph(Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"]).ToString(Default.OneDecimalPoint), fontPDFATime));
                                else
                                    pdfpCell = new PdfPCell(new Paragraph(Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value1"]).ToString(Default.OneDecimalPoint), fontPDFATime));
                            }

                            // With two columns the value cell ends the group and carries the right
                            // border; with three or four it sits in the middle and gets only the
                            // block's top or bottom edge.
                            if (columNum == 2)
                            {
                                if (j == 0)
                                {
                                    pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else if (j == 99)
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER + PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER;
                                }
                            }
                            else
                            {
                                if (j == 0)
                                {
                                    pdfpCell.Border = PdfPCell.TOP_BORDER;
                                }
                                else if (j == 99)
                                {
                                    pdfpCell.Border = PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    pdfpCell.Border = PdfPCell.NO_BORDER;
                                }
                            }
                            pdfpCell.BorderWidth = borderWidth;
                            pdfpCell.Padding = padding;
                            pdfpCell.FixedHeight = cellFixedHeight;
                            pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                            dt.AddCell(pdfpCell);

                            // Third column of the three-column layout without illumination: the
                            // second sensor reading, shown only when SensorNumberValue is 0 or 3.
                            // It uses the same sentinel labels as Value1 and shows NC when reading
                            // it throws. Any other sensor number gives an empty cell so the row
                            // keeps its width.
                            if (columNum == 3 && !illu)
                            {
                                if (loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3)
                                {
                                    try
                                    {
                                        if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] == -1001f)
                                        {
                                            pdfpCell = new PdfPCell(new Paragraph(T._("USB"), fontPDFATime));
                                        }
                                        else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] == Default.ErrorValueSoftware)
                                        {
                                            pdfpCell = new PdfPCell(new Paragraph(T._("NC"), fontPDFATime));
                                        }
                                        else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] == -1002f)
                                        {
                                            pdfpCell = new PdfPCell(new Paragraph(T._("低电压"), fontPDFATime));
                                        }
                                        else
                                        {
                                            pdfpCell = new PdfPCell(new Paragraph(Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"]).ToString(Default.OneDecimalPoint), fontPDFATime));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        pdfpCell = new PdfPCell(new Paragraph(T._("NC"), fontPDFATime));
                                    }
                                }
                                else
                                {
                                    pdfpCell = new PdfPCell(new Paragraph(string.Empty, fontPDFATime));
                                }

                                // This cell closes the group, so it carries the right border plus
                                // the block's top or bottom edge.
                                if (j == 0)
                                {
                                    pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else if (j == 99)
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER + PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER;
                                }
                                pdfpCell.BorderWidth = borderWidth;
                                pdfpCell.Padding = padding;
                                pdfpCell.FixedHeight = cellFixedHeight;
                                pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                                dt.AddCell(pdfpCell);
                            }
                            else if (columNum == 3 && illu)
                            {
                                // The symbol appears only when the Illumination field compares
                                // equal to the string "1" under object.Equals; any other value,
                                // including a boxed number 1, leaves the cell blank.
                                if (loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Illumination"].Equals("1"))
                                {
                                    pdfpCell = new PdfPCell(new Paragraph(Default.illuminationSymbol, fontPDFATime));
                                }
                                else
                                {
                                    pdfpCell = new PdfPCell(new Paragraph(string.Empty, fontPDFATime));
                                }

                                if (j == 0)
                                {
                                    pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else if (j == 99)
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER + PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER;
                                }
                                pdfpCell.BorderWidth = borderWidth;
                                pdfpCell.Padding = padding;
                                pdfpCell.FixedHeight = cellFixedHeight;
                                pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                                dt.AddCell(pdfpCell);
                            }
                            else if (columNum > 3)
                            {
                                // With four columns the second sensor reading sits in a middle
                                // column with no side border. Unlike the three-column case it is
                                // not gated by SensorNumberValue, and NC stands in when reading it
                                // throws.
                                try
                                {
                                    if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] == -1001f)
                                    {
                                        pdfpCell = new PdfPCell(new Paragraph(T._("USB"), fontPDFATime));
                                    }
                                    else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] == Default.ErrorValueSoftware)
                                    {
                                        pdfpCell = new PdfPCell(new Paragraph(T._("NC"), fontPDFATime));
                                    }
                                    else if ((float)loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"] == -1002f)
                                    {
                                        pdfpCell = new PdfPCell(new Paragraph(T._("低电压"), fontPDFATime));
                                    }
                                    else
                                    {
                                        pdfpCell = new PdfPCell(new Paragraph(Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Value2"]).ToString(Default.OneDecimalPoint), fontPDFATime));
                                    }
                                }
                                catch (Exception)
                                {
                                    pdfpCell = new PdfPCell(new Paragraph(T._("NC"), fontPDFATime));
                                }

                                if (j == 0)
                                {
                                    pdfpCell.Border = PdfPCell.TOP_BORDER;
                                }
                                else if (j == 99)
                                {
                                    pdfpCell.Border = PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    pdfpCell.Border = PdfPCell.NO_BORDER;
                                }
                                pdfpCell.BorderWidth = borderWidth;
                                pdfpCell.Padding = padding;
                                pdfpCell.FixedHeight = cellFixedHeight;
                                pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                                dt.AddCell(pdfpCell);
                            }

                            // The fourth column, added after the second sensor cell, holds the
                            // illumination symbol under the same "1" test and closes the group
                            // with the right border.
                            if (columNum == 4)
                            {
                                if (loggerPar.RecordDT.Rows[i + j + rowNum * (index - 1)]["Illumination"].Equals("1"))
                                {
                                    pdfpCell = new PdfPCell(new Paragraph(Default.illuminationSymbol, fontPDFATime));
                                }
                                else
                                {
                                    pdfpCell = new PdfPCell(new Paragraph(string.Empty, fontPDFATime));
                                }

                                if (j == 0)
                                {
                                    pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                }
                                else if (j == 99)
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER + PdfPCell.BOTTOM_BORDER;
                                }
                                else
                                {
                                    pdfpCell.Border = PdfPCell.RIGHT_BORDER;
                                }
                                pdfpCell.BorderWidth = borderWidth;
                                pdfpCell.Padding = padding;
                                pdfpCell.FixedHeight = cellFixedHeight;
                                pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                                dt.AddCell(pdfpCell);
                            }
                        }
                        else
                        {
                            // A missing record still needs columNum cells in its group. These are
                            // blank, with left and right borders on the first and last cell and
                            // the block's top or bottom edge on rows 0 and 99, so the boxes stay
                            // closed past the last record.
                            for (int p = 0; p < columNum; p++)
                            {
                                PdfPCell pdfpCell = new PdfPCell(new Paragraph(string.Empty, fontNormal));
                                if (j == 0)
                                {
                                    if (p == 0)
                                    {
                                        pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.LEFT_BORDER;
                                    }
                                    else if (p == columNum - 1)
                                    {
                                        pdfpCell.Border = PdfPCell.TOP_BORDER + PdfPCell.RIGHT_BORDER;
                                    }
                                    else
                                    {
                                        pdfpCell.Border = PdfPCell.TOP_BORDER;
                                    }
                                }
                                else if (j == 99)
                                {
                                    if (p == 0)
                                    {
                                        pdfpCell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.LEFT_BORDER;
                                    }
                                    else if (p == columNum - 1)
                                    {
                                        pdfpCell.Border = PdfPCell.BOTTOM_BORDER + PdfPCell.RIGHT_BORDER;
                                    }
                                    else
                                    {
                                        pdfpCell.Border = PdfPCell.BOTTOM_BORDER;
                                    }
                                }
                                else
                                {
                                    if (p == 0)
                                    {
                                        pdfpCell.Border = PdfPCell.LEFT_BORDER;
                                    }
                                    else if (p == columNum - 1)
                                    {
                                        pdfpCell.Border = PdfPCell.RIGHT_BORDER;
                                    }
                                    else
                                    {
                                        pdfpCell.Border = 0;
                                    }
                                }
                                pdfpCell.BorderWidth = borderWidth;
                                pdfpCell.FixedHeight = cellFixedHeight;
                                pdfpCell.Padding = padding;
                                pdfpCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                pdfpCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                                dt.AddCell(pdfpCell);
                            }
                        }
                    }
                }
            }//for each row

            // The table holds 1 header row plus 100 rows per block; with 1,250 records that is 1 +
            // 3 × 100 = 301 rows of 6 × columNum cells.
            return dt;
        }
    }
}
