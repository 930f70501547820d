/*
 * Shortens time strings made of day, hour, minute and second parts for the export report by
 * removing zero-valued units after lowercasing. getShortTimeDHMS does the stripping, and
 * getShortTimeDHM and getMaxTimeShortTime call it, the latter first splitting off text after an
 * '@'.
 */
#region

using System;
using System.Xml.Serialization;
using NLog;
using tempbase2.Consts;

#endregion

namespace tempbase2.Utils {
    internal partial class ExportReport {
        /// <summary>
        /// Maps the literal "N/A" to "0s" so a zero time is shown; any other text passes through
        /// unchanged.
        /// </summary>
        private string getReasonableTime(string timeString) {
            if (timeString == "N/A") {
                return "0s";
            }
            return timeString;
        }

        /// <summary>
        /// Example: "0d 0h 5m 0s" loses "0d", then "0h", then the trailing " 0s", giving "5m".
        /// </summary>
        private string getShortTimeDHMS(string timeStringDHMS) {
            timeStringDHMS = timeStringDHMS.ToLower();
            var token = "0d";
            if (timeStringDHMS.StartsWith(token)) {
                // Replace removes every occurrence of the token, not only the leading one; Trim
                // then drops the space left in front.
                timeStringDHMS = timeStringDHMS.Replace(token, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            token = "0h";
            if (timeStringDHMS.StartsWith(token)) {
                timeStringDHMS = timeStringDHMS.Replace(token, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            // Drops a zero hour between other parts, so "1d 0h 5m" becomes "1d 5m".
            token = " " + token;
            timeStringDHMS = timeStringDHMS.Replace(token, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();
            token = "0m";
            if (timeStringDHMS.StartsWith(token)) {
                timeStringDHMS = timeStringDHMS.Replace(token, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            token = " " + token;
            timeStringDHMS = timeStringDHMS.Replace(token, string.Empty);
            timeStringDHMS = timeStringDHMS.Trim();
            // The leading space stops "10s" or a lone "0s" from matching, so "0d 0h 0m 0s" ends as
            // "0s".
            token = " 0s";
            if (timeStringDHMS.EndsWith(token)) {
                timeStringDHMS = timeStringDHMS.Replace(token, string.Empty);
                timeStringDHMS = timeStringDHMS.Trim();
            }
            // Input made only of zero units, such as "0d", is emptied by the steps above, so fall
            // back to "0s".
            if (string.IsNullOrEmpty(timeStringDHMS)) {
                timeStringDHMS = "0s";
            }

            return timeStringDHMS;
        }

        private string getShortTimeDHM(string timeStringDHM) {
            timeStringDHM = getShortTimeDHMS(timeStringDHM);
            // A zero-second result becomes "0m", while a value such as "5m 30s" keeps its seconds.
            if (string.IsNullOrEmpty(timeStringDHM) || timeStringDHM == "0s") {
                timeStringDHM = "0m";
            }
            return timeStringDHM;
        }

        private string getMaxTimeShortTime(string timeStringDHMS) {
            // The not-applicable marker is returned as is, without shortening.
            if (timeStringDHMS == Default.NotApplicable) {
                return timeStringDHMS;
            }
            // Example: "0d 1h 0m 0s@x" splits into "0d 1h 0m 0s" and "x", and the method returns
            // "1h @x".
            string[] parts = timeStringDHMS.Split('@');
            string suffix = "";
            if (parts.Length != 0) {
                timeStringDHMS = parts[0];
            }
            if (parts.Length > 1) {
                suffix = " @" + parts[1];
            }

            timeStringDHMS = getShortTimeDHMS(timeStringDHMS);

            return (timeStringDHMS + suffix);
        }
    }
}
