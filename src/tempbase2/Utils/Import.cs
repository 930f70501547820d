/*
 * Reads a CSV file line by line and turns each line holding a time followed by a number into one
 * row of a table from Public.CreateTable. It reports progress through EProgress after every line.
 * The filled table replaces par.RecordDT, and the statistics are then recalculated.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using tempbase2.Consts;
using tempbase2.Models;

namespace tempbase2.Utils
{
    /// <summary>
    /// 导入记录仪生成的 CSV 文件：每条记录一行，时间后面依次是各通道的值，表头等其他行跳过
    /// </summary>
    public static class Import
    {
        /// <summary>
        /// 导入进度（当前行，总行数）
        /// </summary>
        public static Action<int, int> EProgress;

        /// <summary>
        /// 把 CSV 的记录放进 par 的记录表并重算统计值；没有记录或读取失败时返回 null
        /// </summary>
        public static Parameters GetParametersByCSV(Parameters par, string fileName)
        {
            try
            {
                string[] lines = File.ReadAllLines(fileName);
                DataTable dt = Public.CreateTable();
                for (int i = 0; i < lines.Length; i++)
                {
                    // Comma, semicolon and tab all split fields; quotes and spaces are trimmed
                    // from each field before parsing.
                    string[] fields = lines[i].Split(new[] { ',', ';', '\t' });
                    // Looks for the first field that parses as a time in invariant culture with a
                    // number right after it; stopping at Length-1 keeps k+1 in range. The break
                    // means each line gives at most one row.
                    for (int k = 0; k < fields.Length - 1; k++)
                    {
                        DateTime time;
                        float value1;
                        if (DateTime.TryParse(fields[k].Trim('"', ' '), CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                            && float.TryParse(fields[k + 1].Trim('"', ' '), NumberStyles.Float, CultureInfo.InvariantCulture, out value1))
                        {
                            float value2;
                            DataRow row = dt.NewRow();
                            // Id and num are both the row's 1-based position in the table, so the
                            // third imported row gets 3, whichever source line it came from.
                            row["Id"] = dt.Rows.Count + 1;
                            row["num"] = dt.Rows.Count + 1;
                            row["Time"] = time;
                            row["Value1"] = value1;
                            // The second channel is optional: when the field after Value1 is
                            // missing or not a number, Value2 is left unset.
                            if (k + 2 < fields.Length && float.TryParse(fields[k + 2].Trim('"', ' '), NumberStyles.Float, CultureInfo.InvariantCulture, out value2))
                            {
                                row["Value2"] = value2;
                            }
                            row["Mark"] = false;
                            row["Pause"] = false;
                            row["Stop"] = false;
                            dt.Rows.Add(row);
                            break;
                        }
                    }
                    // Reported for every line, skipped ones included, so the count reaches the
                    // total number of lines.
                    EProgress?.Invoke(i + 1, lines.Length);
                }
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                par.RecordDT = dt;
                par.CalculateParameters();
                return par;
            }
            catch (Exception)
            {
                // Any read or parse exception returns null, the same as a file without records.
                return null;
            }
        }
    }
}
