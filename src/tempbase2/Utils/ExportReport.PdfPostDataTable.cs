/*
 * Builds the PDF data grid for a logger report from loggerPar.RecordDT. Records are laid out in
 * blocks of 600, each block being six side-by-side column groups of 100 rows, so the records run
 * down one group and continue at the top of the next. The number of cells per group (2, 3 or 4),
 * and whether the third cell holds a second reading or an illumination mark, come from
 * dataTableColumnNumber and the IlluminationAviable property. That same choice steers which cells
 * each record emits. Each record's font colour is decided once from sentinel values, pause, alarm
 * limits, mark and low-voltage flags, and all of that record's cells share it. Slots past the last
 * record are filled with blank bordered cells so every table row stays complete.
 */
using System;
using System.Collections.Generic;

using iTextSharp.text;
using iTextSharp.text.pdf;

using NPOI.HPSF;
using NPOI.HSSF.Model;
using NPOI.HSSF.UserModel;

using tempbase2.Consts;
using tempbase2.Models;
using System.Drawing.Printing;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// The font arguments are reassigned at the top, so the result depends only on loggerPar
        /// and the helpers it calls. It returns a table that the caller still has to place in a
        /// document.
        /// </summary>
        private PdfPTable DataTablePDF4Post(Font fontNormal, Font fontPause, Font fontUp, Font fontDown, Font fontMark, Font fontBatter, Parameters loggerPar)
        {
            // Every cell uses 5pt Arial, and colour alone encodes state: black for normal, gray
            // for paused or invalid, red above a limit, blue below a limit, green for marked.
            fontNormal = iTextSharp.text.FontFactory.GetFont("Arial", 5f, 0, BaseColor.Black);
            fontPause = iTextSharp.text.FontFactory.GetFont("Arial", 5f, 0, BaseColor.Gray);
            fontUp = iTextSharp.text.FontFactory.GetFont("Arial", 5f, 0, BaseColor.Red);
            fontDown = iTextSharp.text.FontFactory.GetFont("Arial", 5f, 0, BaseColor.Blue);
            fontMark = iTextSharp.text.FontFactory.GetFont("Arial", 5f, 0, BaseColor.Green);
            // Low-voltage records reuse the red font of the upper-limit alarm.
            fontBatter = fontUp;

            string str = string.Empty;
            // Three cells per group and the 18-entry widths below are only the starting layout.
            // They are replaced when dataTableColumnNumber returns 2, 3 or 4.
            int colCount = 3;
            List<string> header = new List<string>()
            {
                T._("时间"),
                Consts.Public.Sensor1Unit,
                Consts.Public.Sensor2Unit
            };

            // The table has one column for each cell of the six side-by-side groups, so colCount*6
            // columns. SetWidths must supply exactly that many relative widths.
            PdfPTable datatable = new PdfPTable(colCount * 6);
            datatable.SetWidths(new int[] { 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5, 4, 5, 5 });

            // The flag is true only when loggerPar has an IlluminationAviable property and it is
            // set. It decides whether a three-cell layout shows Value2 or an illumination mark.
            bool bIlluminationAviable = false;
            if (Public.ContainProperty(loggerPar, "IlluminationAviable"))
            {
                if (loggerPar.IlluminationAviable)
                {
                    bIlluminationAviable = true;
                }
            }
            // This result drives both the table shape chosen here and the number of cells each
            // record emits below, so the two stay in step.
            colCount = dataTableColumnNumber(loggerPar);
            if (colCount == 4)
            {
                // PDF格式，时间，温，湿，警
                datatable = new PdfPTable(colCount * 6);
                // Relative widths repeat a 6,4,4,2 pattern per group, 16 units in all. For
                // example, the time column gets 6/96 of the total table width.
                datatable.SetWidths(new int[] { 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2, 6, 4, 4, 2 });
                // The header is rebuilt to match the chosen layout, with one caption per cell and
                // an empty caption for the narrow fourth cell.
                header = new List<string>(colCount);
                header.Add(T._("时间"));
                header.Add(Consts.Public.Sensor1Unit);
                header.Add(Consts.Public.Sensor2Unit);
                header.Add(string.Empty);
            }
            else if (colCount == 3 && !bIlluminationAviable)
            {
                // PDF格式，时间，温，湿
                datatable = new PdfPTable(colCount * 6);
                datatable.SetWidths(new int[] { 5, 4, 4, 5, 4, 4, 5, 4, 4, 5, 4, 4, 5, 4, 4, 5, 4, 4 });
                header = new List<string>(colCount);
                header.Add(T._("时间"));
                header.Add(Consts.Public.Sensor1Unit);
                header.Add(Consts.Public.Sensor2Unit);
            }
            else if (colCount == 3 && bIlluminationAviable)
            {
                // These are the same widths as the three-cell humidity layout, but the third cell
                // holds the illumination mark instead of Value2.
                datatable = new PdfPTable(colCount * 6);
                datatable.SetWidths(new int[] { 5, 4, 4, 5, 4, 4, 5, 4, 4, 5, 4, 4, 5, 4, 4, 5, 4, 4 });
                header = new List<string>(colCount);
                header.Add(T._("时间"));
                header.Add(Consts.Public.Sensor1Unit);
                header.Add(string.Empty);
            }
            else if (colCount == 2)
            {
                // PDF格式，时间，温
                datatable = new PdfPTable(colCount * 6);
                // The two cells per group get 6:10 weights, giving the single reading more room
                // than the time.
                datatable.SetWidths(new int[] { 6, 10, 6, 10, 6, 10, 6, 10, 6, 10, 6, 10 });
                header = new List<string>(colCount);
                header.Add(T._("时间"));
                header.Add(Consts.Public.Sensor1Unit);
            }

            // These defaults apply only to cells added without their own PdfPCell. Every cell
            // below is built explicitly and sets its own padding.
            datatable.DefaultCell.FixedHeight = 7;
            datatable.DefaultCell.Padding = 0;
            PdfPCell cellNull;
            Font cellFont;

            // 表格内容 每列100行
            int row = 100;
            // Records are indexed as j + 100*(k-1) + i, where j is the block start, k the group
            // from 1 to 6 and i the row. Within a block, records run down group 1 and then
            // continue at the top of group 2. For example, j=600, k=3, i=5 gives record 805.
            int rowMax = row - 1;
            // With the time and filler cells fixed at 7.1 points, a group of 100 rows is about 710
            // points tall.
            float rowHeight = 7.1f;// 单行高度
            float cellPading = 0.5f;
            // j advances by 600, one full block of six groups of 100 rows. An empty RecordDT gives
            // no iterations and an empty table.
            for (int j = 0; j < loggerPar.RecordDT.Rows.Count; j = j + row * 6)
            {
                // 最大行数 需要判定数据行数不够的情况
                if (j + row > loggerPar.RecordDT.Rows.Count)
                {
                    // rowMax stays 99 in both cases, so every block emits all 100 rows. Short
                    // blocks are padded by the filler branch below rather than cut off.
                    rowMax = 99;
                }

                for (int i = 0; i <= rowMax; i++)
                {
                    // 1、分列显示 6列
                    for (int k = 1; k <= 6; k++)
                    {
                        // Only slots that map to an existing record get data cells; the rest fall
                        // to the filler branch.
                        if ((row * (k - 1) + i + j) < loggerPar.RecordDT.Rows.Count)
                        {
                            float value1 = Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]);
                            // The software error value and -1001 are treated as non-readings and
                            // shown gray. These tests run before the alarm checks, so sentinel
                            // values never trip a limit colour.
                            if (value1 == Default.ErrorValueSoftware || value1 == -1001f)
                            {
                                cellFont = fontPause;
                            }
                            else if (Convert.ToBoolean(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Pause"]))
                            {
                                cellFont = fontPause;
                            }
                            else if (value1 == -1002f)
                            {
                                cellFont = fontPause;
                            }
                            else
                            {
                                // When temperature alarming equals the translated "no alarm" text,
                                // no limit colouring is applied, and that includes the humidity
                                // checks below.
                                if (loggerPar.AlarmModeTempDesc == T._("无报警"))
                                {
                                    cellFont = fontNormal;
                                }
                                else
                                {
                                    // Dynamic alarms check each bound for presence, so a missing
                                    // upper or lower bound is simply skipped. The static path
                                    // always compares with element 0 of both limit arrays.
                                    if (loggerPar.IsSupportDynamicAlarm())
                                    {
                                        if (loggerPar.HasDynamicAlarmTempUpper()
                                            && Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]) > loggerPar.GetDynamicAlarmTempUpper())
                                        {//温度上限
                                            cellFont = fontUp;
                                        }
                                        else if (loggerPar.HasDynamicAlarmTempLower()
                                            && Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]) < loggerPar.GetDynamicAlarmTempLower())
                                        {//温度下限
                                            cellFont = fontDown;
                                        }
                                        else
                                        {
                                            cellFont = fontNormal;
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]) > loggerPar.UpperLimitTempValue[0])
                                        {//温度上限
                                            cellFont = fontUp;
                                        }
                                        else if (Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]) < loggerPar.LowerLimitTempValue[0])
                                        {//温度下限
                                            cellFont = fontDown;
                                        }
                                        else
                                        {
                                            cellFont = fontNormal;
                                        }
                                    }

                                    //有湿度
                                    if (loggerPar.Sensor2AlarmAviable)
                                    {
                                        // Humidity is consulted only when temperature left the
                                        // font normal, so a temperature alarm colour takes
                                        // priority. Any failure reading or converting Value2
                                        // resets the font to normal.
                                        try
                                        {
                                            if (cellFont == fontNormal)
                                            {
                                                if (loggerPar.IsSupportDynamicAlarm())
                                                {
                                                    if (loggerPar.HasDynamicAlarmHumiUpper()
                                                        && Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]) > loggerPar.GetDynamicAlarmHumiUpper())
                                                    {//湿度上限
                                                        cellFont = fontUp;
                                                    }
                                                    else if (loggerPar.HasDynamicAlarmHumiLower()
                                                        && Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]) < loggerPar.GetDynamicAlarmHumiLower())
                                                    {//湿度下限
                                                        cellFont = fontDown;
                                                    }
                                                }
                                                else
                                                {
                                                    if (Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]) > loggerPar.UpperLimitHumiValue[0])
                                                    {//湿度上限
                                                        cellFont = fontUp;
                                                    }
                                                    else if (Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]) < loggerPar.LowerLimitHumiValue[0])
                                                    {//湿度下限
                                                        cellFont = fontDown;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception es)
                                        {
                                            cellFont = fontNormal;
                                        }
                                    }
                                }
                            }

                            // These overrides run last. A mark turns the cell green over any alarm
                            // colour, and a -1002 reading then turns it red even when it is
                            // marked, so -1002 records always end up red.
                            if (Convert.ToBoolean(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Mark"]))
                            {
                                cellFont = fontMark;
                            }
                            if (value1 == -1002f)
                            {
                                cellFont = fontBatter;
                            }

                            // 时间
                            if (i + j + row * (k - 1) == 0)
                            {
                                // 首行显示年月日
                                str = cellTimeFormate(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Time"].ToString(), i + j + row * (k - 1),
                                    loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Time"].ToString());
                            }
                            else
                            {
                                // 其他隐藏相同的年月日
                                str = cellTimeFormate(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Time"].ToString(), i + j + row * (k - 1),
                                    loggerPar.RecordDT.Rows[i + j + row * (k - 1) - 1]["Time"].ToString());
                            }

                            // The time text comes from cellTimeFormate, given the record's Time,
                            // its index and the previous record's Time. Record 0 has no
                            // predecessor, so its own Time is passed and the index never goes to
                            // -1.
                            cellNull = new PdfPCell(new Paragraph(str, cellFont));
                            cellNull = new PdfPCell(new Paragraph(str, cellFont));
                            cellNull.Padding = cellPading;
                            // Alignment 2 right-aligns the time, pushing it against the reading
                            // beside it.
                            cellNull.HorizontalAlignment = 2;
                            cellNull.FixedHeight = rowHeight;

                            // The time cell is the first of its group, so it carries the group's
                            // left edge. Row 0 adds the top edge and row 99 the bottom, which
                            // together draw a box around each 100-row group.
                            if (i == 0)
                            {
                                cellNull.Border = PdfPCell.LEFT_BORDER + PdfPCell.TOP_BORDER;//5
                            }
                            else if (i == 99)
                            {
                                cellNull.Border = PdfPCell.LEFT_BORDER + PdfPCell.BOTTOM_BORDER;//6
                            }
                            else
                            {
                                cellNull.Border = PdfPCell.LEFT_BORDER;//4
                            }
                            cellNull.BorderWidth = 1.2f;
                            // A light gray background (230,230,230) sets the time column apart
                            // from the white reading cells.
                            cellNull.BackgroundColor = new BaseColor(230, 230, 230);
                            datatable.AddCell(cellNull);

                            // 温度
                            str = string.Empty;
                            // Pause is tested before the sentinel values here, so a paused record
                            // reads as paused whatever Value1 holds. Its colour, by contrast, was
                            // chosen with the sentinels checked first.
                            if (Convert.ToBoolean(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Pause"]))
                            {
                                cellNull = new PdfPCell(new Paragraph("   " + T._("暂停"), cellFont));
                            }
                            else if (Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]) == -1001f)
                            {
                                cellNull = new PdfPCell(new Paragraph("   " + T._("USB"), cellFont));
                            }
                            else if (Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]) == Default.ErrorValueSoftware)
                            {
                                cellNull = new PdfPCell(new Paragraph("   " + T._("NC"), cellFont));
                            }
                            else if (Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]) == -1002f)
                            {
                                cellNull = new PdfPCell(new Paragraph("    " + T._("低电压"), cellFont));
                            }
                            else
                            {
                                // The reading is formatted with Default.OneDecimalPoint plus
                                // Sensor1Unit. The two-cell layout pads with more leading spaces
                                // because its reading column is wider.
                                if (colCount == 2)
                                    cellNull = new PdfPCell(new Paragraph("     " + Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]).ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, cellFont));
                                else if (colCount == 3)
                                    cellNull = new PdfPCell(new Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]).ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, cellFont));
                                else
                                    cellNull = new PdfPCell(new Paragraph("  " + Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value1"]).ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, cellFont));
                            }
                            // In the two-cell layout this reading closes the group, so it takes
                            // the right edge. In wider layouts it is an inner cell with only a top
                            // or bottom edge.
                            if (colCount == 2)
                            {
                                if (i == 0)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.TOP_BORDER;//9
                                }
                                else if (i == 99)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.BOTTOM_BORDER;//10
                                }
                                else
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER;//8
                                }
                            }
                            else
                            {
                                if (i == 0)
                                {
                                    cellNull.Border = PdfPCell.TOP_BORDER;//1
                                }
                                else if (i == 99)
                                {
                                    cellNull.Border = PdfPCell.BOTTOM_BORDER;//2
                                }
                                else
                                {
                                    cellNull.Border = PdfPCell.NO_BORDER;//0
                                }
                            }
                            cellNull.BorderWidth = 1.2f;
                            cellNull.Padding = cellPading;
                            // Alignment 0 left-aligns the readings, unlike the right-aligned time.
                            cellNull.HorizontalAlignment = 0;
                            cellNull.FixedHeight = rowHeight;
                            datatable.AddCell(cellNull);

                            // 添加湿度
                            if (colCount == 3 && !bIlluminationAviable)
                            {
                                // Only SensorNumberValue 0 or 3 shows Value2. Other values leave a
                                // blank cell so the group still gets its three cells.
                                if (loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3)
                                {
                                    try
                                    {
                                        // value1 is reused for the second reading. Its earlier
                                        // value is no longer needed because the font was already
                                        // fixed above.
                                        value1 = Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]);
                                        if (value1 == -1001f)
                                        {
                                            cellNull = new PdfPCell(new Paragraph("   " + T._("USB"), cellFont));
                                        }
                                        else if (value1 == Default.ErrorValueSoftware)
                                        {
                                            cellNull = new PdfPCell(new Paragraph("   " + T._("NC"), cellFont));
                                        }
                                        else if (value1 == -1002f)
                                        {
                                            cellNull = new PdfPCell(new Paragraph(T._("低电压"), cellFont));
                                        }
                                        else
                                        {
                                            string unit = Public.Sensor2Unit;
                                            if (!string.IsNullOrEmpty(unit) && unit.StartsWith("%")) unit = "%";//Fix col stritck, % is double width in Chinese Font
                                            cellNull = new PdfPCell(new Paragraph(" " + Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]).ToString(Default.OneDecimalPoint) + unit, cellFont));
                                        }
                                    }
                                    catch (Exception es)
                                    {
                                        // A missing or non-numeric Value2 throws during conversion
                                        // and is shown as NC instead of stopping the export.
                                        cellNull = new PdfPCell(new Paragraph("   " + T._("NC"), cellFont));
                                    }
                                }
                                else
                                {
                                    cellNull = new PdfPCell(new Paragraph("   " + string.Empty, cellFont));
                                }
                                cellNull.Padding = cellPading;
                                // This third cell ends the group, so it carries the right edge,
                                // with the top or bottom edge added on rows 0 and 99.
                                cellNull.BorderWidth = 1.2f;

                                if (i == 0)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.TOP_BORDER;//9
                                }
                                else if (i == 99)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.BOTTOM_BORDER;//10
                                }
                                else
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER;//8
                                }
                                datatable.AddCell(cellNull);
                            }
                            else if (colCount == 3 && bIlluminationAviable)
                            {
                                // object.Equals against the string "1" is true only when the
                                // stored value is that exact string.
                                if (loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Illumination"].Equals("1"))
                                {
                                    cellNull = new PdfPCell(new Paragraph(Default.illuminationSymbol, cellFont));
                                }
                                else
                                {
                                    cellNull = new PdfPCell(new Paragraph(string.Empty, cellFont));
                                }

                                cellNull.Padding = cellPading;
                                cellNull.BorderWidth = 1.2f;

                                if (i == 0)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.TOP_BORDER;//9
                                }
                                else if (i == 99)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.BOTTOM_BORDER;//10
                                }
                                else
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER;//8
                                }
                                datatable.AddCell(cellNull);
                            }
                            else if (colCount > 3)
                            {
                                // With four cells, Value2 sits in the middle and gets no side
                                // edges. The same sentinel labels and NC fallback as the
                                // three-cell layout apply.
                                try
                                {
                                    value1 = Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]);
                                    if (value1 == -1001f)
                                    {
                                        cellNull = new PdfPCell(new Paragraph("   " + T._("USB"), cellFont));
                                    }
                                    else if (value1 == Default.ErrorValueSoftware)
                                    {
                                        cellNull = new PdfPCell(new Paragraph("   " + T._("NC"), cellFont));
                                    }
                                    else if (value1 == -1002f)
                                    {
                                        cellNull = new PdfPCell(new Paragraph(T._("低电压"), cellFont));
                                    }
                                    else
                                    {
                                        string unit = Public.Sensor2Unit;
                                        if (!string.IsNullOrEmpty(unit) && unit.StartsWith("%")) unit = "%";//Fix col stritck, % is double width in Chinese Font
                                        cellNull = new PdfPCell(new Paragraph(" " + Convert.ToSingle(loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Value2"]).ToString(Default.OneDecimalPoint) + unit, cellFont));
                                    }
                                }
                                catch (Exception es)
                                {
                                    cellNull = new PdfPCell(new Paragraph("   " + T._("NC"), cellFont));
                                }
                                cellNull.Padding = cellPading;
                                cellNull.BorderWidth = 1.2f;

                                if (i == 0)
                                {
                                    cellNull.Border = PdfPCell.TOP_BORDER;//1
                                }
                                else if (i == 99)
                                {
                                    cellNull.Border = PdfPCell.BOTTOM_BORDER;//2
                                }
                                else
                                {
                                    cellNull.Border = PdfPCell.NO_BORDER;//0
                                }
                                datatable.AddCell(cellNull);
                            }

                            // PDF格式报警
                            if (colCount == 4)
                            {
                                // The fourth cell holds the illumination mark and closes the group
                                // with the right edge.
                                if (loggerPar.RecordDT.Rows[i + j + row * (k - 1)]["Illumination"].Equals("1"))
                                {
                                    cellNull = new PdfPCell(new Paragraph(Default.illuminationSymbol, cellFont));
                                }
                                else
                                {
                                    cellNull = new PdfPCell(new Paragraph(string.Empty, cellFont));
                                }

                                cellNull.Padding = cellPading;
                                cellNull.BorderWidth = 1.2f;

                                if (i == 0)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.TOP_BORDER;//9
                                }
                                else if (i == 99)
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.BOTTOM_BORDER;//10
                                }
                                else
                                {
                                    cellNull.Border = PdfPCell.RIGHT_BORDER;//8
                                }
                                datatable.AddCell(cellNull);
                            }
                        }
                        else
                        {
                            // The filler emits exactly colCount blank cells, the same number a
                            // real record produces, so each table row still receives colCount*6
                            // cells and later groups stay aligned. Its borders mirror the data
                            // cells, so empty slots still draw the group's box.
                            for (int lc = 0; lc < colCount; lc++)
                            {
                                cellNull = new PdfPCell(new Paragraph(string.Empty, fontNormal));
                                cellNull.BorderWidth = 1.2f;

                                // Only the first filler cell gets the time column's gray
                                // background, keeping the shading continuous down the group.
                                cellNull.BackgroundColor = lc == 0 ? new BaseColor(230, 230, 230) : BaseColor.White;
                                cellNull.FixedHeight = rowHeight;
                                cellNull.Padding = cellPading;
                                if (i == 0)
                                {
                                    if (lc == 0)
                                    {
                                        cellNull.Border = PdfPCell.LEFT_BORDER | PdfPCell.TOP_BORDER;//5
                                    }
                                    else if (lc == colCount - 1)
                                    {
                                        cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.TOP_BORDER;//9
                                    }
                                    else
                                    {
                                        cellNull.Border = PdfPCell.TOP_BORDER;//1
                                    }
                                }
                                else if (i == 99)
                                {
                                    if (lc == 0)
                                    {
                                        cellNull.Border = PdfPCell.LEFT_BORDER | PdfPCell.BOTTOM_BORDER;//6
                                    }
                                    else if (lc == colCount - 1)
                                    {
                                        cellNull.Border = PdfPCell.RIGHT_BORDER | PdfPCell.BOTTOM_BORDER;//10
                                    }
                                    else
                                    {
                                        cellNull.Border = PdfPCell.BOTTOM_BORDER;//2
                                    }
                                }
                                else
                                {
                                    if (lc == 0)
                                    {
                                        cellNull.Border = PdfPCell.LEFT_BORDER;//4
                                    }
                                    else if (lc == colCount - 1)
                                    {
                                        cellNull.Border = PdfPCell.RIGHT_BORDER;//8
                                    }
                                    else
                                    {
                                        cellNull.Border = PdfPCell.NO_BORDER;//0
                                    }
                                }
                                datatable.AddCell(cellNull);
                            }
                        }
                    }
                }
            }

            // The grid is returned complete; no document is written here.
            return datatable;
        }
    }
}
