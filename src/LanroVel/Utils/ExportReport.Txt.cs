/*
 * Builds the plain-text data report for a logger and writes it to a file. spliceTxtContentCom
 * assembles the report from a Parameters object: a centered title and creation time, one
 * "name:value" line per setting and statistic, the alarm limit lines, then a fixed-width table
 * with one line per row of RecordDT. ExportTxt chooses the USB or COM builder from the first
 * Parameters' DeviceProtocolMode. It adds the FDA signature and audit sections when that module is
 * enabled, then appends the whole text to the target file. GetMarkRecord separately trims a
 * repeated temperature sign from a mark string for one device model.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using LanroVel.Models;
using LanroVel.Consts;

namespace LanroVel.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Returns the full report text, or an empty string if any step throws. Examples are a
        /// missing DataTable column or a Value1/Value2 cell that is not a Single. ExportTxt treats
        /// that empty string as a failed export. Sensor 2 values, limit lines and the humidity
        /// column appear only when Sensor2AlarmAviable is true.
        /// </summary>
        public string spliceTxtContentCom(Parameters LanroVelar)
        {
            try
            {
                // GB2312 is used only to measure the title's byte width for centering; ExportTxt
                // writes the report itself with Encoding.Default.
                Encoding encoding = Encoding.GetEncoding("gb2312");
                string padvalue = " ";
                char padchar = ' ';
                StringBuilder txtstring = new StringBuilder();
                int intTitleLeng = 40;
                // The title is preceded by 45 minus half its GB2312 byte count in spaces. For a
                // four-character Chinese title (8 bytes) that is 41 spaces, so the line is 45
                // characters and intTitleLeng becomes 60; the initial 40 is always overwritten. A
                // title of 92 or more bytes gives a negative width, PadRight throws, and the
                // method returns an empty string.
                intTitleLeng = (padvalue.PadRight(45 - encoding.GetBytes(T._("数据报告")).Length / 2, padchar) + T._("数据报告")).Length + 15;
                txtstring.Append(padvalue.PadRight(45 - encoding.GetBytes(T._("数据报告")).Length / 2, padchar) + T._("数据报告") +
                    Environment.NewLine);
                // The creation-time line is indented by intTitleLeng spaces so it sits right of
                // the title; the month is the current culture's abbreviated name.
                txtstring.Append(padvalue.PadLeft(intTitleLeng, padchar) + T._("文件创建于:") + DateTime.Now.ToString("dd-MMM-yy HH:mm:ss") + Environment.NewLine);
                // Each setting is one "name:value" line. The line break is written before the
                // entry, so the block starts on a new line after the timestamp.
                txtstring.Append("\r\n" + formateParStr(T._("设备型号"), LanroVelar.ModelDesc));
                txtstring.Append("\r\n" + formateParStr(T._("序列号"), LanroVelar.SerialNum));
                txtstring.Append("\r\n" + formateParStr(T._("行程描述"), LanroVelar.TravelDesc));
                txtstring.Append("\r\n" + formateParStr(T._("记录间隔"), LanroVelar.IntervalDesc));
                txtstring.Append("\r\n" + formateParStr(T._("启动时间"), LanroVelar.LoggerStartTimeDSCForIMECReport));
                txtstring.Append("\r\n" + formateParStr(T._("按键停止"), LanroVelar.ButtonStopAllowDesc));
                // For the three optional features, the device's description is printed only when
                // its Available flag is true; otherwise Default.NotApplicable is shown.
                if (!LanroVelar.StroageModelAvailable)
                {
                    txtstring.Append("\r\n" + formateParStr(T._("存储方式"), Default.NotApplicable));
                }
                else
                {
                    txtstring.Append("\r\n" + formateParStr(T._("存储方式"), LanroVelar.StroageModelDesc));
                }
                if (LanroVelar.AlarmToneAllowAvailable)
                {
                    txtstring.Append("\r\n" + formateParStr(T._("报警音"), LanroVelar.AlarmToneAllowDesc));
                }
                else
                {
                    txtstring.Append("\r\n" + formateParStr(T._("报警音"), Default.NotApplicable));
                }
                if (!LanroVelar.IntervalShortenedAvailable)
                {
                    txtstring.Append("\r\n" + formateParStr(T._("超限间隔缩短"), Default.NotApplicable));
                }
                else
                {
                    txtstring.Append("\r\n" + formateParStr(T._("超限间隔缩短"), LanroVelar.IntervalShortenedDesc));
                }
                txtstring.Append("\r\n" + formateParStr(T._("已记录次数"), LanroVelar.RecordsNumberActual.ToString()));
                txtstring.Append("\r\n" + formateParStr(T._("平均动力学温度(MKT)"), LanroVelar.MKTDSC));
                txtstring.Append("\r\n" + formateParStr(T._("首条记录时间"), LanroVelar.FirstRecordTimeDSCForImecReport));
                txtstring.Append("\r\n" + formateParStr(T._("末条记录时间"), LanroVelar.LastRecordTIimeDSCForImecReport));
                // The max, min and average lines each combine both sensors into one value: sensor
                // 1's text plus its unit, then, when sensor 2 is present, "/" and sensor 2's text
                // plus unit, giving "<value1><unit1>/<value2><unit2>". A value equal to
                // Default.ErrorValueSoftware marks a missing reading and is replaced by
                // Default.NotApplicable for that half only.
                string tempAndhumiString = string.Empty;
                if (LanroVelar.MaxTemValue == Default.ErrorValueSoftware || LanroVelar.MaxTemValue == Default.ErrorValueSoftware)
                {
                    tempAndhumiString = Default.NotApplicable;
                }
                else
                {
                    tempAndhumiString = LanroVelar.MaxTemDSC + Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.MaxHumiValue == Default.ErrorValueSoftware || LanroVelar.MaxHumiValue == Default.ErrorValueSoftware)
                    {
                        tempAndhumiString += "/" + Default.NotApplicable;
                    }
                    else
                    {
                        tempAndhumiString += "/" + LanroVelar.MaxHumiDSC + Public.Sensor2Unit;
                    }
                }
                // The label carries only Sensor1Name, even when the sensor 2 half is appended.
                txtstring.Append("\r\n" + formateParStr(T._("最大值") + "(" + Public.Sensor1Name + ")", tempAndhumiString));

                tempAndhumiString = string.Empty;
                if (LanroVelar.MinTemValue == Default.ErrorValueSoftware || LanroVelar.MinTemValue == Default.ErrorValueSoftware)
                {
                    tempAndhumiString = Default.NotApplicable;
                }
                else
                {
                    tempAndhumiString = LanroVelar.MinTemDSC + Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.MinHumiValue == Default.ErrorValueSoftware || LanroVelar.MinHumiValue == Default.ErrorValueSoftware)
                    {
                        tempAndhumiString += "/" + Default.NotApplicable;
                    }
                    else
                    {
                        tempAndhumiString += "/" + LanroVelar.MinHumiDSC + Public.Sensor2Unit;
                    }
                }
                txtstring.Append("\r\n" + formateParStr(T._("最小值") + "(" + Public.Sensor1Name + ")", tempAndhumiString));

                tempAndhumiString = string.Empty;
                if (LanroVelar.AverageTemValue == Default.ErrorValueSoftware || LanroVelar.MinTemValue == Default.ErrorValueSoftware)
                {
                    tempAndhumiString = Default.NotApplicable;
                }
                else
                {
                    tempAndhumiString = LanroVelar.AverageTemDSC + Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.AverageHumiValue == Default.ErrorValueSoftware)
                    {
                        tempAndhumiString += "/" + Default.NotApplicable;
                    }
                    else
                    {
                        tempAndhumiString += "/" + LanroVelar.AverageHumiDSC + Public.Sensor2Unit;
                    }
                }
                txtstring.Append("\r\n" + formateParStr(T._("平均值") + "(" + Public.Sensor1Name + ")", tempAndhumiString));


                tempAndhumiString = string.Empty;
                // The first-alarm texts are used as given, with no sentinel check and no units
                // appended.
                tempAndhumiString = LanroVelar.FirstTiggeredTempDSCForImecReport.ToString();

                if (LanroVelar.Sensor2AlarmAviable)
                {
                    tempAndhumiString += "/" + LanroVelar.FirstTiggeredHumiDSCForIMECReport;
                }
                txtstring.Append("\r\n" + formateParStr(T._("首次报警"), tempAndhumiString));
                txtstring.Append("\r\n" + formateParStr(T._("记录时长"),
                   LanroVelar.ElapsedTimeDesc.ToString()));
                // sbLimitParams is reused for each limit line and cleared before the next one;
                // only index 0 of each limit and alarm-status array is reported.
                StringBuilder sbLimitParams = new StringBuilder();
                txtstring.Append("\r\n");
                sbLimitParams.Append(T._("高于1:") + "(" + Public.Sensor1Name + ")");
                // A limit equal to the value Public.UnsedUpperSensor1 returns for this device
                // counts as not set and prints Default.NotApplicable. Otherwise the line shows the
                // limit with its unit, then the alarm status, each after four spaces.
                if (LanroVelar.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(LanroVelar))
                {
                    sbLimitParams.Append(Default.NotApplicable);
                }
                else
                {
                    sbLimitParams.Append("    " + LanroVelar.UpperLimitTempDSC[0] + Public.Sensor1Unit);
                    sbLimitParams.Append("    " + LanroVelar.AlarmStatusUpTempDesc[0]);
                }
                txtstring.Append(sbLimitParams + "\r\n");
                sbLimitParams.Clear();
                sbLimitParams.Append(T._("低于1:") + "(" + Public.Sensor1Name + ")");
                if (LanroVelar.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(LanroVelar))
                {
                    sbLimitParams.Append(Default.NotApplicable);
                }
                else
                {
                    sbLimitParams.Append("    " + LanroVelar.LowerLimitTempDSC[0] + Public.Sensor1Unit);
                    sbLimitParams.Append("    " + LanroVelar.AlarmStatusDownTempDesc[0]);
                }
                txtstring.Append(sbLimitParams + "\r\n");
                // The two sensor 2 limit lines use the same layout and the same "not set" rule,
                // applied to the sensor 2 values.
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    sbLimitParams.Clear();
                    sbLimitParams.Append(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                    if (LanroVelar.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(LanroVelar))
                    {
                        sbLimitParams.Append(Default.NotApplicable);
                    }
                    else
                    {
                        sbLimitParams.Append("    " + LanroVelar.UpperLimitHumiDSC[0] + Public.Sensor2Unit);
                        sbLimitParams.Append("    " + LanroVelar.AlarmStatusUpHumiDesc[0]);
                    }
                    txtstring.Append(sbLimitParams + "\r\n");
                    sbLimitParams.Clear();
                    sbLimitParams.Append(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                    if (LanroVelar.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(LanroVelar))
                    {
                        sbLimitParams.Append(Default.NotApplicable);
                    }
                    else
                    {
                        sbLimitParams.Append("    " + LanroVelar.LowerLimitHumiDSC[0] + Public.Sensor2Unit);
                        sbLimitParams.Append("    " + LanroVelar.AlarmStatusDownHumiDesc[0]);
                    }
                    txtstring.Append(sbLimitParams + "\r\n");
                }
                //data
                txtstring.Append("\r\n");
                txtstring.Append("\r\n");
                // Each heading is right-aligned in a fixed width, and the time heading's width
                // depends on IsWin10 (30 or 26). Without sensor 2, the temperature heading is
                // widened and no humidity column follows.
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    txtstring.Append(
                        T._("序号").ToString().PadLeft(10, ' ')
                        + T._("时间").ToString().PadLeft(IsWin10 ? 30 : 26, ' ')
                        + T._("温度").ToString().PadLeft(7, ' ')
                        + Public.Sensor1Unit
                        + T._("湿度").ToString().PadLeft(10, ' ')
                        + Public.Sensor2Unit
                        + "\r\n");
                }
                else
                {
                    txtstring.Append(
                        T._("序号").ToString().PadLeft(10, ' ')
                        + T._("时间").ToString().PadLeft(IsWin10 ? 30 : 26, ' ')
                        + T._("温度").ToString().PadLeft(IsWin10 ? 10 : 8, ' ')
                        + Public.Sensor1Unit
                        + "\r\n");
                }
                // Each row needs Id, Time and Value1 columns, plus Value2 when sensor 2 is
                // present. Cells are right-aligned to widths of 10, 30, 10 and 15 characters.
                foreach (DataRow row in LanroVelar.RecordDT.Rows)
                {
                    //索引
                    txtstring.Append(row["Id"].ToString().PadLeft(10, ' '));
                    //时间
                    txtstring.Append(row["Time"].ToString().PadLeft(30, ' '));
                    //温度数据
                    string strTT = string.Empty;
                    // A DBNull cell or the Default.ErrorValueSoftware sentinel prints as the
                    // translated NC. Any other value is rounded to one decimal with the current
                    // culture's separator, e.g. 23.46 becomes "23.5".
                    if (row["Value1"] is System.DBNull)//处理null
                    {
                        strTT = T._("NC");
                    }
                    else
                    {
                        // The direct (Single) unboxing throws if the column holds another numeric
                        // type, which ends the method through the catch with an empty result.
                        if ((Single)row["Value1"] == Default.ErrorValueSoftware || (Single)row["Value1"] == Default.ErrorValueSoftware)
                        {
                            strTT = T._("NC");
                        }
                        else
                        {
                            strTT = Math.Round(Convert.ToSingle(row["Value1"]), 1).ToString();
                        }
                    }
                    txtstring.Append(strTT.PadLeft(10, ' '));
                    if (LanroVelar.Sensor2AlarmAviable)
                    {
                        //湿度数据
                        if (row["Value2"] is System.DBNull)//处理null
                        {
                            strTT = T._("NC");
                        }
                        else
                        {
                            if ((Single)row["Value2"] == Default.ErrorValueSoftware || (Single)row["Value2"] == Default.ErrorValueSoftware)
                            {
                                strTT = T._("NC");
                            }
                            else
                            {
                                strTT = Math.Round(Convert.ToSingle(row["Value2"]), 1).ToString();
                            }
                        }
                        txtstring.Append(strTT.PadLeft(15, ' '));
                    }
                    txtstring.Append("\r\n");
                }
                return txtstring.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Joins label and value as "label:value" with no space; a null value leaves just "label:".
        /// </summary>
        private string formateParStr(string name, string value)
        {
            return string.Format("{0}:{1}", name, value);
        }

        /// <summary>
        /// Exports only the first Parameters in the list; an empty list throws inside the try and
        /// returns false. Returns true once the text is written and the file closed.
        /// </summary>
        public bool ExportTxt(List<Parameters> ListPar, string filePath)
        {
            try
            {
                string fullReadtxtCotent = string.Empty;
                // DeviceProtocolMode 0 uses spliceTxtContentUsb; any other mode uses the COM
                // builder above. Only the COM path turns an empty result into a failed export.
                if (ListPar[0].DeviceProtocolMode == 0)
                {
                    fullReadtxtCotent = spliceTxtContentUsb(ListPar[0]);
                }
                else
                {
                    fullReadtxtCotent = spliceTxtContentCom(ListPar[0]);
                    if (string.IsNullOrEmpty(fullReadtxtCotent))
                    {
                        return false;
                    }
                }
                // The signature and audit sections follow the report body; each helper returns an
                // empty string when it has nothing to add.
                if (Public.EnableFDAModule)
                {
                    string signInfos = genFdaSignInfos4Txt(ListPar[0]);
                    string userLogs = genFdaUserLogs4Txt(ListPar[0]);
                    fullReadtxtCotent += signInfos;
                    fullReadtxtCotent += userLogs;
                }

                // FileMode.Append creates the file if needed and otherwise writes at its end.
                // Exporting twice to one path therefore leaves both reports in the file, each
                // followed by an extra line break.
                FileStream txtfs = new FileStream(filePath, FileMode.Append);
                StreamWriter txtsw = new StreamWriter(txtfs, Encoding.Default);
                txtsw.Write(fullReadtxtCotent + "\r\n");
                txtsw.Flush();
                txtsw.Close();
                txtfs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a signature section: a blank line, a translated heading, a column header and one
        /// line per entry from getSignInfos. It returns an empty string when the FDA module is off
        /// or there are no entries. A null Username, Fullname or Meaning throws here, and ExportTxt
        /// turns that into a false result.
        /// </summary>
        private string genFdaSignInfos4Txt(Parameters p)
        {
            if (!Public.EnableFDAModule)
            {
                return string.Empty;
            }

            var signInfos = getSignInfos(p);
            if (signInfos.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(T._("签名信息"));
            // Header widths are 8/12/11/18 for the Chinese UI and 10/15/15/20 for other languages.
            // Data lines always use 10/15/15/18 and leave the time unpadded as the last column.
            if (T.IsZhUI())
            {
                sb.Append(T._("序号").PadRight(8, ' '));
                sb.Append(T._("用户名").PadRight(12, ' '));
                sb.Append(T._("真实姓名").PadRight(11, ' '));
                sb.Append(T._("签注").PadRight(18, ' '));
                sb.AppendLine(T._("签名时间").PadRight(15, ' '));
            }
            else
            {
                sb.Append(T._("序号").PadRight(10, ' '));
                sb.Append(T._("用户名").PadRight(15, ' '));
                sb.Append(T._("真实姓名").PadRight(15, ' '));
                sb.Append(T._("签注").PadRight(20, ' '));
                sb.AppendLine(T._("签名时间").PadRight(15, ' '));
            }

            foreach (var info in signInfos)
            {
                sb.Append(info.Index.ToString().PadRight(10, ' '));
                sb.Append(info.Username.PadRight(15, ' '));
                sb.Append(info.Fullname.PadRight(15, ' '));
                sb.Append(info.Meaning.PadRight(18, ' '));
                sb.Append(info.Time.ToString("dd-MMM-yy HH:mm:ss"));
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the audit section the same way from getLogInfos. It is empty when the module is
        /// off or there are no entries; otherwise it has a heading, a header line and one line per
        /// log entry.
        /// </summary>
        private string genFdaUserLogs4Txt(Parameters p)
        {
            if (!Public.EnableFDAModule)
            {
                return string.Empty;
            }

            var userLogs = getLogInfos(p);
            if (userLogs.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(T._("审计"));
            if (T.IsZhUI())
            {
                sb.Append(T._("时间").PadRight(23, ' '));
                sb.Append(T._("用户名").PadRight(12, ' '));
                sb.Append(T._("操作").PadRight(21, ' '));
                sb.AppendLine(T._("详情"));
            }
            else
            {
                sb.Append(T._("时间").PadRight(25, ' '));
                sb.Append(T._("用户名").PadRight(15, ' '));
                sb.Append(T._("操作").PadRight(20, ' '));
                sb.AppendLine(T._("详情"));
            }

            foreach (var log in userLogs)
            {
                // Each entry shows its creation time padded to 25 characters and the user name
                // padded to 15. Then comes the action, passed through T._ and padded to 18, and
                // finally the details unpadded.
                sb.Append(log.CreatedAt.ToString("dd-MMM-yy HH:mm:ss").PadRight(25, ' '));
                sb.Append(log.Username.PadRight(15, ' '));
                sb.Append(T._(log.Action).PadRight(18, ' '));
                sb.Append(log.Details);
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Export type codes and two flags are held as static fields, so all ExportReport
        /// instances, and any code reading them, share the same writable values.
        /// </summary>
        public static int ExportTypePDFSummary = 1;
        public static int ExportTypePDFDetail = 2;
        public static int ExportTypePDFFull = 3;
        public static bool PDFAFlag = false;
        public static bool ShowLimitLine = false;

        /// <summary>
        /// 说明：内置探头的设备需要处理标注中重复显示的温度符号
        /// </summary>
        public string GetMarkRecord(USBParameters uSBParameters, string markRecord)
        {
            // desc starts as the input, so every path that skips the trimming returns the mark
            // unchanged.
            string desc = markRecord;
            try
            {
                //内置探头需要处理显示符号问题
                if (uSBParameters.ModelValue == 53256
                    && uSBParameters.SensorTypeTempDesc == T._("内置"))
                {
                    // This runs only for the model value and built-in sensor type tested above,
                    // and only when the mark is not exactly two spaces. Everything from the first
                    // "°C" on is cut off and a single "°C" is appended. So "12.5°C°C" becomes
                    // "12.5°C", and "12.5°C x" also becomes "12.5°C".
                    if (desc != "  ")
                    {
                        int firstIndex = desc.IndexOf("°C");
                        // A mark that starts with "°C" (index 0) or contains none (index -1) is
                        // left as it is.
                        if (firstIndex > 0 && firstIndex < desc.Length)
                        {
                            string markredess = desc.Remove(firstIndex);//用于去除重复显示的°C符号
                            if (firstIndex < desc.Length)
                            {
                                markredess += "°C";
                            }
                            desc = markredess;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including one from a null argument, returns the original mark.
                return markRecord;
            }
            return desc;
        }
    }

}
