/*
 * Builds a plain-text data report for one logger's Parameters and returns it as a single string.
 * Sections go in a fixed order: a centred title and creation time, one line per setting via
 * formateParStr, mark times, max/min/average/MKT summaries, first-alarm times, per-limit alarm
 * rows, then a fixed-width table with one line per RecordDT row. Most second-sensor output needs
 * Sensor2AlarmAviable to be true and the device not to be model 53256 with a sensor-type
 * description equal to the localized built-in label. Values at the Public unused-sensor sentinels
 * print as Default.NotApplicable, and table cells that are DBNull or the software error value
 * print as NC.
 */
using System;
using System.Linq;
using System.Text;
using tempbase2.Models;
using System.Windows.Forms;
using tempbase2.Consts;
using System.Drawing.Imaging;
using System.Data;
using NLog;
using tempbase2.Utils;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        #region 后面追加内容
        /// <summary>
        ///  拼接txt文本
        /// </summary>
        /// <param name="LanroVelar"></param>
        /// <returns></returns>
        public string spliceTxtContentUsb(Parameters LanroVelar)
        {
            // GB2312 is used only to measure the title's byte length, so the centring counts a
            // two-byte character as two columns; Encoding.GetEncoding throws if this code page is
            // not available to the runtime.
            Encoding GB_2312 = Encoding.GetEncoding("GB2312");
            string b = " ";
            char c = ' ';
            StringBuilder s = new StringBuilder();
            

            int max = 40;
            // The title's leading run is 45 minus half its GB2312 byte count, using integer
            // division. A four-character Chinese title (8 bytes) pads the one-space seed to 41
            // characters, and max becomes 41 + 4 + 15 = 60, the column where the creation-time
            // label starts. An odd byte count rounds down, so 9 bytes also gives 41.
            max = (b.PadRight(45 - GB_2312.GetBytes(T._("数据报告")).Length / 2, c) + T._("数据报告")).Length + 15;
            s.Append(b.PadRight(45 - GB_2312.GetBytes(T._("数据报告")).Length / 2, c) + T._("数据报告") + Environment.NewLine);
            // The creation time is the local clock when the text is built. It is formatted as day,
            // abbreviated month name from the current culture, two-digit year and 24-hour time.
            // PadLeft(max) on the one-space seed puts max spaces before the label.
            s.Append(b.PadLeft(max, c) + T._("文件创建于:") + DateTime.Now.ToString("dd-MMM-yy HH:mm:ss") + Environment.NewLine);

            // Each setting starts its own line because the CRLF is prepended, not appended. The
            // current line therefore stays open for whatever follows, which is how the N/A marker
            // below lands beside its heading.
            s.Append("\r\n" + formateParStr(T._("设备型号"), LanroVelar.ModelDesc));
            s.Append("\r\n" + formateParStr(T._("序列号"), LanroVelar.SerialNum));
            s.Append("\r\n" + formateParStr(T._("固件版本号"), LanroVelar.FirmwareVersionDesc));
            s.Append("\r\n" + formateParStr(T._("行程编码"), LanroVelar.TravelNum));
            s.Append("\r\n" + formateParStr(T._("行程描述"), LanroVelar.TravelDesc));
            s.Append("\r\n" + formateParStr(T._("启动模式"), LanroVelar.StartModelDesc));
            s.Append("\r\n" + formateParStr(T._("记录间隔"), LanroVelar.IntervalDesc));
            s.Append("\r\n" + formateParStr(T._("启动延时"), LanroVelar.DelayTimeDSC));
            s.Append("\r\n" + formateParStr(T._("多重启动"), LanroVelar.RepeatedlyStartDesc));
            s.Append("\r\n" + formateParStr(T._("时区"), LanroVelar.TimeZoneDesc));
            s.Append("\r\n" + formateParStr(T._("停止模式"), LanroVelar.StopModeSetDesc));
            s.Append("\r\n" + formateParStr(T._("光照"), LanroVelar.IlluminationDesc));
            s.Append("\r\n" + formateParStr(T._("超限间隔缩短"), LanroVelar.IntervalShortenedDesc));

            // Mark times are listed one per line under this heading. For USBParameters each raw
            // entry is passed, with the parameters, through GetMarkRecord before printing; other
            // Parameters types print the stored string unchanged.
            s.Append("\r\n" + T._("标记时间"));
            if (LanroVelar.MarkRecord.Count > 0)
            {
                for (int i = 0; i < LanroVelar.MarkRecord.Count; ++i)
                {
                    string markRecord = LanroVelar.MarkRecord[i];
                    if (LanroVelar is USBParameters)
                    {
                        markRecord = GetMarkRecord((USBParameters)LanroVelar, LanroVelar.MarkRecord[i]);
                    }
                    s.Append("\r\n" + markRecord);
                }
            }
            else
            {
                // With no marks, N/A goes on the heading line itself after four spaces, not on a
                // new line.
                s.Append("    " + T._("N/A"));
            }
            s.Append("\r\n" + formateParStr(T._("首条记录时间"), LanroVelar.FirstRecordTimeDSCForFendelioReport));
            s.Append("\r\n" + formateParStr(T._("末条记录时间"), LanroVelar.LastRecordTIimeDSCForFendelioReport));

            // temp collects one summary cell: the first sensor's text, then optionally " / " and
            // the second sensor's text. A value equal to either unused sentinel of sensor 1 shows
            // NotApplicable with no unit. Example: max DSCs "25.3" and "60.0" print as "25.3" +
            // Sensor1Unit + " / 60.0" + Sensor2Unit.
            string temp = string.Empty;
            if (LanroVelar.MaxTemValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.MaxTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                temp += Default.NotApplicable;
            }
            else
            {
                temp += LanroVelar.MaxTemDSC + Public.Sensor1Unit;
            }
            // The second-sensor part is added only when its value is at neither sentinel,
            // Sensor2AlarmAviable is true, and the device is not model 53256 with the built-in
            // label. That last test compares localized text, so it relies on SensorTypeTempDesc
            // and T._ producing the identical string. If the second DSC already equals
            // NotApplicable, no unit is appended after it.
            if ((LanroVelar.MaxHumiValue != Public.UnsedUpperSensor2(LanroVelar) && LanroVelar.MaxHumiValue != Public.UnsedLowerSensor2(LanroVelar))
                && LanroVelar.Sensor2AlarmAviable)
            {
                if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置"))) { temp += string.Empty; }
                else
                {
                    temp += " / " + LanroVelar.MaxHumiDSC + (LanroVelar.MaxHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                }

            }
            else
            {
                temp += string.Empty;
            }
            s.Append("\r\n" + formateParStr(T._("最大值"), temp));
            // temp is built with +=, so it must be emptied between summary rows; without this the
            // minimum row would start with the maximum row's text.
            temp = string.Empty;

            // The minimum row follows the same sentinel checks and second-sensor conditions as the
            // maximum row.
            if (LanroVelar.MinTemValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.MinTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                temp += Default.NotApplicable;
            }
            else
            {
                temp += LanroVelar.MinTemDSC + Public.Sensor1Unit;
            }
            if ((LanroVelar.MinHumiValue != Public.UnsedUpperSensor2(LanroVelar) && LanroVelar.MinHumiValue != Public.UnsedLowerSensor2(LanroVelar))
                && LanroVelar.Sensor2AlarmAviable)
            {
                if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置"))) { temp += string.Empty; }
                else
                {
                    temp += " / " + LanroVelar.MinHumiDSC + (LanroVelar.MinHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                }
            }
            else
            {
                temp += string.Empty;
            }
            s.Append("\r\n" + formateParStr(T._("最小值"), temp));
            temp = string.Empty;

            // The average row follows the same sentinel checks and second-sensor conditions as the
            // maximum row.
            if (LanroVelar.AverageTemValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.AverageTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                temp += Default.NotApplicable;
            }
            else
            {
                temp += LanroVelar.AverageTemDSC + Public.Sensor1Unit;
            }
            if ((LanroVelar.AverageHumiValue != Public.UnsedUpperSensor2(LanroVelar) && LanroVelar.AverageHumiValue != Public.UnsedLowerSensor2(LanroVelar))
                && LanroVelar.Sensor2AlarmAviable)
            {
                if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置"))) { temp += string.Empty; }
                else
                {
                    temp += " / " + LanroVelar.AverageHumiDSC + (LanroVelar.AverageHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                }
            }
            else
            {
                temp += string.Empty;
            }
            s.Append("\r\n" + formateParStr(T._("平均值"), temp));

            temp = string.Empty;
            // MKT is reported for the first sensor only, with the same sentinel check; no
            // second-sensor part is ever added to this row.
            if (LanroVelar.MKTValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.MKTValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                temp = Default.NotApplicable;
            }
            else
            {
                temp = LanroVelar.MKTDSC + Public.Sensor1Unit;
            }
            s.Append("\r\n" + formateParStr(T._("平均动力学温度(MKT)"), temp));

            s.Append("\r\n" + formateParStr(T._("记录时长"), LanroVelar.ElapsedTimeDesc));
            // The count is printed with plain ToString, with no unit or padding.
            s.Append("\r\n" + formateParStr(T._("数据点数"), LanroVelar.RecordsNumberActual.ToString()));

            // Both first-alarm lines are written whatever Sensor2AlarmAviable says. Each label
            // carries the sensor's name in parentheses.
            s.Append("\r\n" + formateParStr(T._("首次报警") + "(" + Public.Sensor1Name + ")", LanroVelar.FirstTiggeredTempDSCForFendelioReport));
            s.Append("\r\n" + formateParStr(T._("首次报警") + "(" + Public.Sensor2Name + ")", LanroVelar.FirstTiggeredHumiDSCForFENDELIOReport));
            {
                // sb holds one alarm row at a time. It is cleared after each append to s because
                // it is reused for the next limit.
                StringBuilder sb = new StringBuilder();
                // Alarm rows are written only when AlarmModeTempValue is 1 or 2. Any other mode
                // omits the whole block, including the second-sensor rows nested inside it.
                if (LanroVelar.AlarmModeTempValue == 1 || LanroVelar.AlarmModeTempValue == 2)
                {
                    // Rows run from the highest upper limit to the lowest lower limit: upper
                    // indices 2, 1, 0, then lower indices 0 and 1. The upper arrays therefore need
                    // at least three entries and the lower arrays at least two. A limit equal to
                    // the unused-upper sentinel prints only its label and NotApplicable.
                    if (LanroVelar.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(LanroVelar))
                    {
                        sb.Append(T._("高于3:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(Default.NotApplicable);
                    }
                    else
                    {
                        sb.Append(T._("高于3:") + "(" + Public.Sensor1Name + ")    ");
                        // A configured row has five fields separated by four spaces: the limit to
                        // one decimal via Default.OneDecimalPoint plus unit, the alarm delay,
                        // total time, event entry and status.
                        sb.Append(LanroVelar.UpperLimitTempValue[2].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit + "    ");
                        sb.Append(LanroVelar.AlarmDelayUpperTempDesc[2] + "    ");
                        sb.Append(LanroVelar.TotalTimeUpTempDesc[2] + "    ");
                        sb.Append(LanroVelar.AlarmEventUpTemp[2] + "    ");
                        sb.Append(LanroVelar.AlarmStatusUpTempDesc[2]);
                    }
                    s.Append("\r\n" + sb);
                    sb.Clear();

                    if (LanroVelar.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(LanroVelar))
                    {
                        sb.Append(T._("高于2:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(Default.NotApplicable);
                    }
                    else
                    {
                        sb.Append(T._("高于2:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(LanroVelar.UpperLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit + "    ");
                        sb.Append(LanroVelar.AlarmDelayUpperTempDesc[1] + "    ");
                        sb.Append(LanroVelar.TotalTimeUpTempDesc[1] + "    ");
                        sb.Append(LanroVelar.AlarmEventUpTemp[1] + "    ");
                        sb.Append(LanroVelar.AlarmStatusUpTempDesc[1]);
                    }
                    s.Append("\r\n" + sb);
                    sb.Clear();

                    if (LanroVelar.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(LanroVelar))
                    {
                        sb.Append(T._("高于1:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(Default.NotApplicable);
                    }
                    else
                    {
                        sb.Append(T._("高于1:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(LanroVelar.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit + "    ");
                        sb.Append(LanroVelar.AlarmDelayUpperTempDesc[0] + "    ");
                        sb.Append(LanroVelar.TotalTimeUpTempDesc[0] + "    ");
                        sb.Append(LanroVelar.AlarmEventUpTemp[0] + "    ");
                        sb.Append(LanroVelar.AlarmStatusUpTempDesc[0]);
                    }
                    s.Append("\r\n" + sb);
                    sb.Clear();

                    // Lower limits are compared with the unused-lower sentinel, not the upper one.
                    if (LanroVelar.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(LanroVelar))
                    {
                        sb.Append(T._("低于1:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(Default.NotApplicable);
                    }
                    else
                    {
                        sb.Append(T._("低于1:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(LanroVelar.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit + "    ");
                        sb.Append(LanroVelar.AlarmDelayLowerTempDesc[0] + "    ");
                        sb.Append(LanroVelar.TotalTimeDownTempDesc[0] + "    ");
                        sb.Append(LanroVelar.AlarmEventDownTemp[0] + "    ");
                        sb.Append(LanroVelar.AlarmStatusDownTempDesc[0]);
                    }
                    s.Append("\r\n" + sb);
                    sb.Clear();

                    if (LanroVelar.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(LanroVelar))
                    {
                        sb.Append(T._("低于2:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(Default.NotApplicable);
                    }
                    else
                    {
                        sb.Append(T._("低于2:") + "(" + Public.Sensor1Name + ")    ");
                        sb.Append(LanroVelar.LowerLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit + "    ");
                        sb.Append(LanroVelar.AlarmDelayLowerTempDesc[1] + "    ");
                        sb.Append(LanroVelar.TotalTimeDownTempDesc[1] + "    ");
                        sb.Append(LanroVelar.AlarmEventDownTemp[1] + "    ");
                        sb.Append(LanroVelar.AlarmStatusDownTempDesc[1]);
                    }
                    s.Append("\r\n" + sb);
                    sb.Clear();

                    // Second-sensor alarm rows use only index 0 of each side, giving one upper and
                    // one lower row. They are skipped under the same model 53256 condition as the
                    // summaries.
                    if (LanroVelar.Sensor2AlarmAviable)
                    {
                        //报警数据
                        if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置"))) { }
                        else
                        {
                            if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar))
                            {
                                sb.Append(T._("高于1:") + "(" + Public.Sensor2Name + ")    ");
                                sb.Append(Default.NotApplicable);
                            }
                            else
                            {
                                sb.Append(T._("高于1:") + "(" + Public.Sensor2Name + ")    ");
                                sb.Append(LanroVelar.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit + "    ");
                                sb.Append(LanroVelar.AlarmDelayUpperHumiDesc[0] + "    ");
                                sb.Append(LanroVelar.TotalTimeUpHumiDesc[0] + "    ");
                                sb.Append(LanroVelar.AlarmEventUpHumi[0] + "    ");
                                sb.Append(LanroVelar.AlarmStatusUpHumiDesc[0]);
                            }
                            s.Append("\r\n" + sb);
                            sb.Clear();

                            if (LanroVelar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(LanroVelar))
                            {
                                sb.Append(T._("低于1:") + "(" + Public.Sensor2Name + ")    ");
                                sb.Append(Default.NotApplicable);
                            }
                            else
                            {
                                sb.Append(T._("低于1:") + "(" + Public.Sensor2Name + ")    ");
                                sb.Append(LanroVelar.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit + "    ");
                                sb.Append(LanroVelar.AlarmDelayLowerHumiDesc[0] + "    ");
                                sb.Append(LanroVelar.TotalTimeDownHumiDesc[0] + "    ");
                                sb.Append(LanroVelar.AlarmEventDwonHumi[0] + "    ");
                                sb.Append(LanroVelar.AlarmStatusDownHumiDesc[0]);
                            }
                            s.Append("\r\n" + sb);
                            sb.Clear();
                        }
                    }
                }
            }
            // The first CRLF ends the last open line; the second leaves a blank line before the
            // table header.
            s.Append("\r\n");

            s.Append("\r\n");
            // Header widths depend on whether T.IsZhUI is true and on IsWin10. Each label is
            // right-aligned by PadLeft in the given width and followed directly by its unit.
            // Example: Chinese UI, single sensor, IsWin10 true gives widths 10, 20 and 20 for
            // index, time and temperature.
            if (T.IsZhUI())
            {
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    // In the model 53256 built-in case the header has no second-sensor column even
                    // though Sensor2AlarmAviable is true, matching the rows below, which omit
                    // Value2 in that case.
                    if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))
                    {
                        s.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 20 : 16, ' ') + T._("温度").ToString().PadLeft(IsWin10 ? 17 : 8, ' ') + Public.Sensor1Unit + "\r\n");
                    }
                    else
                    {
                        s.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 20 : 16, ' ') + T._("温度").ToString().PadLeft(17, ' ') + Public.Sensor1Unit + T._("湿度").ToString().PadLeft(10, ' ') + Public.Sensor2Unit + "\r\n");
                    }
                }
                else
                {
                    s.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 20 : 16, ' ') + T._("温度").ToString().PadLeft(IsWin10 ? 20 : 16, ' ') + Public.Sensor1Unit + "\r\n");
                }
            }
            else
            {
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))
                    {
                        s.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 25 : 25, ' ') + T._("温度").ToString().PadLeft(IsWin10 ? 18 : 16, ' ') + Public.Sensor1Unit + "\r\n");
                    }
                    else
                    {
                        s.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 25 : 25, ' ') + T._("温度").ToString().PadLeft(18, ' ') + Public.Sensor1Unit + T._("湿度").ToString().PadLeft(10, ' ') + Public.Sensor2Unit + "\r\n");
                    }
                }
                else
                {
                    s.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 25 : 26, ' ') + T._("温度").ToString().PadLeft(IsWin10 ? 18 : 16, ' ') + Public.Sensor1Unit + "\r\n");
                }
            }

            // Each RecordDT row needs Id, Time and Value1 columns, and Value2 when a second value
            // is printed; a missing column makes the indexer throw. Id and Time are right-aligned
            // in widths 10 and 30 whatever header widths were chosen above.
            foreach (DataRow item in LanroVelar.RecordDT.Rows)
            {
                s.Append(item["Id"].ToString().PadLeft(10, ' '));
                s.Append(item["Time"].ToString().PadLeft(30, ' '));
                string test = string.Empty;
                var chartdata = item["Value1"];
                // A DBNull reading prints as NC. Otherwise the boxed value is unboxed directly to
                // float, which throws InvalidCastException if the column holds another type such
                // as double. Convert.ToSingle runs only after that cast has succeeded.
                if (chartdata is DBNull)
                {
                    test = T._("NC");
                }
                else
                {
                    // A reading equal to Default.ErrorValueSoftware also prints as NC rather than
                    // as a number.
                    if (((float)item["Value1"]) == Default.ErrorValueSoftware || ((float)item["Value1"]) == Default.ErrorValueSoftware)
                    {
                        test = T._("NC");
                    }
                    else
                    {
                        // Math.Round rounds half to even on the value widened to double, and
                        // ToString uses the current culture. So 23.46 prints as 23.5, while 0.25,
                        // which is exact in binary, prints as 0.2 because ties go to the even
                        // digit.
                        test = Math.Round(Convert.ToSingle(item["Value1"]), 1).ToString();
                    }
                }

                {
                    // The first value is right-aligned in a 10-character field.
                    s.Append(test.PadLeft(10, ' '));
                }
                // The second value uses the same NC and rounding rules in a 17-character field. It
                // is skipped entirely under the same Sensor2AlarmAviable and model 53256
                // conditions as the header.
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置"))) { }
                    else
                    {
                        var chartdataBak2 = item["Value2"];
                        if (chartdataBak2 is DBNull)
                        {
                            test = T._("NC");
                        }
                        else
                        {
                            if (((float)item["Value2"]) == Default.ErrorValueSoftware || ((float)item["Value2"]) == Default.ErrorValueSoftware)
                            {
                                test = T._("NC");
                            }
                            else
                            {
                                test = Math.Round(Convert.ToSingle(item["Value2"]), 1).ToString();
                            }
                        }

                        {
                            s.Append(test.PadLeft(17, ' '));
                        }
                    }
                }
                // Unlike the setting lines, each table row ends with CRLF, so the text finishes
                // with a line break after the last record.
                s.Append("\r\n");
            }
            // The whole report is returned as one string; nothing is written out in this method.
            return s.ToString();

        }
        #endregion
    }
}
