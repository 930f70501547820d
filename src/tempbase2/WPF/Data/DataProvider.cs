/*
 * Static helpers for a WPF front end: formatting numbers by truncation, turning a count of seconds
 * into a time on today's date, building combo-box items, finding a TextBlock in a Grid cell,
 * mapping day counts to an interval index, validating device serial numbers by model code, and
 * loading encrypted parameter files. The serial checks branch on an integer model value: USB
 * models expect 12-character serials tested by prefix, digits and a numeric tail, many of them
 * through CheckSerial, while COM models expect 10-character serials. Config loading runs in three
 * steps: the file is read as GB2312 text, ParameterTemplate.TextDecrypt is called with the string
 * "ecfg", and an XML reader copies known elements into a USBParameters or COMParameters object.
 * Most methods catch exceptions and return a fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Controls;
using tempbase2.Utils;
using System.Xml;
using tempbase2.Models;
using static tempbase2.WPF.Data.ComBoxItemSource;

namespace tempbase2.WPF.Data
{
    public static class DataProvider
    {
        /// <summary>
        /// Formats dValue with exactly points decimal places, cutting off extra digits toward zero
        /// instead of rounding. The format string is built first, then the value is scaled,
        /// truncated and scaled back in decimal arithmetic. Example with points = 2 and 3.789: the
        /// format is "0.00", 3.789 × 100 = 378.9, which truncates to 378 and divides back to 3.78,
        /// printed as "3.78". With points = 1, -1.25 gives -12.5, truncated to -12, so the result
        /// is "-1.2".
        /// </summary>
        public static string ToStringEx(this double dValue, int points = 1)
        {

            try
            {
                //这部分用来生成一个基础格式如0.000
                string baseFormatString = "0";
                // Builds "0" followed by "." and one zero per decimal place, so points = 3 yields
                // "0.000". With points of 0 or less the loop does not run and the format stays
                // "0", so no decimals are shown.
                for (int i = 1; i <= points; i++)
                {
                    if (i == 1)
                        baseFormatString += ".0";
                    else
                        baseFormatString += "0";
                }
                //保留小数
                double baseTenNumber = Math.Pow(10, points);
                // Converting NaN, an infinity or a double outside the decimal range throws
                // OverflowException here, and so does a product that overflows decimal; either
                // case sends control to the fallback below.
                double Result = (double)(Math.Truncate((decimal)dValue * (decimal)baseTenNumber) / (decimal)baseTenNumber);
                return Result.ToString(baseFormatString);
            }
            catch (Exception)
            {
                // Fallback for values the decimal path cannot handle: the plain double is
                // formatted with the shared one-decimal format from Consts, whatever points was.
                return dValue.ToString(Consts.Default.OneDecimalPoint);
            }
        }

        /// <summary>
        /// Turns a count of seconds since midnight into a DateTime on today's local date with that
        /// time of day. Example: 3725 seconds gives 3725 / 3600 = 1 hour, (3725 % 3600) / 60 = 2
        /// minutes and 3725 % 60 = 5 seconds, so today at 01:02:05. A count that does not fit a
        /// valid time of day returns Consts.Default.ZeroDateTime2 through the catch.
        /// </summary>
        public static DateTime SecondsToDateTime(this int seconds)
        {
            try
            {
                int hour = seconds / 3600;//得到秒数 除以 每小时所包含的秒数 = 小时数
                int minute = (seconds % 3600) / 60;//得到秒数 取余 每小时包含的秒数 = 剩余秒数 剩余秒数除以 每分钟包含的秒数 = 分钟数
                int second = seconds % 60;//得到秒钟数

                // Only hour and minute are clamped to zero; the seconds part of a negative input
                // stays negative. So -60 becomes midnight today, while -65 gives second = -5 and
                // ends in the fallback.
                if (hour <= 0)
                {
                    hour = 0;
                }
                if (minute <= 0)
                {
                    minute = 0;
                }

                // The DateTime constructor throws ArgumentOutOfRangeException for an hour of 24 or
                // more or a negative second. That covers every input of 86400 seconds and above,
                // and the catch turns it into the fallback value.
                DateTime dateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
                return dateTime;
            }
            catch (Exception)
            { return Consts.Default.ZeroDateTime2; }
        }

        /// <summary>
        /// Wraps each string in a ComboxItem whose ID is its zero-based position in the list, so
        /// IDs run 0, 1, 2 in list order and duplicate strings still get distinct IDs. An empty
        /// list yields an empty result; there is no try block, so a null list throws.
        /// </summary>
        public static List<ComboxItem> GetComboBoxItemsSource(List<string> stringList)
        {
            int key = 0;//从0开始index
            List<ComboxItem> comboBoxItems = new List<ComboxItem>();

            stringList.ForEach(s =>
            {
                // key++ hands out the current value and then advances it, so the first item gets
                // ID 0.
                comboBoxItems.Add(new ComboxItem { ID = key++, Name = s });
            });

            return comboBoxItems;
        }



        /// <summary>
        /// 获取一个Grid的TextBlock行列确定
        /// </summary>
        /// <param name="parentGrid"></param>
        /// <param name="colIndex"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public static TextBlock GetTextBlock(Grid parentGrid, int colIndex, int rowIndex)
        {
            // Scans the grid's children in order and returns the first TextBlock whose Grid.Row
            // and Grid.Column values equal rowIndex and colIndex; a child that never had those
            // attached values set reads as row 0, column 0. Returns null when no child matches,
            // and also when anything throws, for example on a null grid.
            try
            {
                TextBlock outtb = null;
                for (int i = 0; i < parentGrid.Children.Count; i++)
                {
                    if (parentGrid.Children[i] is TextBlock)
                    {
                        // x holds the row and y the column; the test below pairs x with rowIndex
                        // and y with colIndex.
                        int x = (int)(parentGrid.Children[i] as TextBlock).GetValue(Grid.RowProperty);
                        int y = (int)(parentGrid.Children[i] as TextBlock).GetValue(Grid.ColumnProperty);
                        if (y == colIndex && x == rowIndex)
                        {
                            outtb = parentGrid.Children[i] as TextBlock;
                            // Setting i to the child count ends the for loop after the first
                            // match, so a later TextBlock in the same cell is never returned.
                            i = parentGrid.Children.Count;
                        }
                    }
                }
                return outtb;
            }
            catch (Exception)
            { return null; }
        }


        /// <summary>
        /// 通过天转换到index
        /// </summary>
        /// <param name="days">度量天数目</param>
        /// <returns></returns>
        public static int GetIntervalByDays(string days)
        {
            // Strips the unit suffix in either its Chinese or its English form, so "30天", "30days"
            // and "30" all reduce to "30". Nothing in this method catches exceptions, so a null
            // argument throws here.
            days = days.Replace("天", "");
            days = days.Replace("days", "");
            // An empty or unit-only input maps to index 0, the only way to get 0 from this method.
            if (days == "")
            { return 0; }

            // int.Parse accepts surrounding whitespace, so "30 days" works through the leftover
            // "30 ". Any other stray text, such as "7d", throws FormatException to the caller.
            int day = int.Parse(days);
            // Fixed table from day count to interval index. For example "90天" becomes 90 and
            // returns 5, and both 6 and 15 map to the same index 1.
            switch (day)
            {
                case 6://6天
                    return 1;
                case 15://15天
                    return 1;
                case 30://30天
                    return 2;
                case 60://60天
                    return 3;
                case 90://90天
                    return 5;
                case 120://120天
                    return 6;
                case 150://150天
                    return 10;
                case 180://180天
                    return 12;
            }
            // Any day count not in the table, such as 7, falls back to 1, the same result as 6 or
            // 15.
            return 1;
        }


        /// <summary>
        /// 设置USB USBe USBF USBs系列的序列号
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        public static bool SetUSBSerialNum(string serial, int modelValue,out string serialNum)
        {
            // Checks whether serial is valid for the USB device model identified by modelValue and
            // returns true if so; serialNum comes back equal to serial whether the check passes or
            // fails. Each model case tests length, a fixed prefix, and then digit and range rules;
            // an unknown model is rejected. There is no try block, so a null serial throws for
            // every listed model except 55; model 55 and unknown models never read it.
            int value1 = 0;
            // Upper bound for the numeric tail. Most cases use 99999, the largest value the last
            // five characters can hold, and case 267 lowers it to 9999.
            int value2 = 99999;
            int value3 = 0;
            serialNum = serial;
            switch (modelValue)
            {
                #region 22/40年系列
                // Case 21: 12 characters, prefix "TMM", digits at positions 3 to 9, and the last
                // five characters read as a number from 1 to 99999. Example: "TMM123400042" has
                // tail "00042", which parses to 42 and passes; "TMM123400000" parses to 0 and
                // fails.
                case 21://e22 e40
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "TMM")
                    {
                        return false;
                    }
                    // With a length of 12 the bound serial.Length - 3 is 9, so this checks
                    // positions 3 through 9 one character at a time. Positions 10 and 11 are
                    // covered only by the tail parse below.
                    for (int i = 3; i <= serial.Length - 3; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value1) == false)
                        {
                            return false;
                        }
                    }
                    // Parses positions 7 to 11. When that text is not a number, TryParse leaves
                    // value1 at 0 and the range check rejects it, so a failed parse counts as
                    // invalid.
                    int.TryParse(serial.Substring(7, serial.Length - 7), out value1);
                    if (value1 < 1 || value1 > value2)
                    {
                        return false;
                    }
                    break;
                // Case 267: prefix "S1", digits at positions 2 through 10, and the last five
                // characters must form a number from 1 to 9999. A tail of "00123" passes, while
                // "12345" is above 9999 and fails.
                case 267://e40-1f+
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "S1")
                    {
                        return false;
                    }
                    // With a length of 12 the bound is 10, so positions 2 to 10 are checked; the
                    // "S1" prefix already fixes positions 0 and 1.
                    for (int i = 2; i <= serial.Length - 2; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value1) == false)
                        {
                            return false;
                        }
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out value1);
                    value2 = 9999;
                    if (value1 < 1 || value1 > value2)
                    {
                        return false;
                    }
                    break;
                // Cases 51 and 307 share one rule: 12 characters, prefix "EL", and every remaining
                // position from 2 to 11 a digit. No range is checked on the tail, so an all-zero
                // tail is accepted.
                case 51://ecma22+
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "EL")
                    {
                        return false;
                    }
                    for (int i = 2; i <= 11; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value3) == false)
                        {
                            return false;
                        }
                    }
                    break;
                case 307://ECMA40
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "EL")
                    {
                        return false;
                    }
                    for (int i = 2; i <= 11; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value3) == false)
                        {
                            return false;
                        }
                    }
                    break;
                // Cases 8243 and 8499 differ only in prefix, "M03" or "M04". Positions 3 to 11
                // must all be digits, and no range is checked.
                case 8243://ECMA22+ TC
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "M03")
                    {
                        return false;
                    }
                    for (int i = 3; i <= 11; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value3) == false)
                        {
                            return false;
                        }
                    }
                    break;
                case 8499://ECMA40 TC
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "M04")
                    {
                        return false;
                    }
                    for (int i = 3; i <= 11; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value3) == false)
                        {
                            return false;
                        }
                    }
                    break;
                // Model 55 skips every check, so any serial, even an empty string or null, is
                // accepted and returned unchanged.
                case 55://收购的USBe22 
                    //能采集 不限制序列号
                    break;
                // Cases 4116 and 4372 follow the rule of case 21 with the prefixes "TM1" and
                // "HM1": digits at positions 3 to 9 and a last-five tail from 1 to 99999. value4
                // and value5 only receive the per-character parse results.
                case 4116://USBe22 
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "TM1")
                    {
                        return false;
                    }
                    int value4 = 0;
                    for (int i = 3; i <= serial.Length - 3; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value4) == false)
                        {
                            return false;
                        }
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out value1);
                    value2 = 99999;
                    if (value1 < 1 || value1 > value2)
                    {
                        return false;
                    }
                    break;
                case 4372://USBe22+
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "HM1")
                    {
                        return false;
                    }
                    int value5 = 0;
                    for (int i = 3; i <= serial.Length - 3; i++)
                    {
                        if (int.TryParse(serial.Substring(i, 1), out value5) == false)
                        {
                            return false;
                        }
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out value1);
                    value2 = 99999;
                    if (value1 < 1 || value1 > value2)
                    {
                        return false;
                    }
                    break;
                // Cases 18 and 19 check only the length, the prefix "EF1" or "EF2" and the
                // last-five tail from 1 to 99999; positions 3 to 6 may hold any characters.
                // Example: "EF1ABCD00007" passes with tail 7.
                case 18://USBF22
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "EF1")
                    {
                        return false;
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out value1);
                    value2 = 99999;
                    if (value1 < 1 || value1 > value2)
                    {
                        return false;
                    }
                    break;
                case 19://USBF40
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "EF2")
                    {
                        return false;
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out value1);
                    value2 = 99999;
                    if (value1 < 1 || value1 > value2)
                    {
                        return false;
                    }
                    break;
                #endregion

                #region 20年温湿度


                // Each case in this group checks the untrimmed length of 12, compares a prefix of
                // the trimmed serial, and then hands the serial to CheckSerial. Leading spaces are
                // dropped for the prefix test but still count toward the length, and CheckSerial
                // reads position 5 from the untrimmed text.
                case 4101://USBe20     TM_  TM_  20年前的型号
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    // Only a two-character prefix is required here, so any serial starting with
                    // "TM", including ones that would also fit the "TMM" or "TM1" rules, passes
                    // this model's prefix test.
                    if (serial.Trim().Substring(0, 2) != "TM")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 12293://USBFi EF_  
                    if (serial.Length != 12)
                    {
                        return false;
                    }

                    // If the serial trims to fewer than three characters, for example twelve
                    // spaces, Substring throws ArgumentOutOfRangeException. With no catch here,
                    // the exception leaves this method.
                    if (serial.Trim().Substring(0, 3) != "EFI")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 12294://USBF3  EF_    
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EF3")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                // Models 16392 and 17160 both require the "EM2" prefix, so the serial alone does
                // not tell these two apart; only the caller's modelValue does.
                case 16392://ECMF21 EM2     
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM2")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 12296://USBF4   EF4
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EF4")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 17160://ECMF41  EM2  
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM2")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 16648://ECMF Pt100 EMB6 left divice
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM6")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 16904://USBF Pt100 EF9 left divice
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM5")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 1://ECM21-N  EML_     
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EML")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 257://ECMF21-N  EMN     
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMN")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 513://ECMF40-N   EMM 
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMM")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 17416://ECMF48-N   EMO 
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMO")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 17672://drzflxa EMQ
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMQ")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                // This case and the matching ones below use the prefixes "CM1" to "CM9", "CMA" and
                // "CMB", each tied to exactly one model value; case 13064 among them uses "EF8"
                // instead.
                case 45216://USBE Pt100 EFG left divice
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM1")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 45984://USBEPt100 EFG center device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM3")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 45472://USBE pt100 EFG right device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM2")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 46240://USBE Pt100 EFG link device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM4")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 53256://溯源Pt100 
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CMA")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 13064://USBF Pt100 EF8 left divice
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EF8")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 46496://USBE Pt100 EFG center device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM5")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 49313://USBE Pt100 EFG right device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM6")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 49569://USBE Pt100 EFG link device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM7")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 50081://USBE Pt100 EFY left device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM8")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 50337://USBE Pt100 EFY center/right device
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM9")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 46752://USBEPt100 EFG溯源
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CMB")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                #endregion

                // Any model value not listed above is rejected without looking at the serial.
                default:
                    return false;

            }
            serialNum = serial;
            return true;
        }

        /// <summary>
        /// Validates a 10-character COM device serial against modelValue and returns true if it
        /// passes; as in the USB check, serialNum is set to serial on every path. The first
        /// character must match the one tied to the model, positions 1 and 2 must be digits,
        /// position 3 must be 1 to 9 or A to C, and position 5 must be a digit; positions 4 and 6
        /// to 9 are not checked. Example for model 44: "B12A05XXXX" passes. Any exception,
        /// including one from a null serial, is caught and reported as false.
        /// </summary>
        public static bool SetCOMSerialNum(string serial, int modelValue,out string serialNum)
        {
            int value1 = 0;
            serialNum = serial;
            try
            {
                // The length test comes first, so every Substring call below stays inside the
                // string.
                if (serial.Length != 10)
                {
                    return false;
                }
                //匹配年份
                switch (modelValue)
                {
                    case 40:
                        if (serial.Substring(0, 1) != "5")
                        {
                            return false;
                        }
                        break;
                    case 41:
                        if (serial.Substring(0, 1) != "6")
                        {
                            return false;
                        }
                        break;
                    case 42:
                        if (serial.Substring(0, 1) != "7")
                        {
                            return false;
                        }
                        break;
                    case 43:
                        if (serial.Substring(0, 1) != "A")
                        {
                            return false;
                        }
                        break;
                    case 44:
                        if (serial.Substring(0, 1) != "B")
                        {
                            return false;
                        }
                        break;
                    case 45:
                        if (serial.Substring(0, 1) != "C")
                        {
                            return false;
                        }
                        break;
                    case 46:
                        if (serial.Substring(0, 1) != "D")
                        {
                            return false;
                        }
                        break;
                    case 50:
                        if (serial.Substring(0, 1) != "E")
                        {
                            return false;
                        }
                        break;
                    // Models 61 and 63 both expect "F" as the first character, so the same serial
                    // can pass for either.
                    case 61:
                        if (serial.Substring(0, 1) != "F")
                        {
                            return false;
                        }
                        break;
                    case 63:
                        if (serial.Substring(0, 1) != "F")
                        {
                            return false;
                        }
                        break;
                    case 62:
                        if (serial.Substring(0, 1) != "G")
                        {
                            return false;
                        }
                        break;
                    case 80:
                        if (serial.Substring(0, 1) != "H")
                        {
                            return false;
                        }
                        break;

                    // Unknown model values are rejected before the rest of the serial is examined.
                    default:
                        return false;
                }
                //匹配月份
                for (int i = 1; i <= 2; i++)
                {
                    // Only the digit test is applied, so any two digits pass, including 00 or 99.
                    if (int.TryParse(serial.Substring(i, 1), out value1) == false)
                    {
                        return false;
                    }
                }
                string baseStr = serial.Substring(3, 1);
                //字母转换ASCLL码
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                // Takes the character's ASCII code. '1' to '9' are 49 to 57 and 'A' to 'C' are 65
                // to 67, which the next test accepts; '0', lower-case letters and other letters
                // fall outside. ASCIIEncoding turns a non-ASCII character into '?' (63), which is
                // rejected as well.
                int i2 = (int)asciiEncoding.GetBytes(baseStr)[0];
                if ((i2 < 49 || i2 > 57) && (i2 < 65 || i2 > 67))
                {
                    return false;
                }

                //匹配校验位
                for (int i = 5; i <= 5; i++)
                {
                    // The loop runs once, for position 5 only.
                    if (int.TryParse(serial.Substring(i, 1), out value1) == false)
                    {
                        return false;
                    }
                }
                serialNum = serial;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shared position-5 and tail check for the second group of USB models. The untrimmed
        /// serial must hold '1' to '9' or 'A' to 'C' at position 5, and the tail must parse to a
        /// number from 1 to 99999. Example: in "EF3001A00123" position 5 is '1' and the tail
        /// "00123" is 123, so it passes; with '0' at position 5 it would fail. Every caller in this
        /// file checks for 12 characters first, so Substring(5, 1) stays in range.
        /// </summary>
        private static bool CheckSerial(string serial)
        {
            // An ASCII character encodes to one byte equal to its code, and only the first byte is
            // tested, so a character outside ASCII cannot land in the accepted ranges.
            byte[] asciiBytes = System.Text.Encoding.Default.GetBytes(serial.Substring(5, 1));
            int i = (int)asciiBytes[0];
            int value2 = 99999;
            if ((i < 49 || i > 57) && (i < 65 || i > 67))
            {
                return false;
            }
            int value1 = 0;
            // The tail is read from the trimmed string, from position 7 to its end. A trimmed
            // string shorter than that gives an empty tail, which is rejected.
            int.TryParse(serial.Trim().Substring(Math.Min(7, serial.Trim().Length)), out value1);
            // A tail such as "12AB5" fails to parse, leaves value1 at 0 and is rejected, just like
            // a tail of "00000".
            if (value1 < 1 || value1 > value2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通过文件读取USB usbe usbf usbs系列的配置 为前一个系列与后一个系列的解码区分配置
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static USBParameters USBDecodeEcfg(string path)
        {
            // Loads a USB parameter file. The file is read as GB2312 text, its characters are
            // decrypted through ParameterTemplate.TextDecrypt with the string "ecfg", and the
            // resulting XML is parsed with USBNewRcCfg. If reading or decrypting throws, the
            // USBParameters created here is returned with nothing loaded. Parse errors are handled
            // inside USBNewRcCfg instead, which returns whatever it filled in.
            USBParameters USBParameter = new USBParameters();
            ParameterTemplate reader = new ParameterTemplate();

            try
            {
                StreamReader sr = new StreamReader(path, Encoding.GetEncoding("gb2312"));

                string s = sr.ReadToEnd();

                char[] str = s.ToCharArray();
                string strr = reader.TextDecrypt(str, "ecfg");//文件流读取返回字符窜                      

                sr.Close();
                // Once parsing is reached, the returned object has Template set to true by
                // USBNewRcCfg. The object created above keeps its constructor default, so Template
                // separates a parsed result from a failed read.
                USBParameter = USBNewRcCfg(strr);


                return USBParameter;
            }
            catch (Exception)
            { return USBParameter; }
        }
        /// <summary>
        /// 通过文件读取COM ecma系列的配置 为前一个系列与后一个系列的解码区分配置
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static COMParameters COMDecodeEcfg(string path)
        {
            // Same read, decrypt and parse path as USBDecodeEcfg, but for COM devices, producing
            // COMParameters through COMNewRcCfg. A failure before parsing returns the freshly
            // created COMParameters unchanged.
            COMParameters comParameter = new COMParameters();
            ParameterTemplate reader = new ParameterTemplate();

            try
            {
                StreamReader sr = new StreamReader(path, Encoding.GetEncoding("gb2312"));

                string s = sr.ReadToEnd();

                char[] str = s.ToCharArray();
                byte[] strByte = System.Text.Encoding.GetEncoding("gb2312").GetBytes(s);
                string strr = reader.TextDecrypt(str, "ecfg");//文件流读取返回字符窜                      

                sr.Close();
                // COMNewRcCfg catches its own errors, so from here on this method returns whatever
                // that parser produced, even if only partly filled.
                comParameter = COMNewRcCfg(strr);


                return comParameter;
            }
            catch (Exception)
            { return comParameter; }
        }

        /// <summary>
        /// USB系列新的配置文件解码 通过字符窜得到USB参数模板
        /// </summary>
        /// <param name="xmlStr"></param>
        /// <returns></returns>
        private static USBParameters USBNewRcCfg(string xmlStr)
        {
            // Copies values from an XML parameter document into a new USBParameters. Each value is
            // looked up with a //Name XPath, which takes the first element of that name anywhere
            // in the document; a missing element leaves the property at its default. The fields
            // are read in a fixed order inside one try block, so a value that fails to convert,
            // such as non-numeric text, ends parsing there: everything read before it is kept and
            // everything after it stays at its default.
            USBParameters USBParameter = new USBParameters();
            try
            {
                // Set before the XML is loaded, so even text that is not well-formed XML returns
                // an object marked as a template with no other field filled.
                USBParameter.Template = true;
                XmlDocument xmlDoc = new XmlDocument();

                //加载Xml文档 
                xmlDoc.LoadXml(xmlStr);

                XmlNode xn = xmlDoc.SelectSingleNode("Parameter");

                XmlNode node2 = xmlDoc.SelectSingleNode("//ModelValue");
                if (node2 != null)
                {
                    // Convert.ToInt32 throws on empty or non-numeric text, which triggers the
                    // early return described above.
                    USBParameter.ModelValue = Convert.ToInt32(node2.InnerText);
                }
                XmlNode node3 = xmlDoc.SelectSingleNode("//IntervalType ");
                if (node3 != null)
                {
                    USBParameter.IntervalType = Convert.ToInt32(node3.InnerText);
                }
                XmlNode node4 = xmlDoc.SelectSingleNode("//IntervalValue ");
                if (node4 != null)
                {
                    USBParameter.IntervalValue = Convert.ToInt32(node4.InnerText);
                }
                XmlNode node5 = xmlDoc.SelectSingleNode("//IntervalDay");
                if (node5 != null)
                {
                    USBParameter.IntervalDay = Convert.ToInt32(node5.InnerText);
                }
                XmlNode node6 = xmlDoc.SelectSingleNode("//StartMode");
                if (node6 != null)
                {
                    USBParameter.StartModelValue = Convert.ToInt32(node6.InnerText);
                }
                XmlNode node7 = xmlDoc.SelectSingleNode("//DelayTime");
                if (node7 != null)
                {
                    USBParameter.DelayTimeValue = Convert.ToInt32(node7.InnerText);
                }
                XmlNode node8 = xmlDoc.SelectSingleNode("//TimingStart");
                if (node8 != null)
                {
                    // Convert.ToDateTime parses with the current culture, so the accepted date
                    // format follows the machine's regional settings.
                    USBParameter.TimingStart = Convert.ToDateTime(node8.InnerText);
                }
                XmlNode node9 = xmlDoc.SelectSingleNode("//PasswordAllow");
                if (node9 != null)
                {
                    USBParameter.PasswordAllowValue = Convert.ToInt32(node9.InnerText);
                }
                // //Password matches only elements named exactly Password, so the PasswordAllow
                // element read just above is not picked up here.
                XmlNode node10 = xmlDoc.SelectSingleNode("//Password");
                if (node10 != null)
                {
                    USBParameter.Password = node10.InnerText;
                }
                XmlNode node11 = xmlDoc.SelectSingleNode("//CsvAllowValue");
                if (node11 != null)
                {
                    USBParameter.CsvAllowValue = Convert.ToInt32(node11.InnerText);
                }
                XmlNode node12 = xmlDoc.SelectSingleNode("//PauseAllow");
                if (node12 != null)
                {
                    USBParameter.PauseAllowValue = Convert.ToInt32(node12.InnerText);
                }
                XmlNode node13 = xmlDoc.SelectSingleNode("//RepeatedlyStart");
                if (node13 != null)
                {
                    USBParameter.RepeatedlyStartValue = Convert.ToInt32(node13.InnerText);
                }
                XmlNode node14 = xmlDoc.SelectSingleNode("//TemporaryPDF");
                if (node14 != null)
                {
                    USBParameter.TemporaryPdfValue = Convert.ToInt32(node14.InnerText);
                }
                XmlNode node15 = xmlDoc.SelectSingleNode("//RegulateT");
                if (node15 != null)
                {
                    // Convert.ToSingle uses the current culture's decimal and group separators, so
                    // the same file text can give different values on machines with different
                    // regional settings.
                    USBParameter.RegulateTValue = Convert.ToSingle(node15.InnerText);
                }
                XmlNode node16 = xmlDoc.SelectSingleNode("//RegulateH");
                if (node16 != null)
                {
                    USBParameter.RegulateHValue = Convert.ToSingle(node16.InnerText);
                }
                XmlNode node17 = xmlDoc.SelectSingleNode("//TimeZoneHour");  //12.16  get time offset
                if (node17 != null)
                {
                    USBParameter.TimeZoneHour = Convert.ToInt32(node17.InnerText);
                }
                XmlNode node18 = xmlDoc.SelectSingleNode("//TimeZoneMintue");
                if (node18 != null)
                {
                    USBParameter.TimeZoneMintue = Convert.ToInt32(node18.InnerText);
                }
                XmlNode node19 = xmlDoc.SelectSingleNode("//PdfLanguage");
                if (node19 != null)
                {
                    USBParameter.PdfLanguageValue = Convert.ToInt32(node19.InnerText);
                }
                XmlNode node20 = xmlDoc.SelectSingleNode("//AllowCycle");
                if (node20 != null)
                {
                    USBParameter.AllowCycleValue = Convert.ToInt32(node20.InnerText);
                }
                XmlNode node21 = xmlDoc.SelectSingleNode("//StopByButton");
                if (node21 != null)
                {
                    USBParameter.StopModeSetByButtonValue = Convert.ToInt32(node21.InnerText);
                }
                XmlNode node22 = xmlDoc.SelectSingleNode("//StopBySoftware");
                if (node22 != null)
                {
                    USBParameter.StopModeSetBySoftwareValue = Convert.ToInt32(node22.InnerText);
                }
                XmlNode node25 = xmlDoc.SelectSingleNode("//AlarmMode");
                if (node25 != null)
                {
                    USBParameter.AlarmModeTempValue = Convert.ToInt32(node25.InnerText);
                }
                // Numbered elements fill arrays by position: suffix n goes to index n - 1, so
                // TempAlarmUpperSelectState3 sets index 2. Upper temperature values use three
                // slots, lower temperature values two, and humidity values one. An array shorter
                // than the index used throws, and parsing ends at that point.
                XmlNode node26 = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState3");
                if (node26 != null)
                {
                    USBParameter.TempAlarmUpperSelectState[2] = Convert.ToInt32(node26.InnerText);
                }
                XmlNode node27 = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState2");
                if (node27 != null)
                {
                    USBParameter.TempAlarmUpperSelectState[1] = Convert.ToInt32(node27.InnerText);
                }
                XmlNode node28 = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState1");
                if (node28 != null)
                {
                    USBParameter.TempAlarmUpperSelectState[0] = Convert.ToInt32(node28.InnerText);
                }
                XmlNode node29 = xmlDoc.SelectSingleNode("//TempAlarmLowerSelectState1");
                if (node29 != null)
                {
                    USBParameter.TempAlarmLowerSelectState[0] = Convert.ToInt32(node29.InnerText);
                }
                XmlNode node30 = xmlDoc.SelectSingleNode("//TempAlarmLowerSelectState2");
                if (node30 != null)
                {
                    USBParameter.TempAlarmLowerSelectState[1] = Convert.ToInt32(node30.InnerText);
                }
                XmlNode node31 = xmlDoc.SelectSingleNode("//HumiAlarmUpperSelectState");
                if (node31 != null)
                {
                    USBParameter.HumiAlarmUpperSelectState[0] = Convert.ToInt32(node31.InnerText);
                }
                XmlNode node32 = xmlDoc.SelectSingleNode("//HumiAlarmLowerSelectState");
                if (node32 != null)
                {
                    USBParameter.HumiAlarmLowerSelectState[0] = Convert.ToInt32(node32.InnerText);
                }
                // Limit thresholds are parsed as float and follow the same suffix-to-index rule as
                // the select states.
                XmlNode node33 = xmlDoc.SelectSingleNode("//UpperLimitTemp3");
                if (node33 != null)
                {
                    USBParameter.UpperLimitTempValue[2] = Convert.ToSingle(node33.InnerText);
                }
                XmlNode node34 = xmlDoc.SelectSingleNode("//UpperLimitTemp2");
                if (node34 != null)
                {
                    USBParameter.UpperLimitTempValue[1] = Convert.ToSingle(node34.InnerText);
                }
                XmlNode node35 = xmlDoc.SelectSingleNode("//UpperLimitTemp1");
                if (node35 != null)
                {
                    USBParameter.UpperLimitTempValue[0] = Convert.ToSingle(node35.InnerText);
                }
                XmlNode node36 = xmlDoc.SelectSingleNode("//LowerLimitTemp1");
                if (node36 != null)
                {
                    USBParameter.LowerLimitTempValue[0] = Convert.ToSingle(node36.InnerText);
                }
                XmlNode node37 = xmlDoc.SelectSingleNode("//LowerLimitTemp2");
                if (node37 != null)
                {
                    USBParameter.LowerLimitTempValue[1] = Convert.ToSingle(node37.InnerText);
                }
                XmlNode node38 = xmlDoc.SelectSingleNode("//UpperLimitHumi");
                if (node38 != null)
                {
                    USBParameter.UpperLimitHumiValue[0] = Convert.ToSingle(node38.InnerText);
                }
                XmlNode node39 = xmlDoc.SelectSingleNode("//LowerLimitHumi");
                if (node39 != null)
                {
                    USBParameter.LowerLimitHumiValue[0] = Convert.ToSingle(node39.InnerText);
                }
                // Alarm types, and the alarm delays after them, use the same index layout as the
                // limits: three upper temperature slots, two lower, and one each for humidity.
                XmlNode node40 = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp3");
                if (node40 != null)
                {
                    USBParameter.AlarmTypeUpperTempValue[2] = Convert.ToInt32(node40.InnerText);
                }
                XmlNode node41 = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp2");
                if (node41 != null)
                {
                    USBParameter.AlarmTypeUpperTempValue[1] = Convert.ToInt32(node41.InnerText);
                }
                XmlNode node42 = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp1");
                if (node42 != null)
                {
                    USBParameter.AlarmTypeUpperTempValue[0] = Convert.ToInt32(node42.InnerText);
                }
                XmlNode node43 = xmlDoc.SelectSingleNode("//AlarmTypeLowerTemp1");
                if (node43 != null)
                {
                    USBParameter.AlarmTypeLowerTempValue[0] = Convert.ToInt32(node43.InnerText);
                }
                XmlNode node44 = xmlDoc.SelectSingleNode("//AlarmTypeLowerTemp2");
                if (node44 != null)
                {
                    USBParameter.AlarmTypeLowerTempValue[1] = Convert.ToInt32(node44.InnerText);
                }
                XmlNode node45 = xmlDoc.SelectSingleNode("//AlarmTypeUpperHumi");
                if (node45 != null)
                {
                    USBParameter.AlarmTypeUpperHumiValue[0] = Convert.ToInt32(node45.InnerText);
                }
                XmlNode node46 = xmlDoc.SelectSingleNode("//AlarmTypeLowerHumi");
                if (node46 != null)
                {
                    USBParameter.AlarmTypeLowerHumiValue[0] = Convert.ToInt32(node46.InnerText);
                }
                XmlNode node47 = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp3");
                if (node47 != null)
                {
                    USBParameter.AlarmDelayUpperTempValue[2] = Convert.ToInt32(node47.InnerText);
                }
                XmlNode node48 = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp2");
                if (node48 != null)
                {
                    USBParameter.AlarmDelayUpperTempValue[1] = Convert.ToInt32(node48.InnerText);
                }
                XmlNode node49 = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp1");
                if (node49 != null)
                {
                    USBParameter.AlarmDelayUpperTempValue[0] = Convert.ToInt32(node49.InnerText);
                }
                XmlNode node50 = xmlDoc.SelectSingleNode("//AlarmDelayLowerTemp1");
                if (node50 != null)
                {
                    USBParameter.AlarmDelayLowerTempValue[0] = Convert.ToInt32(node50.InnerText);
                }
                XmlNode node51 = xmlDoc.SelectSingleNode("//AlarmDelayLowerTemp2");
                if (node51 != null)
                {
                    USBParameter.AlarmDelayLowerTempValue[1] = Convert.ToInt32(node51.InnerText);
                }
                XmlNode node52 = xmlDoc.SelectSingleNode("//AlarmDelayUpperHumi");
                if (node52 != null)
                {
                    USBParameter.AlarmDelayUpperHumiValue[0] = Convert.ToInt32(node52.InnerText);
                }
                XmlNode node53 = xmlDoc.SelectSingleNode("//AlarmDelayLowerHumi");
                if (node53 != null)
                {
                    USBParameter.AlarmDelayLowerHumiValue[0] = Convert.ToInt32(node53.InnerText);
                }
                // Element and property names differ in several places, such as ProbeType to
                // SensorTypeValue, StartMode to StartModelValue and TravelID to TravelNum, so
                // adding a field means checking both names.
                XmlNode node54 = xmlDoc.SelectSingleNode("//ProbeType");
                if (node54 != null)
                {
                    USBParameter.SensorTypeValue = Convert.ToInt32(node54.InnerText);
                }
                XmlNode node170 = xmlDoc.SelectSingleNode("//TempUnit");
                if (node170 != null)
                {
                    USBParameter.SensorTempUnitVAL = Convert.ToInt32(node170.InnerText);
                }
                XmlNode node55 = xmlDoc.SelectSingleNode("//Illumination");
                if (node55 != null)
                {
                    USBParameter.IlluminationValue = Convert.ToInt32(node55.InnerText);
                }
                XmlNode node56 = xmlDoc.SelectSingleNode("//KeyTone");
                if (node56 != null)
                {
                    USBParameter.KeyToneAllowValue = Convert.ToInt32(node56.InnerText);
                }
                XmlNode node57 = xmlDoc.SelectSingleNode("//AlarmTone");
                if (node57 != null)
                {
                    USBParameter.AlarmToneAllowValue = Convert.ToInt32(node57.InnerText);
                }
                XmlNode node58 = xmlDoc.SelectSingleNode("//AlarmToneInterval");
                if (node58 != null)
                {
                    USBParameter.AlarmToneInervalValue = Convert.ToInt32(node58.InnerText);
                }
                XmlNode node59 = xmlDoc.SelectSingleNode("//IntervalShortended");
                if (node59 != null)
                {
                    USBParameter.IntervalShortenedValue = Convert.ToInt32(node59.InnerText);
                }
                XmlNode node60 = xmlDoc.SelectSingleNode("//DisplayTime");
                if (node60 != null)
                {
                    USBParameter.DisplayTimeValue = Convert.ToInt32(node60.InnerText);
                }
                XmlNode node61 = xmlDoc.SelectSingleNode("//Light");
                if (node61 != null)
                {
                    USBParameter.LightValue = Convert.ToInt32(node61.InnerText);
                }
                // Text fields are copied as they are without conversion, so they cannot end
                // parsing early.
                XmlNode node62 = xmlDoc.SelectSingleNode("//TravelID");
                if (node62 != null)
                {
                    USBParameter.TravelNum = node62.InnerText;
                }
                XmlNode node63 = xmlDoc.SelectSingleNode("//TravelDesc");
                if (node63 != null)
                {
                    USBParameter.TravelDesc = node63.InnerText;
                }

                //此行的Name是新加属性
                XmlNode node24 = xmlDoc.SelectSingleNode("//DeviceName");
                // Read last, so a conversion failure anywhere above leaves DeviceName unset even
                // when the file contains it.
                if (node24 != null)
                {
                    USBParameter.DeviceName = node24.InnerText;
                }

                // Reached only when every conversion succeeded; the catch returns the same object
                // filled up to the failing field.
                return USBParameter;
            }
            catch (Exception)
            { return USBParameter; };
        }

        /// <summary>
        /// COM系列新的配置文件解码 通过字符窜得到COM参数模板
        /// </summary>
        /// <param name="xmlStr"></param>
        /// <returns></returns>
        private static COMParameters COMNewRcCfg(string xmlStr)
        {
            // COM counterpart of USBNewRcCfg, with the same first-match XPath lookups and the same
            // stop at the first conversion error, over a smaller set of elements. Unlike the USB
            // reader it does not set Template, and it fixes IntervalType instead of reading it
            // from the file.
            COMParameters COMParameter = new COMParameters();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                //加载Xml文档 
                xmlDoc.LoadXml(xmlStr);

                XmlNode xn = xmlDoc.SelectSingleNode("Parameter");
                    // IntervalType is 1 whenever the XML loads; no element in the file can change
                    // it.
                    COMParameter.IntervalType = 1;
                    XmlNode node2 = xmlDoc.SelectSingleNode("//ModelValue ");
                    if (node2 != null)
                    {
                        COMParameter.ModelValue = Convert.ToInt32(node2.InnerText);
                    }
                    XmlNode node5 = xmlDoc.SelectSingleNode("//IntervalValue ");
                    if (node5 != null)
                    {
                        COMParameter.IntervalValue = Convert.ToInt32(node5.InnerText);
                    }
                    XmlNode node27 = xmlDoc.SelectSingleNode("//Address");
                    if (node27 != null)
                    {
                        // The Address element sets NewDeviceAddress.
                        COMParameter.NewDeviceAddress = Convert.ToInt32(node27.InnerText);
                    }
                    XmlNode node170 = xmlDoc.SelectSingleNode("//TempUnit");
                    if (node170 != null)
                    {
                        COMParameter.SensorTempUnitVAL = Convert.ToInt32(node170.InnerText);
                    }

                    XmlNode node8 = xmlDoc.SelectSingleNode("//DelayTime");
                    if (node8 != null)
                    {
                        COMParameter.DelayTimeValue = Convert.ToInt32(node8.InnerText);
                    }

                    XmlNode node18 = xmlDoc.SelectSingleNode("//RegulateT");
                    if (node18 != null)
                    {
                        COMParameter.RegulateTValue = Convert.ToSingle(node18.InnerText);
                    }
                    XmlNode node19 = xmlDoc.SelectSingleNode("//RegulateH");
                    if (node19 != null)
                    {
                        COMParameter.RegulateHValue = Convert.ToSingle(node19.InnerText);
                    }
                    // The COM file uses the element name StopByButtonAllow where the USB file uses
                    // StopByButton, and the value lands in ButtonStopAllowValue.
                    XmlNode node23 = xmlDoc.SelectSingleNode("//StopByButtonAllow");
                    if (node23 != null)
                    {
                        COMParameter.ButtonStopAllowValue = Convert.ToInt32(node23.InnerText);
                    }
                    XmlNode node35 = xmlDoc.SelectSingleNode("//KeyTone");
                    if (node35 != null)
                    {
                        COMParameter.KeyToneAllowValue = Convert.ToInt32(node35.InnerText);
                    }
                    XmlNode node37 = xmlDoc.SelectSingleNode("//AlarmTone");
                    if (node37 != null)
                    {
                        COMParameter.AlarmToneAllowValue = Convert.ToInt32(node37.InnerText);
                    }
                    //添加 AlarmToneInervalValue
                    XmlNode nodeAlarmToneInerval = xmlDoc.SelectSingleNode("//AlarmToneInterval");
                    if (nodeAlarmToneInerval != null)
                    {
                        COMParameter.AlarmToneInervalValue = Convert.ToInt32(nodeAlarmToneInerval.InnerText);
                    }

                    // COM parameters carry one temperature and one humidity limit pair, stored at
                    // index 0 of each array.
                    XmlNode node42 = xmlDoc.SelectSingleNode("//UpperLimitTemp1");
                    if (node42 != null)
                    {
                        COMParameter.UpperLimitTempValue[0] = Convert.ToSingle(node42.InnerText);
                    }
                    XmlNode node43 = xmlDoc.SelectSingleNode("//LowerLimitTemp1");
                    if (node43 != null)
                    {
                        COMParameter.LowerLimitTempValue[0] = Convert.ToSingle(node43.InnerText);
                    }
                    XmlNode node52 = xmlDoc.SelectSingleNode("//UpperLimitHumi");
                    if (node52 != null)
                    {
                        COMParameter.UpperLimitHumiValue[0] = Convert.ToSingle(node52.InnerText);
                    }
                    XmlNode node53 = xmlDoc.SelectSingleNode("//LowerLimitHumi");
                    if (node53 != null)
                    {
                        COMParameter.LowerLimitHumiValue[0] = Convert.ToSingle(node53.InnerText);
                    }

                    // The lookup uses the element name StroageMode exactly as written; a file with
                    // any other name leaves StroageModelValue at its default.
                    XmlNode node61 = xmlDoc.SelectSingleNode("//StroageMode");
                    if (node61 != null)
                    {
                        COMParameter.StroageModelValue = Convert.ToInt32(node61.InnerText);
                    }
                    XmlNode node64 = xmlDoc.SelectSingleNode("//IntervalShortended");
                    if (node64 != null)
                    {
                        COMParameter.IntervalShortenedValue = Convert.ToInt32(node64.InnerText);
                    }
                    XmlNode node65 = xmlDoc.SelectSingleNode("//DisplayTime");
                    if (node65 != null)
                    {
                        COMParameter.DisplayTimeValue = Convert.ToInt32(node65.InnerText);
                    }
                    XmlNode node62 = xmlDoc.SelectSingleNode("//ProbeType");
                    if (node62 != null)
                    {
                        COMParameter.SensorTypeValue = Convert.ToInt32(node62.InnerText);
                    }
                    XmlNode node161 = xmlDoc.SelectSingleNode("//TravelID");
                    if (node161 != null)
                    {
                        COMParameter.TravelNum = node161.InnerText;
                    }
                    XmlNode node162 = xmlDoc.SelectSingleNode("//TravelDesc");
                    if (node162 != null)
                    {
                        COMParameter.TravelDesc = node162.InnerText;
                    }
                // Returned only when every element converted; the catch returns the same object
                // with the fields filled up to the failing one.
                return COMParameter;
            }
            catch (Exception)
            { return COMParameter; };
        }
    }
}
