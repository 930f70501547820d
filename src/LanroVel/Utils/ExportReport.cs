/*
 * Shortens day/hour/minute/second duration strings for the report by removing zero components and
 * a trailing zero seconds. The DHM variant and the "@"-suffixed variant both build on
 * getShortTimeDHMS. The "@" variant shortens only the text before the first "@" and reattaches the
 * text after it.
 */
using LanroVel.Consts;
using System;

namespace LanroVel.Utils
{
    internal partial class ExportReport
    {
        /// <summary>
        /// Get reasonable time string. convert N/A to 0s
        /// </summary>
        private string getReasonableTime(string timeString)
        {
            if (timeString == "N/A")
            {
                return "0s";
            }
            else return timeString;
        }

        /// <summary>
        /// Convert long timeString string to short time string
        /// </summary>
        /// <param name="timeStringDHMS"></param>
        private string getShortTimeDHMS(string timeStringDHMS)
        {
            // Lowercasing first lets the lowercase "0d"/"0h" checks match uppercase input. Trace:
            // "0d 0h 5m 0s" becomes "0h 5m 0s", then "5m 0s", then "5m".
            timeStringDHMS = timeStringDHMS.ToLower();
            string str;
            str = "0d";
            if (timeStringDHMS.StartsWith(str))
            {
                timeStringDHMS = timeStringDHMS.Replace(str, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            str = "0h";
            if (timeStringDHMS.StartsWith(str))
            {
                timeStringDHMS = timeStringDHMS.Replace(str, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            // A zero hour inside the string, as in "1d 0h 3m 0s", is removed through its leading
            // space, giving "1d 3m 0s".
            str = " " + str;
            timeStringDHMS = timeStringDHMS.Replace(str, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();

            str = "0m";
            if (timeStringDHMS.StartsWith(str))
            {
                timeStringDHMS = timeStringDHMS.Replace(str, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            str = " " + str;
            timeStringDHMS = timeStringDHMS.Replace(str, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();

            // The leading space keeps "10s" intact, and a lone "0s" is left unchanged.
            str = " 0s";
            if (timeStringDHMS.EndsWith(str))
            {
                timeStringDHMS = timeStringDHMS.Replace(str, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            // Empty input ends here as "0s".
            if (string.IsNullOrEmpty(timeStringDHMS))
            {
                timeStringDHMS = "0s";
            }
            return timeStringDHMS;
        }

        /// <summary>
        /// Convert long timeString string to short time string
        /// </summary>
        /// <param name="timeStringDHM"></param>
        private string getShortTimeDHM(string timeStringDHM)
        {
            timeStringDHM = getShortTimeDHMS(timeStringDHM);
            // A fully zero duration becomes "0m", while "5m 20s" stays "5m 20s".
            if (string.IsNullOrEmpty(timeStringDHM) || timeStringDHM == "0s")
            {
                timeStringDHM = "0m";
            }
            return timeStringDHM;
        }

        private string getMaxTimeShortTime(string timeStringDHMS)
        {
            // The not-applicable marker is passed through without being shortened.
            if(timeStringDHMS == Default.NotApplicable)
            {
                return timeStringDHMS;
            }

            // Only parts 0 and 1 are used, so text after a second "@" is dropped. Trace: "0d 2h 0m
            // 0s@x" becomes "2h @x".
            string[] arry = timeStringDHMS.Split('@');
            string temp = "";

            if (arry.Length > 0)
            {
                timeStringDHMS = arry[0];
            }

            if (arry.Length > 1)
            {
                temp = " @" + arry[1];
            }

            timeStringDHMS = getShortTimeDHMS(timeStringDHMS);
            return timeStringDHMS + temp;
        }
    }
}
