/*
 * Builds the plain-text data report for a COM-protocol logger and writes text export files, adding
 * FDA signature and audit sections when that module is enabled. ExportTxt looks only at the first
 * device in the list: protocol mode 0 goes to spliceTxtContentUsb, and any other mode goes to
 * spliceTxtContentCom. spliceTxtContentCom turns the device's parameters, statistics, limits and
 * RecordDT rows into fixed-width lines, using formateParStr for the "name:value" fields. If it
 * fails it returns an empty string, and ExportTxt then reports the export as failed. GetMarkRecord
 * trims one model's mark text so it ends at its temperature unit, and the static fields here are
 * switches that every instance shares.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Text;
using tempbase2.Consts;
using System.Data;
using NPOI.SS.Util;
using tempbase2.Utils;
using System.Windows.Forms;
using tempbase2.Models;
using System.Drawing.Printing;
using Dt = iTextSharp.text;
using Dp = iTextSharp.text.pdf;
using System.IO;
using iTextSharp.text;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Public static export-type codes, mutable rather than const; the tests pass
        /// ExportTypePDFFull as the last argument of ExportPdfaSingleUsb.
        /// </summary>
        public static int ExportTypePDFSummary = 1;
        public static int ExportTypePDFDetail = 2;
        public static int ExportTypePDFFull = 3;

        /// <summary>
        /// 拼接com口文本格式报告
        /// </summary>
        /// <param name="LanroVelar"></param>
        /// <returns></returns>
        public String spliceTxtContentCom(Parameters LanroVelar)
        {
            try
            {
                // Centring uses gb2312 byte counts, where each Chinese character takes two bytes,
                // so half the byte count gives the title's display width in columns.
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding("gb2312");
                string strspace = "";
                char spacetemp = ' ';
                System.Text.StringBuilder Exporttxt = new System.Text.StringBuilder();
                int space = 40;
                space = ((strspace.PadRight(45 - encode.GetBytes(T._("数据报告")).Length / 2, spacetemp) + T._("数据报告")).Length) + 15;
                Exporttxt.Append(strspace.PadRight(45 - encode.GetBytes(T._("数据报告")).Length / 2, spacetemp) + T._("数据报告") + Environment.NewLine);
                // The timestamp is day, abbreviated month, two-digit year and 24-hour time, taken
                // from the local clock when the report is built.
                Exporttxt.Append(strspace.PadLeft(space, spacetemp) + T._("文件创建于:") + DateTime.Now.ToString("dd-MMM-yy HH:mm:ss") + Environment.NewLine);
                // The date line already ends in a newline, so the leading CRLF here leaves a blank
                // line before the first parameter; every later field also starts with its own
                // CRLF.
                Exporttxt.Append("\r\n" + formateParStr(T._("设备型号"), LanroVelar.ModelDesc));
                Exporttxt.Append("\r\n" + formateParStr(T._("序列号"), LanroVelar.SerialNum));
                Exporttxt.Append("\r\n" + formateParStr(T._("行程描述"), LanroVelar.TravelDesc));
                Exporttxt.Append("\r\n" + formateParStr(T._("记录间隔"), LanroVelar.IntervalDesc));
                Exporttxt.Append("\r\n" + formateParStr(T._("启动时间"), LanroVelar.LoggerStartTimeDSCForFENDELIOReport));
                Exporttxt.Append("\r\n" + formateParStr(T._("按键停止"), LanroVelar.ButtonStopAllowDesc));

                // Optional features the device does not support still get a line, showing
                // Default.NotApplicable, so the block always has the same set of fields.
                if (!LanroVelar.StroageModelAvailable)
                {
                    Exporttxt.Append("\r\n" + formateParStr(T._("存储方式"), Default.NotApplicable));
                }
                else
                {
                    Exporttxt.Append("\r\n" + formateParStr(T._("存储方式"), LanroVelar.StroageModelDesc));
                }
                if (LanroVelar.AlarmToneAllowAvailable)
                {
                    Exporttxt.Append("\r\n" + formateParStr(T._("报警音"), LanroVelar.AlarmToneAllowDesc));
                }
                else
                {
                    Exporttxt.Append("\r\n" + formateParStr(T._("报警音"), Default.NotApplicable));
                }
                if (!LanroVelar.IntervalShortenedAvailable)
                {
                    Exporttxt.Append("\r\n" + formateParStr(T._("超限间隔缩短"), Default.NotApplicable));
                }
                else
                {
                    Exporttxt.Append("\r\n" + formateParStr(T._("超限间隔缩短"), LanroVelar.IntervalShortenedDesc));
                }
                Exporttxt.Append("\r\n" + formateParStr(T._("已记录次数"), LanroVelar.RecordsNumberActual.ToString()));
                Exporttxt.Append("\r\n" + formateParStr(T._("平均动力学温度(MKT)"), LanroVelar.MKTDSC));
                Exporttxt.Append("\r\n" + formateParStr(T._("首条记录时间"), LanroVelar.FirstRecordTimeDSCForFendelioReport));
                Exporttxt.Append("\r\n" + formateParStr(T._("末条记录时间"), LanroVelar.LastRecordTIimeDSCForFendelioReport));
                String str = string.Empty;

                //最大值
                if (LanroVelar.MaxTemValue == Default.ErrorValueSoftware || LanroVelar.MaxTemValue == Default.ErrorValueSoftware)
                {
                    str = Default.NotApplicable;
                }
                else
                {
                    str = LanroVelar.MaxTemDSC + Consts.Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.MaxHumiValue == Default.ErrorValueSoftware || LanroVelar.MaxHumiValue == Default.ErrorValueSoftware)
                    {
                        str += "/" + Default.NotApplicable;
                    }
                    else
                    {
                        str += "/" + LanroVelar.MaxHumiDSC + Consts.Public.Sensor2Unit;
                    }
                }
                // The label names only Sensor1 even when the value also holds the second sensor's
                // figure after the slash.
                Exporttxt.Append("\r\n" + formateParStr(T._("最大值") + "(" + Consts.Public.Sensor1Name + ")", str));
                //最小值
                str = string.Empty;
                if (LanroVelar.MinTemValue == Default.ErrorValueSoftware || LanroVelar.MinTemValue == Default.ErrorValueSoftware)
                {
                    str = Consts.Default.NotApplicable;
                }
                else
                {
                    str = LanroVelar.MinTemDSC + Consts.Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.MinHumiValue == Default.ErrorValueSoftware || LanroVelar.MinHumiValue == Default.ErrorValueSoftware)
                    {
                        str += "/" + Consts.Default.NotApplicable;
                    }
                    else
                    {
                        str += "/" + LanroVelar.MinHumiDSC + Consts.Public.Sensor2Unit;
                    }
                }
                Exporttxt.Append("\r\n" + formateParStr(T._("最小值") + "(" + Consts.Public.Sensor1Name + ")", str));
                //平均值
                str = string.Empty;
                if (LanroVelar.AverageTemValue == Default.ErrorValueSoftware || LanroVelar.MinTemValue == Default.ErrorValueSoftware)
                {
                    str = Consts.Default.NotApplicable;
                }
                else
                {
                    str = LanroVelar.AverageTemDSC + Consts.Public.Sensor1Unit;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    if (LanroVelar.AverageHumiValue == Default.ErrorValueSoftware)
                    {
                        str += "/" + Consts.Default.NotApplicable;
                    }
                    else
                    {
                        str += "/" + LanroVelar.AverageHumiDSC + Consts.Public.Sensor2Unit;
                    }
                }
                Exporttxt.Append("\r\n" + formateParStr(T._("平均值") + "(" + Consts.Public.Sensor1Name + ")", str));
                str = string.Empty;
                // Unlike the statistics above, the first-alarm text has no error-value check and
                // is printed exactly as supplied.
                str = LanroVelar.FirstTiggeredTempDSCForFendelioReport.ToString();
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    str += "/" + LanroVelar.FirstTiggeredHumiDSCForFENDELIOReport;
                }
                Exporttxt.Append("\r\n" + formateParStr(T._("首次报警"), str));
                Exporttxt.Append("\r\n" + formateParStr(T._("记录时长"), LanroVelar.ElapsedTimeDesc.ToString()));

                // One builder is reused for each limit line and cleared before the next;
                // concatenating it with "\r\n" calls its ToString.
                StringBuilder tempStr = new StringBuilder();
                Exporttxt.Append("\r\n");
               
                tempStr.Append(T._("高于1:") + "(" + Consts.Public.Sensor1Name + ")");
                // Only index 0 of each limit array is reported. A limit equal to the device's
                // unused-limit value from UnsedUpperSensor1 prints as not applicable with no
                // spacing; otherwise the limit and its alarm status follow, each after four
                // spaces.
                if (LanroVelar.UpperLimitTempValue[0] == Consts.Public.UnsedUpperSensor1(LanroVelar))
                {
                    tempStr.Append(Consts.Default.NotApplicable);
                }
                else
                {
                    tempStr.Append("    " + LanroVelar.UpperLimitTempDSC[0] + Consts.Public.Sensor1Unit);
                    tempStr.Append("    " + LanroVelar.AlarmStatusUpTempDesc[0]);
                }
                Exporttxt.Append(tempStr + "\r\n");

                tempStr.Clear();
                tempStr.Append(T._("低于1:") + "(" + Consts.Public.Sensor1Name + ")");
                if (LanroVelar.LowerLimitTempValue[0] == Consts.Public.UnsedLowerSensor1(LanroVelar))
                {
                    tempStr.Append(Consts.Default.NotApplicable);
                }
                else
                {
                    tempStr.Append("    " + LanroVelar.LowerLimitTempDSC[0] + Consts.Public.Sensor1Unit);
                    tempStr.Append("    " + LanroVelar.AlarmStatusDownTempDesc[0]);
                }
                Exporttxt.Append(tempStr + "\r\n");

                // Humidity limit lines appear only when Sensor2AlarmAviable is set, so
                // single-channel reports have two limit lines instead of four.
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    tempStr.Clear();
                    tempStr.Append(T._("高于1:") + "(" + Consts.Public.Sensor2Name + ")");
                    if (LanroVelar.UpperLimitHumiValue[0] == Consts.Public.UnsedUpperSensor2(LanroVelar))
                    {
                        tempStr.Append(Consts.Default.NotApplicable);
                    }
                    else
                    {
                        tempStr.Append("    " + LanroVelar.UpperLimitHumiDSC[0] + Consts.Public.Sensor2Unit);
                        tempStr.Append("    " + LanroVelar.AlarmStatusUpHumiDesc[0]);
                    }
                    Exporttxt.Append(tempStr + "\r\n");

                    tempStr.Clear();
                    tempStr.Append(T._("低于1:") + "(" + Consts.Public.Sensor2Name + ")");
                    if (LanroVelar.LowerLimitHumiValue[0] == Consts.Public.UnsedLowerSensor2(LanroVelar))
                    {
                        tempStr.Append(Consts.Default.NotApplicable);
                    }
                    else
                    {
                        tempStr.Append("    " + LanroVelar.LowerLimitHumiDSC[0] + Consts.Public.Sensor2Unit);
                        tempStr.Append("    " + LanroVelar.AlarmStatusDownHumiDesc[0]);
                    }
                    Exporttxt.Append(tempStr + "\r\n");
                }
                Exporttxt.Append("\r\n");
                Exporttxt.Append("\r\n");
                // The header widths depend on IsWin10 (30 or 26 for the time heading, and 10 or 8
                // for the single-channel temperature heading), while the data rows below always
                // pad the time to 30.
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    Exporttxt.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 30 : 26, ' ') + T._("温度").ToString().PadLeft(7, ' ') + Consts.Public.Sensor1Unit + T._("湿度").ToString().PadLeft(10, ' ') + Consts.Public.Sensor2Unit + "\r\n");
                }
                else
                {
                    Exporttxt.Append(T._("序号").ToString().PadLeft(10, ' ') + T._("时间").ToString().PadLeft(IsWin10 ? 30 : 26, ' ') + T._("温度").ToString().PadLeft(IsWin10 ? 10 : 8, ' ') + Consts.Public.Sensor1Unit + "\r\n");
                }
                // Writes one line per RecordDT row in table order. Each row needs columns Id, Time
                // and Value1, and also Value2 when the second sensor is enabled.
                foreach (DataRow row in LanroVelar.RecordDT.Rows)
                {
                    Exporttxt.Append(row["Id"].ToString().PadLeft(10, ' '));
                    Exporttxt.Append(row["Time"].ToString().PadLeft(30, ' '));
                    String value = string.Empty;
                    object obj = row["Value1"];
                    // A DBNull cell, meaning nothing was recorded for that channel in that row,
                    // prints as the "NC" text, the same as a reading equal to ErrorValueSoftware.
                    if (obj is DBNull)
                    {
                        value = T._("NC");
                    }
                    else
                    {
                        // The (float) cast unboxes, so the cell must hold a float. A double or any
                        // other type throws InvalidCastException, and the catch below then turns
                        // the whole report into an empty string.
                        if ((float)row["Value1"] == Consts.Default.ErrorValueSoftware || (float)row["Value1"] == Consts.Default.ErrorValueSoftware)
                        {
                            value = T._("NC");
                        }
                        else
                        {
                            // Rounds to one decimal place; for example, 20.54f becomes 20.5 and
                            // 31.5f stays 31.5.
                            value = Math.Round(Convert.ToSingle(row["Value1"]), 1).ToString();
                        }
                    }
                    Exporttxt.Append(value.PadLeft(10, ' '));
                    if (LanroVelar.Sensor2AlarmAviable)
                    {
                        object obj2 = row["Value2"];
                        {
                            if (obj2 is DBNull)
                            {
                                value = T._("NC");
                            }
                            else
                            {
                                if ((float)row["Value2"] == Consts.Default.ErrorValueSoftware || (float)row["Value2"] == Consts.Default.ErrorValueSoftware)
                                {
                                    value = T._("NC");
                                }
                                else
                                {
                                    value = Math.Round(Convert.ToSingle(row["Value2"]), 1).ToString();
                                }
                            }
                            // The second channel is padded to 15 columns rather than 10, because
                            // its heading sits further right after the temperature unit.
                            Exporttxt.Append(value.PadLeft(15, ' '));
                        }
                    }
                    Exporttxt.Append("\r\n");
                }
                return Exporttxt.ToString();
            }
            catch (Exception )
            {
                return "";
            }
        }

        /// <summary>
        /// 格式化输出
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private String formateParStr(String name, String value)
        {
            // No space follows the colon, so a serial of C410012345 gives "<label>:C410012345".
            return string.Format("{0}:{1}", name, value);
        }

        /// <summary>
        /// 导出纯文本文件
        /// </summary>
        /// <param name="ListPar"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public Boolean ExportTxt(List<Parameters> ListPar, String filePath)
        {
            try
            {
                String txtcontent = string.Empty;
                // Only ListPar[0] is exported; an empty list throws ArgumentOutOfRangeException,
                // which the catch turns into false. The USB builder's result is not checked for
                // emptiness here, unlike the COM builder's.
                if (ListPar[0].DeviceProtocolMode == 0)
                {
                    txtcontent = spliceTxtContentUsb(ListPar[0]);
                }
                else
                {
                    txtcontent = spliceTxtContentCom(ListPar[0]);
                    if (string.IsNullOrEmpty(txtcontent))
                    {
                        return false;
                    }
                }

                // The signature section comes before the audit section, and both follow the report
                // body; each helper returns "" when it has nothing to add.
                if (Consts.Public.EnableFDAModule)
                { // FDA 模块功能
                    string signInfos = genFdaSignInfos4Txt(ListPar[0]);
                    string userLogs = genFdaUserLogs4Txt(ListPar[0]);
                    txtcontent += signInfos;
                    txtcontent += userLogs;
                }

                // FileMode.Create truncates any existing file, so a repeated export replaces the
                // earlier text instead of appending to it. The bytes written depend on the
                // runtime's Encoding.Default.
                FileStream fs = new FileStream(filePath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
                // Adds one final CRLF after the content, whose last data line already ends in one.
                sw.Write(txtcontent + "\r\n");
                sw.Flush();
                sw.Close();
                fs.Close();
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Produces the FDA signature table: a blank line, a heading, a column header row, then one
        /// row per SignInfo returned by getSignInfos.
        /// </summary>
        private string genFdaSignInfos4Txt(Parameters p)
        {
            // The module check is repeated here, so this method also returns nothing when it is
            // called apart from ExportTxt.
            if (!Consts.Public.EnableFDAModule)
            {
                return string.Empty;
            }

            List<SignInfo> signInfos = getSignInfos(p);
            // With no signatures, no heading is written, so the report does not end in an empty
            // section.
            if (signInfos.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(T._("签名信息"));

            // Only the header widths change with T.IsZhUI(); data rows always use widths of 10,
            // 15, 15 and 18, then the time.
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

            foreach (var log in signInfos)
            {
                sb.Append(log.Index.ToString().PadRight(10, ' '));
                sb.Append(log.Username.PadRight(15, ' '));
                sb.Append(log.Fullname.PadRight(15, ' '));
                sb.Append(log.Meaning.PadRight(18, ' '));
                // The signing time uses the same day-month-year and 24-hour format as the report's
                // creation line.
                sb.Append(log.Time.ToString("dd-MMM-yy HH:mm:ss"));
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Produces the FDA audit table in the same layout pattern as the signature table, with one
        /// row per UserLog from getLogInfos.
        /// </summary>
        private string genFdaUserLogs4Txt(Parameters p)
        {
            if (!Consts.Public.EnableFDAModule)
            {
                return string.Empty;
            }

            List<UserLog> logInfos = getLogInfos(p);
            if (logInfos.Count == 0)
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

            foreach (var log in logInfos)
            {
                sb.Append(log.CreatedAt.ToString("dd-MMM-yy HH:mm:ss").PadRight(25, ' '));
                sb.Append(log.Username.PadRight(15, ' '));
                // Each action is passed through T._ row by row, and Details is appended unpadded
                // as the last column, so long details do not shift the other columns.
                sb.Append(T._(log.Action).PadRight(18, ' '));
                sb.Append(log.Details);
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Static, so a value set for one export stays in effect for every ExportReport instance
        /// until it is changed.
        /// </summary>
        public static Boolean PDFAFlag = false;

        /// <summary>
        /// 获取标记数据 
        /// </summary>
        /// <param name="uSBParameters"></param>
        /// <param name="markRecord"></param>
        /// <returns></returns>
        public String GetMarkRecord(USBParameters uSBParameters, String markRecord)
        {
            // The original text is the fallback; it is returned unchanged whenever the model check
            // fails or an exception occurs.
            String markRecordDec = markRecord;
            try
            {   
                // T1Pro1 内置传感器 特殊处理单位
                if (uSBParameters.ModelValue == 53256 && uSBParameters.SensorTypeTempDesc == T._("内置"))
                {
                    if (markRecordDec != "  ")
                    {
                        // Example: "12.3°C 45%" has "°C" at index 4, Remove(4) leaves "12.3", and
                        // adding the unit back gives "12.3°C".
                        int index = markRecordDec.IndexOf("°C");
                        // An index of 0 (text starting with the unit) or -1 (unit absent) leaves
                        // the text unchanged.
                        if (index > 0 && index < markRecordDec.Length)
                        {
                            string tempStr = markRecordDec.Remove(index);
                            if (index < markRecordDec.Length)
                            {
                                tempStr += "°C";
                            }
                            markRecordDec = tempStr;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // For example, a null markRecord for the matching model makes IndexOf throw, and
                // null is returned.
                return markRecord;
            }
            return markRecordDec;
        }

        /// <summary>
        /// A static display switch, shared across all instances, that the code shown here never
        /// reads.
        /// </summary>
        public static Boolean ShowLimitLine = false;
    }
}
