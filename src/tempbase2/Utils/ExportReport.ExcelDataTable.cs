/*
 * Writes one logger reading into a row of an NPOI HSSF (.xls) sheet, as part of the partial
 * ExportReport class. DataTableExcel first picks one pair of styles from the reading's sentinel
 * values, pause flag and alarm limits, and applies it to the whole row. It then fills cells left
 * to right from the given column: Id, time, temperature, an optional humidity cell and an optional
 * illumination cell. dataTableColumnNumber works out a column count from the same model, sensor
 * and illumination settings without touching the sheet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using tempbase2.Consts;
using tempbase2.Forms;
using tempbase2.Models;
namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Each style argument comes in a pair: the cell* style goes on the Id and reading cells,
        /// the matching date* style only on the time cell. The row passed by ref is filled in place
        /// and returned; the ref itself is never reassigned. excelColumnIndex is a local copy, so
        /// the caller's column position does not move.
        /// </summary>
        private HSSFRow DataTableExcel(Parameters loggerPar, HSSFSheet sheet, int rowIndex, DataRow row,
            HSSFCellStyle cellStylePause, HSSFCellStyle dateStylePause, HSSFCellStyle cellStyleUp,
            HSSFCellStyle dateStyleUp, HSSFCellStyle cellStyleNormal, HSSFCellStyle dateStyleNormal,
            HSSFCellStyle cellStyleDown, HSSFCellStyle dateStyleDown, HSSFCellStyle cellStyleMark,
            HSSFCellStyle dateStyleMark, ref HSSFRow hssfrow, int excelColumnIndex)
        {
            HSSFRow hssfrow1 = hssfrow;
            // When Value1 is DBNull and the row is not marked, no branch below changes the styles,
            // so both keep the style of the cell created here at the starting column.
            HSSFCellStyle cellStyle = (HSSFCellStyle)hssfrow1.CreateCell(excelColumnIndex).CellStyle;
            HSSFCellStyle cellStyle1 = cellStyle;
            // The style checks run in order of priority: sentinel or pause first, then the
            // low-voltage sentinel, then alarm mode, then the temperature limits, and humidity
            // last.
            if (!((object)row["Value1"] is System.DBNull))
            {
                // A software error value, the -1001 sentinel or a paused row all take the pause
                // styles, so no limit check runs for them.
                if ((float)row["Value1"] == tempbase2.Consts.Default.ErrorValueSoftware ||
                    (float)row["Value1"] == -1001f || (bool)row["Pause"])
                {
                    cellStyle = cellStylePause;
                    cellStyle1 = dateStylePause;
                }
                else
                {
                    // -1002 is the reading that the time column shows as the translated 低电压 text.
                    // It is styled like an upper alarm.
                    if ((float)row["Value1"] == -1002f)
                    {
                        cellStyle = cellStyleUp;
                        cellStyle1 = dateStyleUp;
                    }
                    else
                    {
                        // When the alarm mode text matches the translated 无报警 value, no limits are
                        // checked at all, including humidity.
                        if (loggerPar.AlarmModeTempDesc == T._("无报警"))
                        {
                            cellStyle = cellStyleNormal;
                            cellStyle1 = dateStyleNormal;
                        }
                        else
                        {
                            // Dynamic limits are compared only when they exist. With no dynamic
                            // upper or lower limit, the reading falls through to normal. For
                            // example, upper limit 8 and reading 9.5 gives the up style.
                            if (loggerPar.IsSupportDynamicAlarm())
                            {
                                USBParameters usbpar = loggerPar as USBParameters;
                                if (usbpar.HasDynamicAlarmTempUpper() &&
                                    (float)row["Value1"] > usbpar.GetDynamicAlarmTempUpper())
                                {
                                    cellStyle = cellStyleUp;
                                    cellStyle1 = dateStyleUp;
                                }
                                else if (usbpar.HasDynamicAlarmTempLower() &&
                                         (float)row["Value1"] < usbpar.GetDynamicAlarmTempLower())
                                {
                                    cellStyle = cellStyleDown;
                                    cellStyle1 = dateStyleDown;
                                }
                                else
                                {
                                    cellStyle = cellStyleNormal;
                                    cellStyle1 = dateStyleNormal;
                                }
                            }
                            else
                            {
                                // Static limits use only index 0 of each limit array. The bounds
                                // are exclusive, so a reading equal to a limit stays normal.
                                if ((float)row["Value1"] > loggerPar.UpperLimitTempValue[0])
                                {
                                    cellStyle = cellStyleUp;
                                    cellStyle1 = dateStyleUp;
                                }
                                else if ((float)row["Value1"] < loggerPar.LowerLimitTempValue[0])
                                {
                                    cellStyle = cellStyleDown;
                                    cellStyle1 = dateStyleDown;
                                }
                                else
                                {
                                    cellStyle = cellStyleNormal;
                                    cellStyle1 = dateStyleNormal;
                                }
                            }

                            // Model 53256 with the 内置 sensor type is left out of the humidity
                            // check, just as it is left out of the humidity column below.
                            if (loggerPar.Sensor2AlarmAviable)
                            {
                                if (loggerPar.ModelValue == 53256 &&
                                    loggerPar.SensorTypeTempDesc == T._("内置"))
                                {
                                }
                                else
                                {
                                    try
                                    {
                                        // Humidity can only raise an alarm when temperature is
                                        // normal, so a temperature alarm always wins over a
                                        // humidity one.
                                        if (cellStyle == cellStyleNormal)
                                        {
                                            if (row["Value2"] is System.DBNull)
                                            {
                                            }
                                            else
                                            {
                                                // When dynamic humidity limits are missing or not
                                                // crossed, the styles stay normal, because there is
                                                // no else branch here.
                                                if ((loggerPar.IsSupportDynamicAlarm()))
                                                {
                                                    USBParameters usbpar = loggerPar as USBParameters;
                                                    if (usbpar.HasDynamicAlarmHumiUpper() &&
                                                        (float)row["Value2"] > usbpar.GetDynamicAlarmHumiUpper())
                                                    {
                                                        cellStyle = cellStyleUp;
                                                        cellStyle1 = dateStyleUp;
                                                    }
                                                    else if (usbpar.HasDynamicAlarmHumiLower() &&
                                                             (float)row["Value2"] < usbpar.GetDynamicAlarmHumiLower())
                                                    {
                                                        cellStyle = cellStyleDown;
                                                        cellStyle1 = dateStyleDown;
                                                    }
                                                }
                                                else
                                                {
                                                    // As with temperature, only index 0 of the humidity
                                                    // limit arrays is used, and both bounds are
                                                    // exclusive.
                                                    if ((float)row["Value2"] > loggerPar.UpperLimitHumiValue[0])
                                                    {
                                                        cellStyle = cellStyleUp;
                                                        cellStyle1 = dateStyleUp;
                                                    }
                                                    else if ((float)row["Value2"] < loggerPar.LowerLimitHumiValue[0])
                                                    {
                                                        cellStyle = cellStyleDown;
                                                        cellStyle1 = dateStyleDown;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any exception in the humidity check, such as a cast
                                        // failure on Value2 or a null USBParameters, resets the
                                        // styles to normal.
                                        cellStyle = cellStyleNormal;
                                        cellStyle1 = dateStyleNormal;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A marked row overrides every style chosen above, but only when the logger reports
            // stop time as available.
            if ((bool)row["Mark"] && loggerPar.StopTimeAvailable)
            {
                cellStyle = cellStyleMark;
                cellStyle1 = dateStyleMark;
            }

            // The Id cell always goes in the starting column, and each later cell advances
            // excelColumnIndex by one.
            HSSFCell cell = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
            string Id = row["Id"].ToString();
            cell.SetCellValue(Id);
            cell.CellStyle = cellStyle;
            ++excelColumnIndex;
            HSSFCell cell1 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
            string dat = "";
            // A missing Value1 and the -1002 sentinel both show the translated 低电压 text instead of
            // a time.
            if (row["Value1"] is System.DBNull)
            {
                dat = T._("低电压");
            }
            else
            {
                if ((float)row["Value1"] == -1002f)
                {
                    dat = T._("低电压");
                }
                else
                {
                    // The time text uses Default.FormatProvider, so month names follow that
                    // provider and not the current culture.
                    dat = (Convert.ToDateTime(row["Time"])).ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                }
            }

            cell1.SetCellValue(dat);
            cell1.CellStyle = cellStyle1;
            // A paused row writes the translated 暂停 text in place of the temperature, whatever
            // Value1 holds.
            if ((bool)row["Pause"])
            {
                ++excelColumnIndex;
                HSSFCell cell2 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
                cell2.SetCellValue(T._("暂停"));
                cell2.CellStyle = cellStyle;
            }
            else
            {
                // With Value1 DBNull and no pause, no temperature cell is written and the index
                // does not advance, so the next optional cell takes this column.
                if (row["Value1"] is System.DBNull)
                {
                }
                else
                {
                    // Sentinels map to text: -1001 gives "USB", the software error value gives
                    // "NC" and -1002 gives an empty cell.
                    if ((float)row["Value1"] == -1001f)
                    {
                        ++excelColumnIndex;
                        HSSFCell cell2 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
                        cell2.SetCellValue(T._("USB"));
                        cell2.CellStyle = cellStyle;
                    }
                    else if ((float)row["Value1"] == tempbase2.Consts.Default.ErrorValueSoftware)
                    {
                        ++excelColumnIndex;
                        HSSFCell cell2 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
                        cell2.SetCellValue(T._("NC"));
                        cell2.CellStyle = cellStyle;
                    }
                    else if ((float)row["Value1"] == -1002f)
                    {
                        ++excelColumnIndex;
                        HSSFCell cell2 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
                        cell2.SetCellValue(string.Empty);
                        cell2.CellStyle = cellStyle;
                    }
                    else
                    {
                        ++excelColumnIndex;
                        HSSFCell cell2 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
                        // The reading is stored as a number rounded to one decimal, for example
                        // 21.34 becomes 21.3, so Excel can still calculate with it.
                        double val = Math.Round(Convert.ToSingle(row["Value1"]), 1);
                        cell2.SetCellValue(val);
                        cell2.CellStyle = cellStyle;
                    }
                }
            }

            // Hum
            if (loggerPar.Sensor2AlarmAviable)
            {
                // This exclusion must match the one in the humidity style check so that the column
                // and its styling agree.
                if (loggerPar.ModelValue == 53256 &&
                    loggerPar.SensorTypeTempDesc == T._("内置"))
                {
                }
                else
                {
                    ++excelColumnIndex;
                    HSSFCell cell2 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
                    if ((bool)row["Pause"])
                    {
                        cell2.SetCellValue(T._("暂停"));
                        cell2.CellStyle = cellStyle;
                    }
                    else
                    {
                        // The USB and NC sentinels are read from Value1, the temperature reading,
                        // and not from Value2.
                        if (!(row["Value1"] is System.DBNull) && (float)row["Value1"] == -1001f)
                        {
                            cell2.SetCellValue(T._("USB"));
                            cell2.CellStyle = cellStyle;
                        }
                        else if (!(row["Value1"] is System.DBNull) &&
                                 (float)row["Value1"] == tempbase2.Consts.Default.ErrorValueSoftware)
                        {
                            cell2.SetCellValue(T._("NC"));
                            cell2.CellStyle = cellStyle;
                        }
                        else
                        {
                            // Convert.ToSingle throws on DBNull, so a missing humidity value falls
                            // to the catch below.
                            try
                            {
                                double val = Math.Round(Convert.ToSingle(row["Value2"]), 1);
                                cell2.SetCellValue(val);
                                cell2.CellStyle = cellStyle;
                            }
                            catch (Exception)
                            {
                                // Any failure to read Value2 as a number is written as "NC" rather
                                // than left blank.
                                cell2.SetCellValue(T._("NC"));
                                cell2.CellStyle = cellStyle;
                            }
                        }
                    }
                }
            }

            // Illum
            if (loggerPar.IlluminationAviable)
            {
                ++excelColumnIndex;
                HSSFCell cell3 = (HSSFCell)hssfrow1.CreateCell(excelColumnIndex);
                // Only a value equal to the string "1" shows the symbol. Any other value,
                // including a non-string 1, leaves the cell empty.
                if (row["Illumination"].Equals("1"))
                {
                    cell3.SetCellValue(tempbase2.Consts.Default.illuminationSymbol);
                    cell3.CellStyle = cellStyle;
                }
                else
                {
                    cell3.SetCellValue(string.Empty);
                    cell3.CellStyle = cellStyle;
                }
            }

            // The same row object that came in by ref is returned.
            return hssfrow1;
        }

        /// <summary>
        /// The count starts at 3, and that default stays for any SensorNumberValue other than 0 to
        /// 3 on models other than 53256.
        /// </summary>
        private int dataTableColumnNumber(Parameters loggerPar)
        {
            int columnSize = 3;
            bool illuminationAviable = false;
            // The illumination flag is read only when Public.ContainProperty reports that the
            // property exists; otherwise illumination counts as absent.
            if (Public.ContainProperty(loggerPar, "IlluminationAviable"))
                if (loggerPar.IlluminationAviable)
                    illuminationAviable = true;

            // For model 53256 the count depends on the sensor type instead of SensorNumberValue: 2
            // for 内置 and 3 otherwise, plus one for illumination.
            if (loggerPar.ModelValue == 53256)
            {
                columnSize = loggerPar.SensorTypeTempDesc == T._("内置")
                    ? 2
                    : 3;
                if (illuminationAviable)
                    columnSize++;
            }
            else
            {
                // SensorNumberValue 0 or 3 gives 3 columns and 1 or 2 gives 2, each plus one with
                // illumination. For example, 2 with illumination gives 3.
                if ((loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3) && illuminationAviable)
                    columnSize = 4;
                else if ((loggerPar.SensorNumberValue == 0 || loggerPar.SensorNumberValue == 3) &&
                         !illuminationAviable)
                    columnSize = 3;
                else if ((loggerPar.SensorNumberValue == 1 || loggerPar.SensorNumberValue == 2) && illuminationAviable)
                    columnSize = 3;
                else if ((loggerPar.SensorNumberValue == 1 || loggerPar.SensorNumberValue == 2) &&
                         !illuminationAviable)
                    columnSize = 2;
            }

            return columnSize;
        }
    }
}
